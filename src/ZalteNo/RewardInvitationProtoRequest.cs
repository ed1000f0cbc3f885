/*
 * Defines the protobuf-net pair for claiming an invitation reward. The request names the claimer
 * and the invitee, and the response gives a status plus two optional diamond counts. The status
 * enum has three refusal values, covering the user's level, a phone binding and a repeated claim.
 */
using System;
using ProtoBuf;

namespace ZalteNo
{
    /// <summary>
    /// Claims the reward for having invited invitee.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = "RewardInvitationProtoRequest")]
    public class RewardInvitationProtoRequest : global::ProtoBuf.IExtensible
    {
        public RewardInvitationProtoRequest() {}

        private string _userId;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = "userId", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string userId
        {
            get { return _userId; }
            set { _userId = value; }
        }
        private string _invitee;
        /// <summary>
        /// invitee is required alongside userId, so both identifiers are always written, and this
        /// field is the only way the message says which invitation is being claimed.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name = "invitee", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string invitee
        {
            get { return _invitee; }
            set { _invitee = value; }
        }

        private IExtension extensionObject;
        IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// userDiamond is the balance after the reward, rewardDiamond the amount granted.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = "RewardInvitationProtoResponse")]
    public class RewardInvitationProtoResponse : global::ProtoBuf.IExtensible
    {
        public RewardInvitationProtoResponse() {}

        private RewardInvitationProtoResponse.ResponseCode _code;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = "code", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public RewardInvitationProtoResponse.ResponseCode code
        {
            get { return _code; }
            set { _code = value; }
        }
        /// <summary>
        /// Both diamond fields are optional with a default of 0 and are skipped on the wire at that
        /// value, so a reader cannot tell zero from not sent. For example, a SUCCESS with
        /// rewardDiamond 50 and userDiamond 120 writes both fields, while a refusal that sets
        /// neither reads back 0 and 0.
        /// </summary>
        private int _userDiamond = default(int);
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = "userDiamond", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int userDiamond
        {
            get { return _userDiamond; }
            set { _userDiamond = value; }
        }
        private int _rewardDiamond = default(int);
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = "rewardDiamond", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int rewardDiamond
        {
            get { return _rewardDiamond; }
            set { _rewardDiamond = value; }
        }

        [global::ProtoBuf.ProtoContract(Name = "ResponseCode")]
        public enum ResponseCode
        {
            [global::ProtoBuf.ProtoEnum(Name = "NONE", Value = 1)]
            NONE = 1,

            [global::ProtoBuf.ProtoEnum(Name = "SUCCESS", Value = 2)]
            SUCCESS = 2,

            /// <summary>
            /// Only the numbers 3, 4 and 5 travel on the wire, not the Name strings. Renaming a
            /// member therefore leaves peers unaffected, but changing its Value would make them
            /// read a different outcome.
            /// </summary>
            [global::ProtoBuf.ProtoEnum(Name = "NOT_ENOUGH_USER_LEVEL", Value = 3)]
            NOT_ENOUGH_USER_LEVEL = 3,

            [global::ProtoBuf.ProtoEnum(Name = "NOT_BIND_PHONE_TO_UPGRADE", Value = 4)]
            NOT_BIND_PHONE_TO_UPGRADE = 4,

            [global::ProtoBuf.ProtoEnum(Name = "ALREADY_REWARD_ERROR", Value = 5)]
            ALREADY_REWARD_ERROR = 5
        }

        private IExtension extensionObject;
        IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
