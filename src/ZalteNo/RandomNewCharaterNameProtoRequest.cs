/*
 * Defines the request and reply for asking the server to generate a character name, as
 * protobuf-net messages. The request holds only the required userId. The reply holds a code and,
 * when the server sends one, the new name.
 */
using ProtoBuf;

namespace ZalteNo
{
    /// <summary>
    /// Asks the server to make up a character name.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = "RandomNewCharaterNameProtoRequest")]
    public class RandomNewCharaterNameProtoRequest : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// Being required, userId is written as key 0A followed by its UTF-8 length and bytes, so
        /// an id "ab" gives 0A 02 61 62.
        /// </summary>
        private string _userId;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = "userId", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string userId
        {
            get { return _userId; }
            set { _userId = value; }
        }

        private IExtension extensionObject;
        IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// The name made up.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = "RandomNewCharaterNameProtoResponse")]
    public class RandomNewCharaterNameProtoResponse : global::ProtoBuf.IExtensible
    {
        private RandomNewCharaterNameProtoResponse.ResponseCode _code;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = "code", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public RandomNewCharaterNameProtoResponse.ResponseCode code
        {
            get { return _code; }
            set { _code = value; }
        }
        /// <summary>
        /// newCharaterName defaults to string.Empty and is skipped when empty, so a reply without
        /// field 2 reads back as an empty name rather than null. The name alone cannot tell a
        /// missing name from an empty one.
        /// </summary>
        private string _newCharaterName = string.Empty;
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = "newCharaterName", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string newCharaterName
        {
            get { return _newCharaterName; }
            set { _newCharaterName = value; }
        }

        [global::ProtoBuf.ProtoContract(Name = "ResponseCode")]
        public enum ResponseCode
        {
            [global::ProtoBuf.ProtoEnum(Name = "NONE", Value = 1)]
            NONE = 1,

            [global::ProtoBuf.ProtoEnum(Name = "SUCCESS", Value = 2)]
            SUCCESS = 2
        }

        /// <summary>
        /// Keeps unknown fields sent by the peer, so a reply that is serialized again still carries
        /// them.
        /// </summary>
        private IExtension extensionObject;
        IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
