/*
 * Returns a status code and zero or more OtherUserProfileProto records for a profile-list request.
 * The records list is created with the object and exposed only through a getter, so decoding adds
 * entries to it rather than replacing it.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;

namespace ZalteNo
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"QueryOtherUserProfileListProtoResponse")]
    public partial class QueryOtherUserProfileListProtoResponse : global::ProtoBuf.IExtensible
    {
        [global::ProtoBuf.ProtoContract(Name = @"ResponseCode")]
        public enum ResponseCode
        {
            [global::ProtoBuf.ProtoEnum(Name = @"NONE", Value = 1)]
            NONE = 1,
            [global::ProtoBuf.ProtoEnum(Name = @"SUCCESS", Value = 2)]
            SUCCESS = 2,
            /// <summary>
            /// INVALID_USERID (3) is the one code beyond NONE and SUCCESS; nothing in this class
            /// ties it to what the profile list contains.
            /// </summary>
            [global::ProtoBuf.ProtoEnum(Name = @"INVALID_USERID", Value = 3)]
            INVALID_USERID = 3
        }

        private QueryOtherUserProfileListProtoResponse.ResponseCode _code;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"code", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public QueryOtherUserProfileListProtoResponse.ResponseCode code
        {
            get { return _code; }
            set { _code = value; }
        }

        /// <summary>
        /// Each profile is written as a length-delimited nested message under tag 2, keeping list
        /// order.
        /// </summary>
        private readonly global::System.Collections.Generic.List<OtherUserProfileProto> _otherUserProfile = new global::System.Collections.Generic.List<OtherUserProfileProto>();
        [global::ProtoBuf.ProtoMember(2, Name = @"otherUserProfile", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<OtherUserProfileProto> otherUserProfile
        {
            get { return _otherUserProfile; }
        }

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
}
