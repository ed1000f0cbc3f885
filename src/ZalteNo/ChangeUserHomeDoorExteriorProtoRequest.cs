/*
 * Defines the protobuf request and reply for changing a home's door; these are the messages
 * buyBuildingDoor builds and didBuyBuildingDoor reads. The request carries ten required fields,
 * all always written: userId, the door brick's x, y, z and rotation r, the new modelId, and the
 * building's regionIndex, blockId, brickX and brickZ. The reply pairs a ResponseCode with an
 * optional diamond balance.
 */
using ProtoBuf;

namespace ZalteNo
{
    /// <summary>
    /// Swaps the door of a home for another model; x, y, z and r place the door brick,
    /// the last four fields find the building.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = "ChangeUserHomeDoorExteriorProtoRequest")]
    public class ChangeUserHomeDoorExteriorProtoRequest : global::ProtoBuf.IExtensible
    {
        private string _userId;
        /// <summary>
        /// Tags 1 to 10 fix each field on the wire: renaming a property leaves the encoding
        /// unchanged, but changing a number does not.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = "userId", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string userId
        {
            get { return _userId; }
            set { _userId = value; }
        }
        private int _x;
        /// <summary>
        /// x, y and z are whole-number brick coordinates, which buyBuildingDoor fills from the
        /// box's currentPlace.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name = "x", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int x
        {
            get { return _x; }
            set { _x = value; }
        }
        private int _y;
        [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name = "y", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int y
        {
            get { return _y; }
            set { _y = value; }
        }
        private int _z;
        [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name = "z", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int z
        {
            get { return _z; }
            set { _z = value; }
        }
        private int _r;
        /// <summary>
        /// r holds the rotation in whole degrees, rounded by the sender, e.g. 270.4 arrives as 270.
        /// </summary>
        [global::ProtoBuf.ProtoMember(5, IsRequired = true, Name = "r", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int r
        {
            get { return _r; }
            set { _r = value; }
        }
        private int _modelId;
        /// <summary>
        /// buyBuildingDoor puts the box's tryModelId here, not its modelId.
        /// </summary>
        [global::ProtoBuf.ProtoMember(6, IsRequired = true, Name = "modelId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int modelId
        {
            get { return _modelId; }
            set { _modelId = value; }
        }
        private int _regionIndex;
        /// <summary>
        /// regionIndex through brickZ come from the owning building's position, not from the door
        /// brick.
        /// </summary>
        [global::ProtoBuf.ProtoMember(7, IsRequired = true, Name = "regionIndex", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int regionIndex
        {
            get { return _regionIndex; }
            set { _regionIndex = value; }
        }
        private int _blockId;
        [global::ProtoBuf.ProtoMember(8, IsRequired = true, Name = "blockId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int blockId
        {
            get { return _blockId; }
            set { _blockId = value; }
        }
        private int _brickX;
        [global::ProtoBuf.ProtoMember(9, IsRequired = true, Name = "brickX", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int brickX
        {
            get { return _brickX; }
            set { _brickX = value; }
        }
        private int _brickZ;
        [global::ProtoBuf.ProtoMember(10, IsRequired = true, Name = "brickZ", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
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
    /// Reply to a door change; diamond is the balance after paying.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = "ChangeUserHomeDoorExteriorProtoResponse")]
    public class ChangeUserHomeDoorExteriorProtoResponse : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// Required code; left unset it stays 0, which lies outside the enum's values 1 to 5.
        /// </summary>
        private ChangeUserHomeDoorExteriorProtoResponse.ResponseCode _code;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = "code", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public ChangeUserHomeDoorExteriorProtoResponse.ResponseCode code
        {
            get { return _code; }
            set { _code = value; }
        }
        private int _diamond = default(int);
        /// <summary>
        /// Optional with default 0: it is skipped on write when 0 and reads as 0 when absent.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = "diamond", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int diamond
        {
            get { return _diamond; }
            set { _diamond = value; }
        }

        [global::ProtoBuf.ProtoContract(Name = "ResponseCode")]
        public enum ResponseCode
        {
            /// <summary>
            /// didBuyBuildingDoor maps 3, 4 and 5 to notEnoughDiamond, doorNotFound and
            /// cannotChangeSameDoor, and leaves other codes with an empty message.
            /// </summary>
            [global::ProtoBuf.ProtoEnum(Name = "NONE", Value = 1)]
            NONE = 1,

            [global::ProtoBuf.ProtoEnum(Name = "SUCCESS", Value = 2)]
            SUCCESS = 2,

            [global::ProtoBuf.ProtoEnum(Name = "NOT_ENOUGH_DIAMOND", Value = 3)]
            NOT_ENOUGH_DIAMOND = 3,

            [global::ProtoBuf.ProtoEnum(Name = "NOT_FOUND_TARGET_DOOR", Value = 4)]
            NOT_FOUND_TARGET_DOOR = 4,

            [global::ProtoBuf.ProtoEnum(Name = "SAME_TARGET_DOOR_ID", Value = 5)]
            SAME_TARGET_DOOR_ID = 5
        }

        /// <summary>
        /// Extension storage keeps fields this contract does not declare, created on first request
        /// when createIfMissing is true.
        /// </summary>
        private IExtension extensionObject;
        IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
