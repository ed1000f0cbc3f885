/*
 * Answers a single-profile query with a status code and an optional OtherUserProfileProto. The
 * profile starts null and, being optional with a null default, is left off the wire while null, so
 * a reader gets null whenever the sender set none.
 */
using System;
using ProtoBuf;

namespace ZalteNo
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"QueryOtherUserProfileResponse")]
    public partial class QueryOtherUserProfileResponse : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// Same three values as the list response's enum but a separate C# type, so codes cannot be
        /// assigned between the two without a cast.
        /// </summary>
        [global::ProtoBuf.ProtoContract(Name = @"ResponseCode")]
        public enum ResponseCode
        {
            [global::ProtoBuf.ProtoEnum(Name = @"NONE", Value = 1)]
            NONE = 1,
            [global::ProtoBuf.ProtoEnum(Name = @"SUCCESS", Value = 2)]
            SUCCESS = 2,
            [global::ProtoBuf.ProtoEnum(Name = @"INVALID_USERID", Value = 3)]
            INVALID_USERID = 3
        }

        private QueryOtherUserProfileResponse.ResponseCode _code;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"code", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public QueryOtherUserProfileResponse.ResponseCode code
        {
            get { return _code; }
            set { _code = value; }
        }

        /// <summary>
        /// Check both code and null before use: nothing here guarantees that a profile accompanies
        /// SUCCESS.
        /// </summary>
        private OtherUserProfileProto _otherUserProfile = null;
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"otherUserProfile", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public OtherUserProfileProto otherUserProfile
        {
            get { return _otherUserProfile; }
            set { _otherUserProfile = value; }
        }

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
}
