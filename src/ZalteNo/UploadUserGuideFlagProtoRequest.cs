/*
 * A request saves a user's guide-completion bit set as one 64-bit value, and the reply returns
 * only a result code. Because guideFlag is required, protobuf-net writes it even when no bit is
 * set.
 */
using System;
using ProtoBuf;

namespace ZalteNo
{
    /// <summary>
    /// Saves the bits of the guides the user has finished.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = "UploadUserGuideFlagProtoRequest")]
    public class UploadUserGuideFlagProtoRequest : global::ProtoBuf.IExtensible
    {
        public UploadUserGuideFlagProtoRequest() {}

        private string _userId;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = "userId", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string userId
        {
            get { return _userId; }
            set { _userId = value; }
        }
        private long _guideFlag;
        /// <summary>
        /// As a long, guideFlag holds 64 bits and travels as a varint. A value of 5 (bits 0 and 2)
        /// takes one byte, but a value with bit 63 set is negative and takes ten bytes.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name = "guideFlag", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public long guideFlag
        {
            get { return _guideFlag; }
            set { _guideFlag = value; }
        }

        /// <summary>
        /// Keeps unrecognized fields so that a round trip through this class does not lose them.
        /// </summary>
        private IExtension extensionObject;
        IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Carries only the outcome.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = "UploadUserGuideFlagProtoResponse")]
    public class UploadUserGuideFlagProtoResponse : global::ProtoBuf.IExtensible
    {
        public UploadUserGuideFlagProtoResponse() {}

        private UploadUserGuideFlagProtoResponse.ResponseCode _code;
        /// <summary>
        /// Until assigned, code is 0, a value with no named member.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = "code", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public UploadUserGuideFlagProtoResponse.ResponseCode code
        {
            get { return _code; }
            set { _code = value; }
        }

        /// <summary>
        /// Separate type from the other nested ResponseCode enums despite identical members.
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
