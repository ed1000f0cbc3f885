/*
 * A protobuf-net contract for putting a prop into a shop slot. The request locates the slot by
 * building type, region index, block id, brick X and Z, and slot id, and carries the prop as a
 * nested PropInfoProto. The response returns a result code and the two prop lists userProp and
 * deltaProp.
 */
using System;
using ProtoBuf;
using System.Collections.Generic;
namespace ZalteNo
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = "AddStockProtoRequest")]
    public class AddStockProtoRequest : global::ProtoBuf.IExtensible
    {
        public AddStockProtoRequest() {}
        
        private string _userId;
        /// <summary>
        /// All eight request fields are required and numbered 1 to 8 in declaration order. Tags are
        /// the wire identity: renaming is harmless, but renumbering or reordering tags breaks the
        /// peer.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = "userId", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string userId
        {
            get { return _userId; }
            set { _userId = value; }
        }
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
        /// <summary>
        /// brickX and brickZ are plain varints (TwosComplement), so negative coordinates take ten
        /// bytes each.
        /// </summary>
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
        private int _slotId;
        [global::ProtoBuf.ProtoMember(7, IsRequired = true, Name = "slotId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int slotId
        {
            get { return _slotId; }
            set { _slotId = value; }
        }
        private PropInfoProto _stockProp;
        /// <summary>
        /// A nested message written with its own contract; because it is required, it is emitted
        /// even when it holds default values.
        /// </summary>
        [global::ProtoBuf.ProtoMember(8, IsRequired = true, Name = "stockProp", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public PropInfoProto stockProp
        {
            get { return _stockProp; }
            set { _stockProp = value; }
        }
        private IExtension extensionObject;
        
        IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = "AddStockProtoResponse")]
    public class AddStockProtoResponse : global::ProtoBuf.IExtensible
    {
        private AddStockProtoResponse.ResponseCode _code;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = "code", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public AddStockProtoResponse.ResponseCode code
        {
            get { return _code; }
            set { _code = value; }
        }
        /// <summary>
        /// These read-only lists are created with the message. protobuf-net adds decoded items to
        /// them through the getter, so an absent field leaves a list empty rather than null.
        /// </summary>
        private readonly List<PropInfoProto> _userProp = new List<PropInfoProto>();
        [global::ProtoBuf.ProtoMember(2, Name = "userProp", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public List<PropInfoProto> userProp
        {
            get { return _userProp; }
        }
        private readonly List<PropInfoProto> _deltaProp = new List<PropInfoProto>();
        [global::ProtoBuf.ProtoMember(3, Name = "deltaProp", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public List<PropInfoProto> deltaProp
        {
            get { return _deltaProp; }
        }
        
        /// <summary>
        /// Beyond NONE and SUCCESS, codes 3 to 8 name specific failures: two database update
        /// errors, a judge-info query error, a locked slot, goods still in the slot, and too little
        /// inventory.
        /// </summary>
        [global::ProtoBuf.ProtoContract(Name = "ResponseCode")]
        public enum ResponseCode
        {            
            [global::ProtoBuf.ProtoEnum(Name = "NONE", Value = 1)]
            NONE = 1,
            
            [global::ProtoBuf.ProtoEnum(Name = "SUCCESS", Value = 2)]
            SUCCESS = 2,
            
            [global::ProtoBuf.ProtoEnum(Name = "UPDATE_SHOP_SLOT_DB_ERROR_SE", Value = 3)]
            UPDATE_SHOP_SLOT_DB_ERROR_SE = 3,
            
            [global::ProtoBuf.ProtoEnum(Name = "UPDATE_USER_INVENTORY_DB_ERROR_SE", Value = 4)]
            UPDATE_USER_INVENTORY_DB_ERROR_SE = 4,
            
            [global::ProtoBuf.ProtoEnum(Name = "QUERY_JUDGE_INFO_ERROR_SE", Value = 5)]
            QUERY_JUDGE_INFO_ERROR_SE = 5,
            
            [global::ProtoBuf.ProtoEnum(Name = "SHOPSLOT_IS_LOCKED", Value = 6)]
            SHOPSLOT_IS_LOCKED = 6,
            
            [global::ProtoBuf.ProtoEnum(Name = "GOODS_REMAINS_IN_SHOPSLOT", Value = 7)]
            GOODS_REMAINS_IN_SHOPSLOT = 7,
            
            [global::ProtoBuf.ProtoEnum(Name = "USER_INVENTORY_NOT_ENOUGH", Value = 8)]
            USER_INVENTORY_NOT_ENOUGH = 8
        }
        
        /// <summary>
        /// Keeps unknown fields, created on demand, so they are not lost when the message is read
        /// and rewritten.
        /// </summary>
        private IExtension extensionObject;
        IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
