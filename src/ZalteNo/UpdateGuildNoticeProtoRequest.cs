/*
 * Defines the request and response for replacing a guild's notice text. The request carries three
 * required strings: the user, the guild and the new notice. The response carries only a required
 * code. Both are protobuf-net contracts, and their strings go on the wire as length-prefixed
 * UTF-8.
 */
using System;
using ProtoBuf;

namespace ZalteNo
{
    /// <summary>
    /// Replaces the guild's notice.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = "UpdateGuildNoticeProtoRequest")]
    public class UpdateGuildNoticeProtoRequest : global::ProtoBuf.IExtensible
    {
        public UpdateGuildNoticeProtoRequest() {}

        private string _userId;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = "userId", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string userId
        {
            get { return _userId; }
            set { _userId = value; }
        }
        private string _guild;
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name = "guild", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string guild
        {
            get { return _guild; }
            set { _guild = value; }
        }
        /// <summary>
        /// notice is required, so the field is always written. An empty string is still sent as a
        /// zero-length field 3.
        /// </summary>
        private string _notice;
        [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name = "notice", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string notice
        {
            get { return _notice; }
            set { _notice = value; }
        }

        private IExtension extensionObject;
        IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Carries only the outcome.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = "UpdateGuildNoticeProtoResponse")]
    public class UpdateGuildNoticeProtoResponse : global::ProtoBuf.IExtensible
    {
        public UpdateGuildNoticeProtoResponse() {}

        /// <summary>
        /// The response has no other member, so code is the only signal of the outcome. A new
        /// instance holds 0, which names no member, so set code before writing.
        /// </summary>
        private UpdateGuildNoticeProtoResponse.ResponseCode _code;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = "code", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public UpdateGuildNoticeProtoResponse.ResponseCode code
        {
            get { return _code; }
            set { _code = value; }
        }

        /// <summary>
        /// Only NONE and SUCCESS are defined, and both start from 1.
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
        IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
