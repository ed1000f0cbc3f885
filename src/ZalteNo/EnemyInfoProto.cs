/*
 * Describes one enemy as a protobuf-net message used in both directions, so the same shape carries
 * what is sent about the enemy and what the reply adds. Every scalar field is optional with a
 * zero, false or empty default, and protobuf-net leaves such defaults off the wire. This keeps
 * messages small, but after reading, a 0 and a missing field look the same.
 */
using System.Collections.Generic;
using ProtoBuf;

namespace ZalteNo
{
    /// <summary>
    /// One enemy hit by a thrown-money skill; the reply sends it back with the damage dealt,
    /// farmed set when it died and its loot in reward.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = "EnemyInfoProto")]
    public class EnemyInfoProto : global::ProtoBuf.IExtensible
    {
        private string _enemyId = string.Empty;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = "enemyId", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string enemyId
        {
            get { return _enemyId; }
            set { _enemyId = value; }
        }
        private int _enemyType = default(int);
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = "enemyType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int enemyType
        {
            get { return _enemyType; }
            set { _enemyType = value; }
        }
        private int _modelId = default(int);
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = "modelId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int modelId
        {
            get { return _modelId; }
            set { _modelId = value; }
        }
        /// <summary>
        /// hp and damage are plain ints in TwosComplement format, so a negative value costs ten
        /// bytes on the wire. An hp of 0 is not written and reads back as 0.
        /// </summary>
        private int _hp = default(int);
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name = "hp", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int hp
        {
            get { return _hp; }
            set { _hp = value; }
        }
        private int _damage = default(int);
        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name = "damage", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int damage
        {
            get { return _damage; }
            set { _damage = value; }
        }
        /// <summary>
        /// false is the default and is not written, so only a true value appears on the wire.
        /// </summary>
        private bool _farmed = default(bool);
        [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name = "farmed", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(default(bool))]
        public bool farmed
        {
            get { return _farmed; }
            set { _farmed = value; }
        }
        /// <summary>
        /// A separate string from enemyId. Both default to empty and read back as empty, never
        /// null, when absent.
        /// </summary>
        private string _enemyPointId = string.Empty;
        [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name = "enemyPointId", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string enemyPointId
        {
            get { return _enemyPointId; }
            set { _enemyPointId = value; }
        }
        /// <summary>
        /// Readonly list that deserialization fills in wire order. It is never null and stays empty
        /// when the message carries no tag 8 entries.
        /// </summary>
        private readonly List<PropInfoProto> _reward = new List<PropInfoProto>();
        [global::ProtoBuf.ProtoMember(8, Name = "reward", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public List<PropInfoProto> reward
        {
            get { return _reward; }
        }

        private IExtension extensionObject;
        IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
