/*
 * Identifies a user and a guild for an energy query, both as required strings under tags 1 and 2.
 * protobuf-net writes both on every serialization and keeps undeclared tags in the extension
 * object.
 */
namespace ZalteNo {
    using ProtoBuf;
    using System;
    
    
    [Serializable, ProtoContract(Name="QueryGuildEnergyProtoRequest")]
    public class QueryGuildEnergyProtoRequest : IExtensible {
        
        /// <summary>
        /// No initializer, so userId and guild stay null until assigned.
        /// </summary>
        private string _userId;
        
        private string _guild;
        
        private IExtension extensionObject;
        
        public QueryGuildEnergyProtoRequest() {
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
        
        [ProtoMember(2, IsRequired=true, Name="guild", DataFormat=DataFormat.Default)]
        public string guild {
            get {
                return this._guild;
            }
            set {
                this._guild = value;
            }
        }
    }
}
