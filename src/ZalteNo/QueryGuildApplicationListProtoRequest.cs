/*
 * Names a user and a guild for a query of guild applications, both as required strings under tags
 * 1 and 2. Both are always written, and neither has a default, so each starts null until assigned.
 */
namespace ZalteNo {
    using ProtoBuf;
    using System;
    
    
    [Serializable, ProtoContract(Name="QueryGuildApplicationListProtoRequest")]
    public class QueryGuildApplicationListProtoRequest : IExtensible {
        
        private string _userId;
        
        private string _guild;
        
        private IExtension extensionObject;
        
        public QueryGuildApplicationListProtoRequest() {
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
        
        /// <summary>
        /// Written as a length-prefixed string. This class checks neither its format nor whether it
        /// is empty.
        /// </summary>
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
