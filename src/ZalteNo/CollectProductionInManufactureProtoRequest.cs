/*
 * Carries the collection of a workbench's output. The request names the building by a required
 * type and workbench model id, adds four optional position ints and a required quickBuild flag.
 * The reply returns a required code, the inventory and the gained props as repeated lists, and the
 * diamond balance as an optional int. Position fields default to 0 and are then left off the wire,
 * so a building with no position and one at region 0, block 0, brick 0,0 look the same to the
 * reader.
 */
using System.Collections.Generic;
using ProtoBuf;

namespace ZalteNo
{
    /// <summary>
    /// Collects what a workbench produced; quickBuild asks to finish before the due time.
    /// The position fields are optional, as the caller leaves them out when the building has none.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = "CollectProductionInManufactureProtoRequest")]
    public class CollectProductionInManufactureProtoRequest : global::ProtoBuf.IExtensible
    {
        private string _userId;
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
        /// <summary>
        /// Example: a workbench at region 2, block 0 sends tag 3 as 2 and no tag 4, and the reader
        /// restores blockId 0 from its initializer.
        /// </summary>
        private int _regionIndex = default(int);
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = "regionIndex", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int regionIndex
        {
            get { return _regionIndex; }
            set { _regionIndex = value; }
        }
        private int _blockId = default(int);
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name = "blockId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int blockId
        {
            get { return _blockId; }
            set { _blockId = value; }
        }
        /// <summary>
        /// brickX and brickY use TwosComplement, so a negative coordinate such as -1 takes ten
        /// bytes on the wire; it is still read back exactly.
        /// </summary>
        private int _brickX = default(int);
        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name = "brickX", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int brickX
        {
            get { return _brickX; }
            set { _brickX = value; }
        }
        private int _brickY = default(int);
        [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name = "brickY", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int brickY
        {
            get { return _brickY; }
            set { _brickY = value; }
        }
        /// <summary>
        /// protobuf-net writes fields in tag order, so tag 7 follows whichever of tags 3 to 6 were
        /// sent; being required, it is written even when the id is 0.
        /// </summary>
        private int _workbenchModelId;
        [global::ProtoBuf.ProtoMember(7, IsRequired = true, Name = "workbenchModelId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int workbenchModelId
        {
            get { return _workbenchModelId; }
            set { _workbenchModelId = value; }
        }
        /// <summary>
        /// A bool is written as a varint 0 or 1; being required, false is sent too, so the receiver
        /// always sees an explicit choice.
        /// </summary>
        private bool _quickBuild;
        [global::ProtoBuf.ProtoMember(8, IsRequired = true, Name = "quickBuild", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public bool quickBuild
        {
            get { return _quickBuild; }
            set { _quickBuild = value; }
        }

        private IExtension extensionObject;
        IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// userProp is the inventory after collecting, deltaProp what was collected.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = "CollectProductionInManufactureProtoResponse")]
    public class CollectProductionInManufactureProtoResponse : global::ProtoBuf.IExtensible
    {
        private CollectProductionInManufactureProtoResponse.ResponseCode _code;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = "code", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public CollectProductionInManufactureProtoResponse.ResponseCode code
        {
            get { return _code; }
            set { _code = value; }
        }
        private readonly List<PropInfoProto> _userProp = new List<PropInfoProto>();
        [global::ProtoBuf.ProtoMember(2, Name = "userProp", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public List<PropInfoProto> userProp
        {
            get { return _userProp; }
        }
        /// <summary>
        /// Both lists are readonly, so clear them or use a new instance before reading another
        /// reply into the same object.
        /// </summary>
        private readonly List<PropInfoProto> _deltaProp = new List<PropInfoProto>();
        [global::ProtoBuf.ProtoMember(3, Name = "deltaProp", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public List<PropInfoProto> deltaProp
        {
            get { return _deltaProp; }
        }
        /// <summary>
        /// Optional with default 0, so a reply that leaves this unset and one that reports 0
        /// diamonds are the same on the wire.
        /// </summary>
        private int _userDiamond = default(int);
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name = "userDiamond", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int userDiamond
        {
            get { return _userDiamond; }
            set { _userDiamond = value; }
        }

        [global::ProtoBuf.ProtoContract(Name = "ResponseCode")]
        public enum ResponseCode
        {
            [global::ProtoBuf.ProtoEnum(Name = "NONE", Value = 1)]
            NONE = 1,

            [global::ProtoBuf.ProtoEnum(Name = "SUCCESS", Value = 2)]
            SUCCESS = 2,

            /// <summary>
            /// Codes 3 and 4 are the two refusals; the member names appear only in generated
            /// schemas, while the wire carries 3 or 4.
            /// </summary>
            [global::ProtoBuf.ProtoEnum(Name = "PRODUTION_DUETIME_NOT_ARRIVE", Value = 3)]
            PRODUTION_DUETIME_NOT_ARRIVE = 3,

            [global::ProtoBuf.ProtoEnum(Name = "RESOURCE_UNDER_PRODUCTION_IS_EMPTY", Value = 4)]
            RESOURCE_UNDER_PRODUCTION_IS_EMPTY = 4
        }

        /// <summary>
        /// Keeps tags this contract does not know, so a reader built on it can pass such fields
        /// through unchanged.
        /// </summary>
        private IExtension extensionObject;
        IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
