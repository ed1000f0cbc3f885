/*
 * Request and reply for moving two buildings: MoveBuildingProtoRequest gives the user, a region
 * index, and for each building a block id, brick X and Z and a type, and MoveBuildingProtoResponse
 * returns a code with the diamond balance. Every request field is required, so protobuf-net writes
 * all ten tags on each request even when a value is 0. The One fields use tags 3 to 6 and the Two
 * fields use tags 7 to 10 in the same order, so the two groups must stay in step when either one
 * changes.
 */
using ProtoBuf;

namespace ZalteNo
{
    /// <summary>
    /// Swaps the places of two buildings in one region; One and Two name the two buildings.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = "MoveBuildingProtoRequest")]
    public class MoveBuildingProtoRequest : global::ProtoBuf.IExtensible
    {
        private string _userId;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = "userId", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string userId
        {
            get { return _userId; }
            set { _userId = value; }
        }
        /// <summary>
        /// Required with no DefaultValue: region 0 is still written, so the receiver always gets an
        /// explicit index.
        /// </summary>
        private int _regionIndex;
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name = "regionIndex", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int regionIndex
        {
            get { return _regionIndex; }
            set { _regionIndex = value; }
        }
        private int _buildingOneBlockId;
        [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name = "buildingOneBlockId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int buildingOneBlockId
        {
            get { return _buildingOneBlockId; }
            set { _buildingOneBlockId = value; }
        }
        /// <summary>
        /// Brick coordinates go out as TwosComplement varints: 5 takes one byte, but -1 takes ten,
        /// because a negative int32 is sign-extended to 64 bits on the wire.
        /// </summary>
        private int _buildingOneBrickX;
        [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name = "buildingOneBrickX", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int buildingOneBrickX
        {
            get { return _buildingOneBrickX; }
            set { _buildingOneBrickX = value; }
        }
        private int _buildingOneBrickZ;
        [global::ProtoBuf.ProtoMember(5, IsRequired = true, Name = "buildingOneBrickZ", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int buildingOneBrickZ
        {
            get { return _buildingOneBrickZ; }
            set { _buildingOneBrickZ = value; }
        }
        private int _buildingOneType;
        [global::ProtoBuf.ProtoMember(6, IsRequired = true, Name = "buildingOneType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int buildingOneType
        {
            get { return _buildingOneType; }
            set { _buildingOneType = value; }
        }
        /// <summary>
        /// Tag 7 starts the second building's group, mirroring tags 3 to 6 field for field.
        /// </summary>
        private int _buildingTwoBlockId;
        [global::ProtoBuf.ProtoMember(7, IsRequired = true, Name = "buildingTwoBlockId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int buildingTwoBlockId
        {
            get { return _buildingTwoBlockId; }
            set { _buildingTwoBlockId = value; }
        }
        private int _buildingTwoBrickX;
        [global::ProtoBuf.ProtoMember(8, IsRequired = true, Name = "buildingTwoBrickX", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int buildingTwoBrickX
        {
            get { return _buildingTwoBrickX; }
            set { _buildingTwoBrickX = value; }
        }
        private int _buildingTwoBrickZ;
        [global::ProtoBuf.ProtoMember(9, IsRequired = true, Name = "buildingTwoBrickZ", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int buildingTwoBrickZ
        {
            get { return _buildingTwoBrickZ; }
            set { _buildingTwoBrickZ = value; }
        }
        private int _buildingTwoType;
        [global::ProtoBuf.ProtoMember(10, IsRequired = true, Name = "buildingTwoType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int buildingTwoType
        {
            get { return _buildingTwoType; }
            set { _buildingTwoType = value; }
        }

        /// <summary>
        /// Holds fields with tags this class does not declare. It is created only when
        /// GetExtensionObject is called with createIfMissing true, and it lets those fields survive
        /// a read and be written back.
        /// </summary>
        private IExtension extensionObject;
        IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Reply to a move: the diamonds left after paying for it.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = "MoveBuildingProtoResponse")]
    public class MoveBuildingProtoResponse : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// Required tag 1; a new response holds 0, which is none of the four ResponseCode members,
        /// until it is set or decoded.
        /// </summary>
        private MoveBuildingProtoResponse.ResponseCode _code;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = "code", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public MoveBuildingProtoResponse.ResponseCode code
        {
            get { return _code; }
            set { _code = value; }
        }
        /// <summary>
        /// Left off the wire when 0, so a balance that reaches exactly zero after the move reads
        /// the same as an omitted one.
        /// </summary>
        private int _userDiamond = default(int);
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = "userDiamond", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int userDiamond
        {
            get { return _userDiamond; }
            set { _userDiamond = value; }
        }

        /// <summary>
        /// Starts at 1 like the other ResponseCode enums; 3 and 4 are the two extra outcomes a move
        /// reply can carry beyond NONE and SUCCESS.
        /// </summary>
        [global::ProtoBuf.ProtoContract(Name = "ResponseCode")]
        public enum ResponseCode
        {
            [global::ProtoBuf.ProtoEnum(Name = "NONE", Value = 1)]
            NONE = 1,

            [global::ProtoBuf.ProtoEnum(Name = "SUCCESS", Value = 2)]
            SUCCESS = 2,

            [global::ProtoBuf.ProtoEnum(Name = "NOT_ENOUGH_PRICE", Value = 3)]
            NOT_ENOUGH_PRICE = 3,

            [global::ProtoBuf.ProtoEnum(Name = "CLEAN_MERCHANT_SLOT_FIRST", Value = 4)]
            CLEAN_MERCHANT_SLOT_FIRST = 4
        }

        private IExtension extensionObject;
        IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
