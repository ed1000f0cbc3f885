/*
 * Wire contract for collecting shop money. The request names the user and places the building by
 * its type, region, block and two brick coordinates, all of them required. The response returns a
 * result code and two optional amounts. Both classes are protobuf-net messages identified on the
 * wire by fixed tag numbers, so the tags and formats must stay as they are for the peer to read
 * them. Each class keeps an extension object so that fields it does not know survive a read and
 * write round trip.
 */
using ProtoBuf;

namespace ZalteNo
{
    /// <summary>
    /// Collects the earnings of the shop in the building at this position.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = "CollectShopkeeperMoneyProtoRequest")]
    public class CollectShopkeeperMoneyProtoRequest : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// Required, so protobuf-net writes it on every send whatever its value. The same holds for
        /// the five int fields that follow, so a 0 in any of them is still sent rather than
        /// dropped.
        /// </summary>
        private string _userId;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = "userId", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string userId
        {
            get { return _userId; }
            set { _userId = value; }
        }
        /// <summary>
        /// TwosComplement writes ints as plain varints: small positive values take one or two
        /// bytes, but any negative value, say a brickX of -1, takes ten bytes.
        /// </summary>
        private int _buildingType;
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name = "buildingType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int buildingType
        {
            get { return _buildingType; }
            set { _buildingType = value; }
        }
        private int _regionIndex;
        [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name = "regionIndex", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int regionIndex
        {
            get { return _regionIndex; }
            set { _regionIndex = value; }
        }
        private int _blockId;
        [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name = "blockId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int blockId
        {
            get { return _blockId; }
            set { _blockId = value; }
        }
        private int _brickX;
        [global::ProtoBuf.ProtoMember(5, IsRequired = true, Name = "brickX", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int brickX
        {
            get { return _brickX; }
            set { _brickX = value; }
        }
        private int _brickZ;
        [global::ProtoBuf.ProtoMember(6, IsRequired = true, Name = "brickZ", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int brickZ
        {
            get { return _brickZ; }
            set { _brickZ = value; }
        }

        private IExtension extensionObject;
        IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// userMoney is the balance after collecting, collectMoney the amount added.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = "CollectShopkeeperMoneyProtoResponse")]
    public class CollectShopkeeperMoneyProtoResponse : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// Starts at 0, which is neither NONE nor SUCCESS, until it is set or filled from the wire,
        /// so a reader tests for SUCCESS.
        /// </summary>
        private CollectShopkeeperMoneyProtoResponse.ResponseCode _code;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = "code", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public CollectShopkeeperMoneyProtoResponse.ResponseCode code
        {
            get { return _code; }
            set { _code = value; }
        }
        /// <summary>
        /// Optional with default 0, so a zero value is not written and reads back as 0, the same as
        /// an absent field. It is a long while collectMoney is an int, so copying it into an int
        /// can lose range.
        /// </summary>
        private long _userMoney = default(long);
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = "userMoney", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(long))]
        public long userMoney
        {
            get { return _userMoney; }
            set { _userMoney = value; }
        }
        private int _collectMoney = default(int);
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = "collectMoney", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int collectMoney
        {
            get { return _collectMoney; }
            set { _collectMoney = value; }
        }

        [global::ProtoBuf.ProtoContract(Name = "ResponseCode")]
        public enum ResponseCode
        {
            [global::ProtoBuf.ProtoEnum(Name = "NONE", Value = 1)]
            NONE = 1,

            [global::ProtoBuf.ProtoEnum(Name = "SUCCESS", Value = 2)]
            SUCCESS = 2
        }

        /// <summary>
        /// Holds unknown fields met while reading so they are written back out. It is created only
        /// when protobuf-net asks with createIfMissing set to true.
        /// </summary>
        private IExtension extensionObject;
        IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
