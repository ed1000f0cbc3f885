/*
 * Defines the request and response for unlocking one shop slot of a manufacture building. The
 * request pins the building by type, region, block, and brick x and z, then names the slot; all of
 * these are required fields 1 to 7. The response returns a code, the slots still locked and the
 * diamonds left. Both are protobuf-net contracts that keep unknown fields through IExtensible.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;

namespace ZalteNo
{
    /// <summary>
    /// Unlocks one shop slot in a manufacture building.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = "UnlockManufactureShopSlotProtoRequest")]
    public class UnlockManufactureShopSlotProtoRequest : global::ProtoBuf.IExtensible
    {
        public UnlockManufactureShopSlotProtoRequest() {}

        private string _userId;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = "userId", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string userId
        {
            get { return _userId; }
            set { _userId = value; }
        }
        /// <summary>
        /// buildingType is a plain int rather than an enum, so any value passes serialization, and
        /// its meaning is left to the receiver.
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
        /// <summary>
        /// Region, block, brickX and brickZ are the same position fields as in
        /// UniquePosToLolaProtoRequest, but numbered 3 to 6 here instead of 2 to 5.
        /// </summary>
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
        /// <summary>
        /// slotId is required like the other fields, so every request names exactly one slot.
        /// </summary>
        private int _slotId;
        [global::ProtoBuf.ProtoMember(7, IsRequired = true, Name = "slotId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int slotId
        {
            get { return _slotId; }
            set { _slotId = value; }
        }

        private IExtension extensionObject;
        IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// The slots still locked afterwards and the diamonds left.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = "UnlockManufactureShopSlotProtoResponse")]
    public class UnlockManufactureShopSlotProtoResponse : global::ProtoBuf.IExtensible
    {
        public UnlockManufactureShopSlotProtoResponse() {}

        /// <summary>
        /// A new instance holds 0, which names no ResponseCode member, so set code before writing.
        /// </summary>
        private UnlockManufactureShopSlotProtoResponse.ResponseCode _code;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = "code", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public UnlockManufactureShopSlotProtoResponse.ResponseCode code
        {
            get { return _code; }
            set { _code = value; }
        }
        /// <summary>
        /// A read-only list whose entries are each written as their own field-2 record. An empty
        /// list writes nothing, so no locked slots and a missing field both read back as an empty
        /// list.
        /// </summary>
        private readonly List<ManufactureShopSlotInfoProto> _nextlockedSlot = new List<ManufactureShopSlotInfoProto>();
        [global::ProtoBuf.ProtoMember(2, Name = "nextlockedSlot", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public List<ManufactureShopSlotInfoProto> nextlockedSlot
        {
            get { return _nextlockedSlot; }
        }
        /// <summary>
        /// Optional with a DefaultValue of 0. A zero balance is omitted and reads back as 0.
        /// </summary>
        private int _userDiamond = default(int);
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = "userDiamond", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int userDiamond
        {
            get { return _userDiamond; }
            set { _userDiamond = value; }
        }

        /// <summary>
        /// Only NONE and SUCCESS are defined, so there is no code for a shortage of diamonds.
        /// </summary>
        [global::ProtoBuf.ProtoContract(Name = "ResponseCode")]
        public enum ResponseCode
        {
            [global::ProtoBuf.ProtoEnum(Name = "NONE", Value = 1)]
            NONE = 1,

            [global::ProtoBuf.ProtoEnum(Name = "SUCCESS", Value = 2)]
            SUCCESS = 2
        }

        private IExtension extensionObject;
        IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
