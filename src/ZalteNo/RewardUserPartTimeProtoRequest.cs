/*
 * Defines the protobuf-net pair for collecting a part-time job reward. The request carries only
 * the user. The response holds a status, an optional single PropInfoProto, three optional balances
 * and a repeated inventory list. The single prop starts as null and stays null when it is absent
 * on the wire, whereas the list always exists and is filled in place when read.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;

namespace ZalteNo
{
    /// <summary>
    /// Claims the reward for the user's finished part-time job.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = "RewardUserPartTimeProtoRequest")]
    public class RewardUserPartTimeProtoRequest : global::ProtoBuf.IExtensible
    {
        public RewardUserPartTimeProtoRequest() {}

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
    /// The prop earned, balances after the reward and the whole inventory.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = "RewardUserPartTimeProtoResponse")]
    public class RewardUserPartTimeProtoResponse : global::ProtoBuf.IExtensible
    {
        public RewardUserPartTimeProtoResponse() {}

        private RewardUserPartTimeProtoResponse.ResponseCode _code;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = "code", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public RewardUserPartTimeProtoResponse.ResponseCode code
        {
            get { return _code; }
            set { _code = value; }
        }
        /// <summary>
        /// propReward defaults to null and, being optional, is not written when null. A reader must
        /// check for null, which is what it sees whenever the sender left the field unset.
        /// </summary>
        private PropInfoProto _propReward = null;
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = "propReward", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public PropInfoProto propReward
        {
            get { return _propReward; }
            set { _propReward = value; }
        }
        /// <summary>
        /// Unlike RewardHandInGoodProtoResponse, this response has no userHeart field, and here
        /// tags 3 to 5 are money, cube and diamond rather than 2 to 4. The same balance therefore
        /// carries a different tag in each message, and the two cannot share one decoding table.
        /// </summary>
        private long _userMoney = default(long);
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = "userMoney", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(long))]
        public long userMoney
        {
            get { return _userMoney; }
            set { _userMoney = value; }
        }
        private int _userCube = default(int);
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name = "userCube", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int userCube
        {
            get { return _userCube; }
            set { _userCube = value; }
        }
        private int _userDiamond = default(int);
        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name = "userDiamond", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int userDiamond
        {
            get { return _userDiamond; }
            set { _userDiamond = value; }
        }
        /// <summary>
        /// Tag 6 holds the inventory list. As a readonly list with no setter, it is never null,
        /// grows by appending when read, and sends nothing when empty.
        /// </summary>
        private readonly List<PropInfoProto> _userProp = new List<PropInfoProto>();
        [global::ProtoBuf.ProtoMember(6, Name = "userProp", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public List<PropInfoProto> userProp
        {
            get { return _userProp; }
        }

        [global::ProtoBuf.ProtoContract(Name = "ResponseCode")]
        public enum ResponseCode
        {
            [global::ProtoBuf.ProtoEnum(Name = "NONE", Value = 1)]
            NONE = 1,

            [global::ProtoBuf.ProtoEnum(Name = "SUCCESS", Value = 2)]
            SUCCESS = 2,

            /// <summary>
            /// 3 is the only refusal value. If it comes with the optional fields unset, they read
            /// back as null, 0 and an empty list.
            /// </summary>
            [global::ProtoBuf.ProtoEnum(Name = "NOT_IN_WORKING_STATUS", Value = 3)]
            NOT_IN_WORKING_STATUS = 3
        }

        private IExtension extensionObject;
        IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
