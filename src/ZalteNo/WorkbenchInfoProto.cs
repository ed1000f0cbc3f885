/*
 * Reports the state of one workbench: its model, the resource it is producing, due and total times
 * for both production and upgrading, and an upgrading flag. The fields are mapped to protocol
 * buffers through protobuf-net attributes, and all seven are required. The class stores the times
 * as given and computes nothing from them, so any progress figure must be worked out by the
 * caller.
 */
#pragma warning disable CS1591, CS0612, CS3021, IDE1006
namespace ZalteNo
{

    [global::ProtoBuf.ProtoContract(Name=@"WorkbenchInfoProto")]
    [global::System.Serializable]
    public class WorkbenchInfoProto : global::ProtoBuf.IExtensible
    {
        public WorkbenchInfoProto() {}
        
        private int _modelId;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"modelId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int modelId
        {
            get { return _modelId; }
            set { _modelId = value; }
        }
        private PropInfoProto _resourceUnderProd;
        /// <summary>
        /// resourceUnderProd is an embedded PropInfoProto message, written as a length-delimited
        /// field under tag 2.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"resourceUnderProd", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public PropInfoProto resourceUnderProd
        {
            get { return _resourceUnderProd; }
            set { _resourceUnderProd = value; }
        }
        private long _prodDueTime;
        /// <summary>
        /// Due times are longs and total times are ints. The class records no unit and enforces no
        /// relation between prodDueTime and prodTotalTime, and the upgrade pair at tags 5 and 6
        /// follows the same layout.
        /// </summary>
        [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"prodDueTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public long prodDueTime
        {
            get { return _prodDueTime; }
            set { _prodDueTime = value; }
        }
        private int _prodTotalTime;
        [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name=@"prodTotalTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int prodTotalTime
        {
            get { return _prodTotalTime; }
            set { _prodTotalTime = value; }
        }
        private long _upgradeDueTime;
        [global::ProtoBuf.ProtoMember(5, IsRequired = true, Name=@"upgradeDueTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public long upgradeDueTime
        {
            get { return _upgradeDueTime; }
            set { _upgradeDueTime = value; }
        }
        private int _upgradeTotalTime;
        [global::ProtoBuf.ProtoMember(6, IsRequired = true, Name=@"upgradeTotalTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int upgradeTotalTime
        {
            get { return _upgradeTotalTime; }
            set { _upgradeTotalTime = value; }
        }
        private bool _upgrading;
        /// <summary>
        /// Required, so upgrading is written even when false, as a varint 0 after key byte 0x38.
        /// </summary>
        [global::ProtoBuf.ProtoMember(7, IsRequired = true, Name=@"upgrading", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public bool upgrading
        {
            get { return _upgrading; }
            set { _upgrading = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

}

#pragma warning restore CS1591, CS0612, CS3021, IDE1006
