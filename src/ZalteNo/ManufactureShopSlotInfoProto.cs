/*
 * Describes one shop slot as a protobuf-net message: an id and an unlock condition as optional
 * ints, plus an optional nested PropInfoProto for its goods. Ints equal to 0 are not written, and
 * the nested message is written only when it is set.
 */
using ProtoBuf;

namespace ZalteNo
{
    /// <summary>
    /// One shop slot; slotProp is null when the slot holds no goods.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = "ManufactureShopSlotInfoProto")]
    public class ManufactureShopSlotInfoProto : global::ProtoBuf.IExtensible
    {
        private int _slotId = default(int);
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = "slotId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int slotId
        {
            get { return _slotId; }
            set { _slotId = value; }
        }
        private int _unlockCondition = default(int);
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = "unlockCondition", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int unlockCondition
        {
            get { return _unlockCondition; }
            set { _unlockCondition = value; }
        }
        /// <summary>
        /// Null is the default, so an empty slot sends no tag 3 and a reader leaves slotProp null;
        /// code that reads it must handle null before using the prop.
        /// </summary>
        private PropInfoProto _slotProp = null;
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = "slotProp", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public PropInfoProto slotProp
        {
            get { return _slotProp; }
            set { _slotProp = value; }
        }

        private IExtension extensionObject;
        IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
