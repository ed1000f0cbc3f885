/*
 * Describes one tower sub stage as two prop lists, one for what must be supplied and one for what
 * is given. Both are repeated fields 1 and 2 of a protobuf-net contract.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;

namespace ZalteNo
{
    /// <summary>
    /// One sub stage of the tower: the props it asks for and the props it gives.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = "TowerStageInfoProto")]
    public class TowerStageInfoProto : global::ProtoBuf.IExtensible
    {
        public TowerStageInfoProto() {}

        /// <summary>
        /// Both lists are read-only and created up front, so they are never null. Deserialization
        /// appends to them, and an empty list writes nothing.
        /// </summary>
        private readonly List<PropInfoProto> _demand = new List<PropInfoProto>();
        [global::ProtoBuf.ProtoMember(1, Name = "demand", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public List<PropInfoProto> demand
        {
            get { return _demand; }
        }
        private readonly List<PropInfoProto> _reward = new List<PropInfoProto>();
        [global::ProtoBuf.ProtoMember(2, Name = "reward", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public List<PropInfoProto> reward
        {
            get { return _reward; }
        }

        private IExtension extensionObject;
        IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
