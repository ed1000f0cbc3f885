/*
 * Carries only a user id, as required tag 1, for a query of completed quests. protobuf-net writes
 * that tag on every serialization, and any tags this class does not declare are kept in the
 * extension object.
 */
namespace ZalteNo {
    using ProtoBuf;
    using System;
    
    
    [Serializable, ProtoContract(Name="QueryCompletedQuestCntProtoRequest")]
    public class QueryCompletedQuestCntProtoRequest : IExtensible {
        
        private string _userId;
        
        private IExtension extensionObject;
        
        public QueryCompletedQuestCntProtoRequest() {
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
    }
}
