/*
 * A server push reports that a user performed an action. It carries a result code, the acting
 * user's id, an action id and an optional byte buffer. The buffer is not parsed here, so its
 * meaning comes from whatever reads it together with actionId. All tags are below 16, so each
 * costs a one-byte key.
 */
using System;
using ProtoBuf;

namespace ZalteNo
{
    /// <summary>
    /// Pushed by the server when a user acts on the map; paramBuffer holds the action's own bytes.
    /// Like the other pushes it carries a code, which the client checks before reading it.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = "UserActionProtoAgentServerPush")]
    public class UserActionProtoAgentServerPush : global::ProtoBuf.IExtensible
    {
        public UserActionProtoAgentServerPush() {}

        private UserActionProtoAgentServerPush.ResponseCode _code;
        /// <summary>
        /// code is tag 1 and required, so it is written even while still 0, a value no member
        /// names.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = "code", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public UserActionProtoAgentServerPush.ResponseCode code
        {
            get { return _code; }
            set { _code = value; }
        }
        private string _userId;
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name = "userId", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string userId
        {
            get { return _userId; }
            set { _userId = value; }
        }
        private int _actionId;
        /// <summary>
        /// actionId is required, so it is written even when 0.
        /// </summary>
        [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name = "actionId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int actionId
        {
            get { return _actionId; }
            set { _actionId = value; }
        }
        private byte[] _paramBuffer = null;
        /// <summary>
        /// The field starts null, and DefaultValue(null) keeps a null buffer off the wire. A push
        /// without tag 4 leaves paramBuffer null, so readers must check for null before using it.
        /// </summary>
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name = "paramBuffer", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public byte[] paramBuffer
        {
            get { return _paramBuffer; }
            set { _paramBuffer = value; }
        }

        /// <summary>
        /// As with the replies, only NONE and SUCCESS are named. This enum is its own nested type.
        /// </summary>
        [global::ProtoBuf.ProtoContract(Name = "ResponseCode")]
        public enum ResponseCode
        {
            [global::ProtoBuf.ProtoEnum(Name = "NONE", Value = 1)]
            NONE = 1,

            [global::ProtoBuf.ProtoEnum(Name = "SUCCESS", Value = 2)]
            SUCCESS = 2
        }

        private IExtension extensionObject;
        /// <summary>
        /// Stores fields with tags this push does not declare, creating the store only on request.
        /// </summary>
        IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
