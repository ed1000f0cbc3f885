/*
 * Carries a mount change as a pair of protobuf-net contracts: the request holds the user id, mount
 * id and mount color as required fields, and the reply holds one required result code. Both are
 * plain data holders whose wire form is set entirely by the tag numbers in the attributes, so the
 * tag numbers, not the property names, must match on both sides.
 */
using ProtoBuf;

namespace ZalteNo
{
    /// <summary>
    /// Selects the mount and its color for the user.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = "ChangeUserMountProtoRequest")]
    public class ChangeUserMountProtoRequest : global::ProtoBuf.IExtensible
    {
        private string _userId;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = "userId", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string userId
        {
            get { return _userId; }
            set { _userId = value; }
        }
        private int _mountId;
        /// <summary>
        /// Required with TwosComplement, so mountId is always written as a plain varint, even when
        /// it is 0; a negative id would take ten bytes.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name = "mountId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int mountId
        {
            get { return _mountId; }
            set { _mountId = value; }
        }
        private int _mountColor;
        [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name = "mountColor", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int mountColor
        {
            get { return _mountColor; }
            set { _mountColor = value; }
        }

        private IExtension extensionObject;
        IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Reply to a mount change; only the code is read.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = "ChangeUserMountProtoResponse")]
    public class ChangeUserMountProtoResponse : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// A new instance holds 0 here, which matches neither NONE nor SUCCESS, so code has to be
        /// set before the reply is serialized.
        /// </summary>
        private ChangeUserMountProtoResponse.ResponseCode _code;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = "code", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public ChangeUserMountProtoResponse.ResponseCode code
        {
            get { return _code; }
            set { _code = value; }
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
        /// Holds fields whose tag numbers this contract does not know, captured on read so they are
        /// written back out; GetExtensionObject creates it only when createIfMissing is true.
        /// </summary>
        private IExtension extensionObject;
        IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
