/*
 * Returns a status code and a list of BuildingInfoProtoResponse entries, the same message the
 * single-building response nests under its building field. The list is pre-allocated and
 * getter-only, so it is never null and decoding appends entries in the order they arrive.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;

namespace ZalteNo
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"QueryTopBuildingCollectionProtoResponse")]
    public partial class QueryTopBuildingCollectionProtoResponse : global::ProtoBuf.IExtensible
    {
        [global::ProtoBuf.ProtoContract(Name = @"ResponseCode")]
        public enum ResponseCode
        {
            [global::ProtoBuf.ProtoEnum(Name = @"NONE", Value = 1)]
            NONE = 1,
            [global::ProtoBuf.ProtoEnum(Name = @"SUCCESS", Value = 2)]
            SUCCESS = 2,
            /// <summary>
            /// Only the value 3 is encoded in binary. The member name and its Name string are not,
            /// so renaming affects source and generated schema but not existing messages.
            /// </summary>
            [global::ProtoBuf.ProtoEnum(Name = @"BUILDING_COLLECTION_NOT_FOUNGD", Value = 3)]
            BUILDING_COLLECTION_NOT_FOUNGD = 3
        }

        private QueryTopBuildingCollectionProtoResponse.ResponseCode _code;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"code", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public QueryTopBuildingCollectionProtoResponse.ResponseCode code
        {
            get { return _code; }
            set { _code = value; }
        }

        /// <summary>
        /// An empty list and a missing field 2 decode identically.
        /// </summary>
        private readonly global::System.Collections.Generic.List<BuildingInfoProtoResponse> _buildingList = new global::System.Collections.Generic.List<BuildingInfoProtoResponse>();
        [global::ProtoBuf.ProtoMember(2, Name = @"buildingList", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<BuildingInfoProtoResponse> buildingList
        {
            get { return _buildingList; }
        }

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
}
