/*
 * Returns a status code and a count as a protobuf-net message. The code is required and always
 * written, while the count is optional and omitted whenever it equals 0.
 */
namespace ZalteNo {
    using ProtoBuf;
    using System;
    using System.ComponentModel;
    
    
    [Serializable, ProtoContract(Name="QueryCompletedQuestCntProtoResponse")]
    public class QueryCompletedQuestCntProtoResponse : IExtensible {
        
        private QueryCompletedQuestCntProtoResponse.ResponseCode _code;
        
        private int _completedQuestCnt;
        
        private IExtension extensionObject;
        
        public QueryCompletedQuestCntProtoResponse() {
        }
        
        IExtension IExtensible.GetExtensionObject(bool createIfMissing) {
            return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
        }
        
        [ProtoMember(1, IsRequired=true, Name="code", DataFormat=DataFormat.TwosComplement)]
        public QueryCompletedQuestCntProtoResponse.ResponseCode code {
            get {
                return this._code;
            }
            set {
                this._code = value;
            }
        }
        
        /// <summary>
        /// Because 0 is the declared default, a count of 0 and a missing count decode the same way.
        /// A reply that sends only code still reads completedQuestCnt as 0.
        /// </summary>
        [DefaultValue(0)]
        [ProtoMember(2, IsRequired=false, Name="completedQuestCnt", DataFormat=DataFormat.TwosComplement)]
        public int completedQuestCnt {
            get {
                return this._completedQuestCnt;
            }
            set {
                this._completedQuestCnt = value;
            }
        }
        
        /// <summary>
        /// Defines 1 and 2 only. The value 0, which an unset code holds, has no member.
        /// </summary>
        [ProtoContract(Name="ResponseCode")]
        public enum ResponseCode {
            
            [ProtoEnum(Name="NONE", Value=1)]
            NONE = 1,
            
            [ProtoEnum(Name="SUCCESS", Value=2)]
            SUCCESS = 2,
        }
    }
}
