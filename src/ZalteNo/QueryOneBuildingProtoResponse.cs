/*
 * Carries the answer to a single-building lookup: a status code, then optionally the building
 * record and a database timestamp. Only code is required. building and currentDbTime are optional,
 * and protobuf-net omits them while they hold their declared defaults. A reader therefore gets
 * null or 0 for them when they were not written.
 */
using System;
using ProtoBuf;

namespace ZalteNo
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"QueryOneBuildingProtoResponse")]
    public partial class QueryOneBuildingProtoResponse : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// BUILDING_NOT_FOUND (3) extends the NONE/SUCCESS pair; 0 is still not a member, so code
        /// must be assigned.
        /// </summary>
        [global::ProtoBuf.ProtoContract(Name = @"ResponseCode")]
        public enum ResponseCode
        {
            [global::ProtoBuf.ProtoEnum(Name = @"NONE", Value = 1)]
            NONE = 1,
            [global::ProtoBuf.ProtoEnum(Name = @"SUCCESS", Value = 2)]
            SUCCESS = 2,
            [global::ProtoBuf.ProtoEnum(Name = @"BUILDING_NOT_FOUND", Value = 3)]
            BUILDING_NOT_FOUND = 3
        }

        private ResponseCode _code;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"code", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public ResponseCode code
        {
            get { return _code; }
            set { _code = value; }
        }

        /// <summary>
        /// A null building is left off the wire, so readers must null-check it whatever the code
        /// says.
        /// </summary>
        private BuildingInfoProtoResponse _building;
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"building", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public BuildingInfoProtoResponse building
        {
            get { return _building; }
            set { _building = value; }
        }

        /// <summary>
        /// Omitted when 0, so a reader cannot tell a timestamp of 0 from one that was never sent.
        /// </summary>
        private long _currentDbTime;
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"currentDbTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(long))]
        public long currentDbTime
        {
            get { return _currentDbTime; }
            set { _currentDbTime = value; }
        }

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

}
