/*
 * Defines the protobuf request and reply for changing a building's plate. The request names the
 * user, finds the building by its type plus blockId, brickX, brickZ and regionIndex, and gives the
 * plate to use. Every request field is required, so all seven are always written. The reply
 * exposes its result as a property named code, the name getResponseErrCode looks up by reflection,
 * together with an optional diamond count.
 */
using ProtoBuf;

namespace ZalteNo
{
    /// <summary>
    /// Asks to put another name plate on a building, found by type and position.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = "ChangeBuildingPlateProtoRequest")]
    public class ChangeBuildingPlateProtoRequest : global::ProtoBuf.IExtensible
    {
        private string _userId;
        /// <summary>
        /// Field numbers 1 to 7 are the wire tags. Renaming a property leaves the encoding
        /// unchanged, but changing a number breaks decoding against the other side.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = "userId", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string userId
        {
            get { return _userId; }
            set { _userId = value; }
        }
        private int _buildingType;
        /// <summary>
        /// TwosComplement writes the int as a plain varint, so a negative value takes ten bytes on
        /// the wire.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name = "buildingType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int buildingType
        {
            get { return _buildingType; }
            set { _buildingType = value; }
        }
        private int _blockId;
        [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name = "blockId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int blockId
        {
            get { return _blockId; }
            set { _blockId = value; }
        }
        private int _brickX;
        [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name = "brickX", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int brickX
        {
            get { return _brickX; }
            set { _brickX = value; }
        }
        private int _brickZ;
        [global::ProtoBuf.ProtoMember(5, IsRequired = true, Name = "brickZ", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int brickZ
        {
            get { return _brickZ; }
            set { _brickZ = value; }
        }
        private int _regionIndex;
        [global::ProtoBuf.ProtoMember(6, IsRequired = true, Name = "regionIndex", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int regionIndex
        {
            get { return _regionIndex; }
            set { _regionIndex = value; }
        }
        private int _plate;
        [global::ProtoBuf.ProtoMember(7, IsRequired = true, Name = "plate", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int plate
        {
            get { return _plate; }
            set { _plate = value; }
        }

        /// <summary>
        /// Holds fields the contract does not name, so unknown tags in received data are kept
        /// rather than dropped; GetExtensionObject creates it on demand when createIfMissing is
        /// true.
        /// </summary>
        private IExtension extensionObject;
        IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Reply to a plate change; carries the diamonds left after paying for it.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = "ChangeBuildingPlateProtoResponse")]
    public class ChangeBuildingPlateProtoResponse : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// code is required; left unset it stays 0, which matches no ResponseCode member, since the
        /// members start at 1.
        /// </summary>
        private ChangeBuildingPlateProtoResponse.ResponseCode _code;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = "code", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public ChangeBuildingPlateProtoResponse.ResponseCode code
        {
            get { return _code; }
            set { _code = value; }
        }
        private int _userDiamond = default(int);
        /// <summary>
        /// Optional with a default of 0: protobuf-net skips writing it when it is 0, and a reply
        /// without it reads as 0, so an absent balance and a zero balance look the same.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = "userDiamond", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int userDiamond
        {
            get { return _userDiamond; }
            set { _userDiamond = value; }
        }

        [global::ProtoBuf.ProtoContract(Name = "ResponseCode")]
        public enum ResponseCode
        {
            /// <summary>
            /// Wire values begin at 1; NONE and SUCCESS come before the three failure codes, 3 to
            /// 5.
            /// </summary>
            [global::ProtoBuf.ProtoEnum(Name = "NONE", Value = 1)]
            NONE = 1,

            [global::ProtoBuf.ProtoEnum(Name = "SUCCESS", Value = 2)]
            SUCCESS = 2,

            [global::ProtoBuf.ProtoEnum(Name = "NOT_ENOUGH_DIAMOND", Value = 3)]
            NOT_ENOUGH_DIAMOND = 3,

            [global::ProtoBuf.ProtoEnum(Name = "CHANGE_TO_SAME_PLATE", Value = 4)]
            CHANGE_TO_SAME_PLATE = 4,

            [global::ProtoBuf.ProtoEnum(Name = "TARGET_PLATE_NOT_EXIST", Value = 5)]
            TARGET_PLATE_NOT_EXIST = 5
        }

        private IExtension extensionObject;
        IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
