/*
 * Defines the protobuf-net pair for claiming the hand-in reward. The request sends only the user.
 * Besides the status, the response carries four optional balances and two repeated PropInfoProto
 * lists. The balances are scalars that are skipped at zero, while the lists are created empty with
 * the object and filled in place when read, so they are never null. The status values tell an
 * unfinished hand-in apart from a reward that was already taken.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;

namespace ZalteNo
{
    /// <summary>
    /// Claims the reward once all hand-in goods are handed in.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = "RewardHandInGoodProtoRequest")]
    public class RewardHandInGoodProtoRequest : global::ProtoBuf.IExtensible
    {
        public RewardHandInGoodProtoRequest() {}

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
    /// Balances after the reward, the whole inventory, and what this reward added.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = "RewardHandInGoodProtoResponse")]
    public class RewardHandInGoodProtoResponse : global::ProtoBuf.IExtensible
    {
        public RewardHandInGoodProtoResponse() {}

        private RewardHandInGoodProtoResponse.ResponseCode _code;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = "code", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public RewardHandInGoodProtoResponse.ResponseCode code
        {
            get { return _code; }
            set { _code = value; }
        }
        /// <summary>
        /// userMoney is a long while the other balances are ints, so it alone can go past about 2.1
        /// billion. Like the others, it is omitted on the wire when it is 0 and reads back as 0.
        /// </summary>
        private long _userMoney = default(long);
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = "userMoney", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(long))]
        public long userMoney
        {
            get { return _userMoney; }
            set { _userMoney = value; }
        }
        private int _userCube = default(int);
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = "userCube", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int userCube
        {
            get { return _userCube; }
            set { _userCube = value; }
        }
        private int _userDiamond = default(int);
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name = "userDiamond", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int userDiamond
        {
            get { return _userDiamond; }
            set { _userDiamond = value; }
        }
        private int _userHeart = default(int);
        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name = "userHeart", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int userHeart
        {
            get { return _userHeart; }
            set { _userHeart = value; }
        }
        /// <summary>
        /// The list is readonly and has no setter, so protobuf-net adds the items it reads to this
        /// existing instance. Deserializing into an object that already holds items appends rather
        /// than replaces. An empty list writes nothing for tag 6.
        /// </summary>
        private readonly List<PropInfoProto> _userProp = new List<PropInfoProto>();
        [global::ProtoBuf.ProtoMember(6, Name = "userProp", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public List<PropInfoProto> userProp
        {
            get { return _userProp; }
        }
        /// <summary>
        /// rewards has the same shape as userProp but uses tag 7, so the two lists stay separate on
        /// the wire even though both hold PropInfoProto.
        /// </summary>
        private readonly List<PropInfoProto> _rewards = new List<PropInfoProto>();
        [global::ProtoBuf.ProtoMember(7, Name = "rewards", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public List<PropInfoProto> rewards
        {
            get { return _rewards; }
        }

        [global::ProtoBuf.ProtoContract(Name = "ResponseCode")]
        public enum ResponseCode
        {
            [global::ProtoBuf.ProtoEnum(Name = "NONE", Value = 1)]
            NONE = 1,

            [global::ProtoBuf.ProtoEnum(Name = "SUCCESS", Value = 2)]
            SUCCESS = 2,

            /// <summary>
            /// Values 3 and 4 are the two refusals: 3 means the hand-in is incomplete and 4 means
            /// this reward was already claimed. If a refusal leaves the balance fields unset, they
            /// read back as 0 and the lists as empty.
            /// </summary>
            [global::ProtoBuf.ProtoEnum(Name = "HAND_IN_NOT_FINISHED", Value = 3)]
            HAND_IN_NOT_FINISHED = 3,

            [global::ProtoBuf.ProtoEnum(Name = "ALREADY_REWARDED", Value = 4)]
            ALREADY_REWARDED = 4
        }

        private IExtension extensionObject;
        IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
