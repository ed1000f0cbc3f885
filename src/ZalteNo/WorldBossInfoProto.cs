/*
 * Describes one world boss: a string id, its location as region index, block id and brick X and Z,
 * its type, and its current and maximum hit points. The fields are mapped to protocol buffers
 * through protobuf-net attributes. All eight are required, so every int field is written even when
 * it is 0.
 */
#pragma warning disable CS1591, CS0612, CS3021, IDE1006
namespace ZalteNo
{

    [global::ProtoBuf.ProtoContract(Name=@"WorldBossInfoProto")]
    [global::System.Serializable]
    public class WorldBossInfoProto : global::ProtoBuf.IExtensible
    {
        public WorldBossInfoProto() {}
        
        private string _bossId;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"bossId", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string bossId
        {
            get { return _bossId; }
            set { _bossId = value; }
        }
        private int _regionIndex;
        /// <summary>
        /// These location fields are required here, unlike the optional regionIndex, blockId,
        /// brickX and brickZ of the part-time request, so a boss at region 0, block 0 still sends
        /// those zeros explicitly.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"regionIndex", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int regionIndex
        {
            get { return _regionIndex; }
            set { _regionIndex = value; }
        }
        private int _blockId;
        [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"blockId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int blockId
        {
            get { return _blockId; }
            set { _blockId = value; }
        }
        private int _brickX;
        [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name=@"brickX", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int brickX
        {
            get { return _brickX; }
            set { _brickX = value; }
        }
        private int _brickZ;
        [global::ProtoBuf.ProtoMember(5, IsRequired = true, Name=@"brickZ", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int brickZ
        {
            get { return _brickZ; }
            set { _brickZ = value; }
        }
        private int _hp;
        /// <summary>
        /// hp and maxHp are separate tags, 6 and 8, with bossType between them. The class keeps no
        /// rule that hp stays between 0 and maxHp, so any pair of ints is stored and sent as given.
        /// </summary>
        [global::ProtoBuf.ProtoMember(6, IsRequired = true, Name=@"hp", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int hp
        {
            get { return _hp; }
            set { _hp = value; }
        }
        private int _bossType;
        [global::ProtoBuf.ProtoMember(7, IsRequired = true, Name=@"bossType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int bossType
        {
            get { return _bossType; }
            set { _bossType = value; }
        }
        private int _maxHp;
        [global::ProtoBuf.ProtoMember(8, IsRequired = true, Name=@"maxHp", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int maxHp
        {
            get { return _maxHp; }
            set { _maxHp = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

}

#pragma warning restore CS1591, CS0612, CS3021, IDE1006
