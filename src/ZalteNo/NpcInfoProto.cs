/*
 * Places one character on the map as a protobuf-net message of five optional ints: an id, a region
 * index, a block id, and brick X and Z within that block. Each int equal to 0 is not written and
 * reads back as 0, so a position of region 0, block 0, brick 0,0 costs only the npcId tag on the
 * wire, or nothing at all if npcId is 0 too.
 */
using ProtoBuf;

namespace ZalteNo
{
    /// <summary>
    /// A character on the world map and its position.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = "NpcInfoProto")]
    public class NpcInfoProto : global::ProtoBuf.IExtensible
    {
        private int _npcId = default(int);
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = "npcId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int npcId
        {
            get { return _npcId; }
            set { _npcId = value; }
        }
        private int _regionIndex = default(int);
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = "regionIndex", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int regionIndex
        {
            get { return _regionIndex; }
            set { _regionIndex = value; }
        }
        private int _blockId = default(int);
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = "blockId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int blockId
        {
            get { return _blockId; }
            set { _blockId = value; }
        }
        /// <summary>
        /// Negative brick values are valid ints but cost ten bytes each as TwosComplement varints,
        /// against one byte for values 0 to 127.
        /// </summary>
        private int _brickX = default(int);
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name = "brickX", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int brickX
        {
            get { return _brickX; }
            set { _brickX = value; }
        }
        private int _brickZ = default(int);
        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name = "brickZ", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int brickZ
        {
            get { return _brickZ; }
            set { _brickZ = value; }
        }

        /// <summary>
        /// Keeps unknown tags read from the wire, so fields this class does not declare are written
        /// again when the object is serialized.
        /// </summary>
        private IExtension extensionObject;
        IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
