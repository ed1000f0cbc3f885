/*
 * Names a user and a guild for a member list query, each as a required string under tags 1 and 2.
 * Both are written on every serialization.
 */
namespace ZalteNo {
    using ProtoBuf;
    using System;
    
    
    [Serializable, ProtoContract(Name="QueryGuildMemberListProtoRequest")]
    public class QueryGuildMemberListProtoRequest : IExtensible {
        
        private string _userId;
        
        private string _guild;
        
        private IExtension extensionObject;
        
        public QueryGuildMemberListProtoRequest() {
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
        /// Starts null, because neither the field nor the constructor sets a value. An empty string
        /// would still be written, because the member is required.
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
