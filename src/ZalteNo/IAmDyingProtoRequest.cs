/*
 * Two wire messages for one exchange: the client fills IAmDyingProtoRequest with its user id,
 * protobuf-net serializes it by tag number, and the server's reply decodes into
 * IAmDyingProtoResponse, whose code gives the outcome and whose second field carries a time. Both
 * classes implement IExtensible, so fields with tags they do not declare survive a read and are
 * written back.
 */
using ProtoBuf;

namespace ZalteNo
{
    /// <summary>
    /// Tells the server the user has died.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = "IAmDyingProtoRequest")]
    public class IAmDyingProtoRequest : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// Tag 1 with IsRequired makes the serializer write this field on every message, unlike the
        /// optional fields elsewhere, which are dropped when they equal their default.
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
    /// nextReviveDueTime is when the user may revive for free.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = "IAmDyingProtoResponse")]
    public class IAmDyingProtoResponse : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// A new response holds 0 here, which matches neither NONE nor SUCCESS until it is set or
        /// decoded.
        /// </summary>
        private IAmDyingProtoResponse.ResponseCode _code;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = "code", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public IAmDyingProtoResponse.ResponseCode code
        {
            get { return _code; }
            set { _code = value; }
        }
        /// <summary>
        /// Optional with a default of 0, so protobuf-net leaves tag 2 off the wire when the value
        /// is 0 and a reader cannot tell 0 from absent.
        /// </summary>
        private long _nextReviveDueTime = default(long);
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = "nextReviveDueTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(long))]
        public long nextReviveDueTime
        {
            get { return _nextReviveDueTime; }
            set { _nextReviveDueTime = value; }
        }

        [global::ProtoBuf.ProtoContract(Name = "ResponseCode")]
        public enum ResponseCode
        {
            [global::ProtoBuf.ProtoEnum(Name = "NONE", Value = 1)]
            NONE = 1,

            [global::ProtoBuf.ProtoEnum(Name = "SUCCESS", Value = 2)]
            SUCCESS = 2
        }

        private IExtension extensionObject;
        IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
