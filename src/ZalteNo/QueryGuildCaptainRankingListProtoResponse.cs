/*
 * Carries a status code and a repeated list of UserRankingProtoInfo entries. protobuf-net writes
 * each entry under tag 2 as its own sub-message, and on reading it appends them to the list made
 * in the constructor.
 */
namespace ZalteNo {
    using ProtoBuf;
    using System;
    using System.Collections.Generic;
    
    
    [Serializable, ProtoContract(Name="QueryGuildCaptainRankingListProtoResponse")]
    public class QueryGuildCaptainRankingListProtoResponse : IExtensible {
        
        /// <summary>
        /// Entries keep wire order. Nothing here sorts them or removes duplicates, so any ordering
        /// comes from the sender.
        /// </summary>
        private readonly List<UserRankingProtoInfo> _userRanking;
        
        private QueryGuildCaptainRankingListProtoResponse.ResponseCode _code;
        
        private IExtension extensionObject;
        
        public QueryGuildCaptainRankingListProtoResponse() {
            this._userRanking = new List<UserRankingProtoInfo>();
        }
        
        IExtension IExtensible.GetExtensionObject(bool createIfMissing) {
            return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
        }
        
        [ProtoMember(1, IsRequired=true, Name="code", DataFormat=DataFormat.TwosComplement)]
        public QueryGuildCaptainRankingListProtoResponse.ResponseCode code {
            get {
                return this._code;
            }
            set {
                this._code = value;
            }
        }
        
        [ProtoMember(2, Name="userRanking", DataFormat=DataFormat.Default)]
        public List<UserRankingProtoInfo> userRanking {
            get {
                return this._userRanking;
            }
        }
        
        /// <summary>
        /// Only 1 and 2 are defined, so the zero a new instance starts with is not a named code.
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
