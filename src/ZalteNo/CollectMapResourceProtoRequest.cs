/*
 * Carries the collection of a map resource point. The request sets user id, region index and type
 * as required fields and the point id as an optional string. The reply returns a required code,
 * one optional PropInfoProto reward and a repeated inventory list. The reward is a nested message
 * that may be absent, while the inventory may be empty but is never null.
 */
using System.Collections.Generic;
using ProtoBuf;

namespace ZalteNo
{
    /// <summary>
    /// Collects a resource point on the map, named by its id and type.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = "CollectMapResourceProtoRequest")]
    public class CollectMapResourceProtoRequest : global::ProtoBuf.IExtensible
    {
        private string _userId;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = "userId", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string userId
        {
            get { return _userId; }
            set { _userId = value; }
        }
        /// <summary>
        /// Required, so regionIndex is written even when it is 0; here 0 is a real value, unlike
        /// the optional ints that drop off the wire at 0.
        /// </summary>
        private int _regionIndex;
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name = "regionIndex", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int regionIndex
        {
            get { return _regionIndex; }
            set { _regionIndex = value; }
        }
        /// <summary>
        /// An int rather than an enum, so this class lets any number through and rejects no value.
        /// </summary>
        private int _type;
        [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name = "type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int type
        {
            get { return _type; }
            set { _type = value; }
        }
        /// <summary>
        /// Optional with default "", so an empty point id is left off the wire and the reader gets
        /// string.Empty back.
        /// </summary>
        private string _resPointId = string.Empty;
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name = "resPointId", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string resPointId
        {
            get { return _resPointId; }
            set { _resPointId = value; }
        }

        private IExtension extensionObject;
        IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// propReward is what was collected, userInventory the inventory after it.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = "CollectMapResourceProtoResponse")]
    public class CollectMapResourceProtoResponse : global::ProtoBuf.IExtensible
    {
        private CollectMapResourceProtoResponse.ResponseCode _code;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = "code", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public CollectMapResourceProtoResponse.ResponseCode code
        {
            get { return _code; }
            set { _code = value; }
        }
        /// <summary>
        /// Null unless set; a reply such as EXCEED_COLLECT_LIMIT can leave it null, so check it
        /// before use.
        /// </summary>
        private PropInfoProto _propReward = null;
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = "propReward", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public PropInfoProto propReward
        {
            get { return _propReward; }
            set { _propReward = value; }
        }
        /// <summary>
        /// Getter-only list, so items read under tag 3 are appended to it; use a new instance for
        /// each reply to avoid mixing two inventories.
        /// </summary>
        private readonly List<PropInfoProto> _userInventory = new List<PropInfoProto>();
        [global::ProtoBuf.ProtoMember(3, Name = "userInventory", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public List<PropInfoProto> userInventory
        {
            get { return _userInventory; }
        }

        [global::ProtoBuf.ProtoContract(Name = "ResponseCode")]
        public enum ResponseCode
        {
            [global::ProtoBuf.ProtoEnum(Name = "NONE", Value = 1)]
            NONE = 1,

            [global::ProtoBuf.ProtoEnum(Name = "SUCCESS", Value = 2)]
            SUCCESS = 2,

            [global::ProtoBuf.ProtoEnum(Name = "EXCEED_COLLECT_LIMIT", Value = 3)]
            EXCEED_COLLECT_LIMIT = 3
        }

        private IExtension extensionObject;
        IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
