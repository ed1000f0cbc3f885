/*
 * Defines the request and response for buying another building slot in a region. The request sends
 * only the user and the region index. The response returns a code, the user's diamonds after
 * paying, the new building cap, and the price and reputation the next unlock asks for. The two
 * failure codes are named after these two costs. Both are protobuf-net contracts that keep unknown
 * fields through IExtensible.
 */
using System;
using ProtoBuf;

namespace ZalteNo
{
    /// <summary>
    /// Buys one more building slot in a region.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = "UnlockBuildingProtoRequest")]
    public class UnlockBuildingProtoRequest : global::ProtoBuf.IExtensible
    {
        public UnlockBuildingProtoRequest() {}

        private string _userId;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = "userId", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string userId
        {
            get { return _userId; }
            set { _userId = value; }
        }
        private int _regionIndex;
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name = "regionIndex", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int regionIndex
        {
            get { return _regionIndex; }
            set { _regionIndex = value; }
        }

        private IExtension extensionObject;
        IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Diamonds after paying, the new building cap, and the price and reputation of the next unlock.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = "UnlockBuildingProtoResponse")]
    public class UnlockBuildingProtoResponse : global::ProtoBuf.IExtensible
    {
        public UnlockBuildingProtoResponse() {}

        /// <summary>
        /// A new instance holds 0, which names no ResponseCode member, so set code before writing.
        /// </summary>
        private UnlockBuildingProtoResponse.ResponseCode _code;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = "code", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public UnlockBuildingProtoResponse.ResponseCode code
        {
            get { return _code; }
            set { _code = value; }
        }
        /// <summary>
        /// Fields 2 to 5 are optional with a DefaultValue of 0, and protobuf-net omits any zero. A
        /// response that sets only code therefore reads back with all four at 0, so check code
        /// before using them.
        /// </summary>
        private int _userDiamond = default(int);
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = "userDiamond", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int userDiamond
        {
            get { return _userDiamond; }
            set { _userDiamond = value; }
        }
        private int _buildingNumMax = default(int);
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = "buildingNumMax", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int buildingNumMax
        {
            get { return _buildingNumMax; }
            set { _buildingNumMax = value; }
        }
        /// <summary>
        /// Refers to the next unlock, not the one just bought. Comparing it with userDiamond shows
        /// whether the next unlock is affordable. Example: userDiamond 80 against a price of 100
        /// leaves the user 20 short.
        /// </summary>
        private int _buildingNumUnlockPrice = default(int);
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name = "buildingNumUnlockPrice", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int buildingNumUnlockPrice
        {
            get { return _buildingNumUnlockPrice; }
            set { _buildingNumUnlockPrice = value; }
        }
        /// <summary>
        /// Pairs with the NOT_ENOUGH_REPUTATION code. The user's own reputation is not returned
        /// here, only the amount the next unlock asks for.
        /// </summary>
        private int _buildingNumUnlockReputation = default(int);
        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name = "buildingNumUnlockReputation", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int buildingNumUnlockReputation
        {
            get { return _buildingNumUnlockReputation; }
            set { _buildingNumUnlockReputation = value; }
        }

        /// <summary>
        /// NONE and SUCCESS keep the same values as in the other responses, while codes 3 and 4
        /// exist only here.
        /// </summary>
        [global::ProtoBuf.ProtoContract(Name = "ResponseCode")]
        public enum ResponseCode
        {
            [global::ProtoBuf.ProtoEnum(Name = "NONE", Value = 1)]
            NONE = 1,

            [global::ProtoBuf.ProtoEnum(Name = "SUCCESS", Value = 2)]
            SUCCESS = 2,

            [global::ProtoBuf.ProtoEnum(Name = "NOT_ENOUGH_DIAMOND", Value = 3)]
            NOT_ENOUGH_DIAMOND = 3,

            [global::ProtoBuf.ProtoEnum(Name = "NOT_ENOUGH_REPUTATION", Value = 4)]
            NOT_ENOUGH_REPUTATION = 4
        }

        private IExtension extensionObject;
        IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
