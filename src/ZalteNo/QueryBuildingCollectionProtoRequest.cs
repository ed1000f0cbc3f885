/*
 * Requests the buildings of one block as a protobuf-net message with three required members: user
 * id, region index and block id. Every member is written on each serialization, including a region
 * index or block id of 0, so these values always reach the receiver.
 */
namespace ZalteNo {
    using ProtoBuf;
    using System;
    
    
    [Serializable, ProtoContract(Name="QueryBuildingCollectionProtoRequest")]
    public class QueryBuildingCollectionProtoRequest : IExtensible {
        
        /// <summary>
        /// The constructor sets nothing, so this stays null until assigned; tag 1 carries it as a
        /// length-prefixed string.
        /// </summary>
        private string _userId;
        
        private int _regionIndex;
        
        private int _blockId;
        
        private IExtension extensionObject;
        
        public QueryBuildingCollectionProtoRequest() {
        }
        
        IExtension IExtensible.GetExtensionObject(bool createIfMissing) {
            return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
        }
        
        [ProtoMember(1, IsRequired=true, Name="userId", DataFormat=DataFormat.Default)]
        public string userId {
            get {
                return this._userId;
            }
            set {
                this._userId = value;
            }
        }
        
        [ProtoMember(2, IsRequired=true, Name="regionIndex", DataFormat=DataFormat.TwosComplement)]
        public int regionIndex {
            get {
                return this._regionIndex;
            }
            set {
                this._regionIndex = value;
            }
        }
        
        [ProtoMember(3, IsRequired=true, Name="blockId", DataFormat=DataFormat.TwosComplement)]
        public int blockId {
            get {
                return this._blockId;
            }
            set {
                this._blockId = value;
            }
        }
    }
}
