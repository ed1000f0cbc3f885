/*
 * Defines the protobuf-net pair for sending mail. The request nests a required MailMessageProto
 * under the sender's id, and the response returns only a status code. Both classes keep unknown
 * fields in a private extension slot, so those fields survive re-serialization.
 */
using System;
using ProtoBuf;

namespace ZalteNo
{
    /// <summary>
    /// Sends one mail from the user.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = "SendMailMessageProtoRequest")]
    public class SendMailMessageProtoRequest : global::ProtoBuf.IExtensible
    {
        public SendMailMessageProtoRequest() {}

        private string _userId;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = "userId", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string userId
        {
            get { return _userId; }
            set { _userId = value; }
        }
        private MailMessageProto _mail;
        /// <summary>
        /// The mail is a nested message written length-prefixed as tag 2, and its contents follow
        /// the MailMessageProto contract, not this class.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name = "mail", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public MailMessageProto mail
        {
            get { return _mail; }
            set { _mail = value; }
        }

        private IExtension extensionObject;
        IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Carries only the outcome.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = "SendMailMessageProtoResponse")]
    public class SendMailMessageProtoResponse : global::ProtoBuf.IExtensible
    {
        public SendMailMessageProtoResponse() {}

        /// <summary>
        /// code is required and starts at 0, which names no ResponseCode member, so it has to be
        /// assigned before the response is written.
        /// </summary>
        private SendMailMessageProtoResponse.ResponseCode _code;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = "code", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public SendMailMessageProtoResponse.ResponseCode code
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
            SUCCESS = 2,

            /// <summary>
            /// Value 3 is named ALREADY_SEND_FRIEND_REQUEST even in this mail response. Only the
            /// number 3 travels, so a reader matches on the value, not the name.
            /// </summary>
            [global::ProtoBuf.ProtoEnum(Name = "ALREADY_SEND_FRIEND_REQUEST", Value = 3)]
            ALREADY_SEND_FRIEND_REQUEST = 3
        }

        private IExtension extensionObject;
        IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
