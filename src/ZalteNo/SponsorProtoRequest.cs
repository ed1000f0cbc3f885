/*
 * Defines the protobuf-net pair for one user sponsoring another. The request carries the giver and
 * the receiver, and the response returns a status and the giver's balance as an optional long. The
 * request names no amount.
 */
using System;
using ProtoBuf;

namespace ZalteNo
{
    /// <summary>
    /// Gives money to targetUserId.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = "SponsorProtoRequest")]
    public class SponsorProtoRequest : global::ProtoBuf.IExtensible
    {
        public SponsorProtoRequest() {}

        private string _userId;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = "userId", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string userId
        {
            get { return _userId; }
            set { _userId = value; }
        }
        private string _targetUserId;
        /// <summary>
        /// targetUserId is required alongside userId, and nothing in the contract stops the two ids
        /// from being equal.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name = "targetUserId", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string targetUserId
        {
            get { return _targetUserId; }
            set { _targetUserId = value; }
        }

        private IExtension extensionObject;
        IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// userMoney is the sponsor's balance afterwards.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = "SponsorProtoResponse")]
    public class SponsorProtoResponse : global::ProtoBuf.IExtensible
    {
        public SponsorProtoResponse() {}

        private SponsorProtoResponse.ResponseCode _code;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = "code", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public SponsorProtoResponse.ResponseCode code
        {
            get { return _code; }
            set { _code = value; }
        }
        /// <summary>
        /// userMoney is a long and, being optional with a default of 0, is skipped when it is 0. A
        /// giver left with exactly 0 and a NOT_ENOUGH_MONEY reply that sets no balance both read
        /// back as 0.
        /// </summary>
        private long _userMoney = default(long);
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = "userMoney", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(long))]
        public long userMoney
        {
            get { return _userMoney; }
            set { _userMoney = value; }
        }

        [global::ProtoBuf.ProtoContract(Name = "ResponseCode")]
        public enum ResponseCode
        {
            [global::ProtoBuf.ProtoEnum(Name = "NONE", Value = 1)]
            NONE = 1,

            [global::ProtoBuf.ProtoEnum(Name = "SUCCESS", Value = 2)]
            SUCCESS = 2,

            /// <summary>
            /// NOT_ENOUGH_MONEY is the only refusal this enum names, while NONE and SUCCESS keep
            /// the values 1 and 2 shared with the other responses shown.
            /// </summary>
            [global::ProtoBuf.ProtoEnum(Name = "NOT_ENOUGH_MONEY", Value = 3)]
            NOT_ENOUGH_MONEY = 3
        }

        private IExtension extensionObject;
        IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
