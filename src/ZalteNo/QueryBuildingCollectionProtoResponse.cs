/*
 * Answers a building collection query as a protobuf-net message: a required code and a repeated
 * list of BuildingInfoProtoResponse entries under tag 2. The list is allocated in the constructor
 * and only read through its getter, so deserialization appends into it.
 */
namespace ZalteNo {
    using ProtoBuf;
    using System;
    using System.Collections.Generic;
    
    
    [Serializable, ProtoContract(Name="QueryBuildingCollectionProtoResponse")]
    public class QueryBuildingCollectionProtoResponse : IExtensible {
        
        private readonly List<BuildingInfoProtoResponse> _buildingList;
        
        private QueryBuildingCollectionProtoResponse.ResponseCode _code;
        
        private IExtension extensionObject;
        
        public QueryBuildingCollectionProtoResponse() {
            this._buildingList = new List<BuildingInfoProtoResponse>();
        }
        
        IExtension IExtensible.GetExtensionObject(bool createIfMissing) {
            return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
        }
        
        [ProtoMember(1, IsRequired=true, Name="code", DataFormat=DataFormat.TwosComplement)]
        public QueryBuildingCollectionProtoResponse.ResponseCode code {
            get {
                return this._code;
            }
            set {
                this._code = value;
            }
        }
        
        /// <summary>
        /// DataFormat.Default encodes each entry as its own length-prefixed sub-message. With no
        /// entries nothing is written, and the list stays empty, not null.
        /// </summary>
        [ProtoMember(2, Name="buildingList", DataFormat=DataFormat.Default)]
        public List<BuildingInfoProtoResponse> buildingList {
            get {
                return this._buildingList;
            }
        }
        
        [ProtoContract(Name="ResponseCode")]
        public enum ResponseCode {
            
            [ProtoEnum(Name="NONE", Value=1)]
            NONE = 1,
            
            [ProtoEnum(Name="SUCCESS", Value=2)]
            SUCCESS = 2,
            
            /// <summary>
            /// A third outcome beyond NONE and SUCCESS. It travels as the number 3, so the name can
            /// change without affecting the wire.
            /// </summary>
            [ProtoEnum(Name="BUILDING_COLLECTION_NOT_FOUNGD", Value=3)]
            BUILDING_COLLECTION_NOT_FOUNGD = 3,
        }
    }
}
