/*
 * Asks for a list of guilds as a protobuf-net message holding a user id and a list option, both
 * required under tags 1 and 2.
 */
namespace ZalteNo {
    using ProtoBuf;
    using System;
    
    
    [Serializable, ProtoContract(Name="QueryGuildListProtoRequest")]
    public class QueryGuildListProtoRequest : IExtensible {
        
        private string _userId;
        
        /// <summary>
        /// The enum starts at 1, so a new request holds 0, which is neither RANDOM_SEARCH nor
        /// RANKING, until the option is assigned.
        /// </summary>
        private QueryGuildListProtoRequest.QueryGuildListOption _queryGuildListOption;
        
        private IExtension extensionObject;
        
        public QueryGuildListProtoRequest() {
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
        
        [ProtoMember(2, IsRequired=true, Name="queryGuildListOption", DataFormat=DataFormat.TwosComplement)]
        public QueryGuildListProtoRequest.QueryGuildListOption queryGuildListOption {
            get {
                return this._queryGuildListOption;
            }
            set {
                this._queryGuildListOption = value;
            }
        }
        
        /// <summary>
        /// Only the numbers 1 and 2 travel on the wire. Renumbering a member changes what the
        /// receiver decodes, while renaming it does not.
        /// </summary>
        [ProtoContract(Name="QueryGuildListOption")]
        public enum QueryGuildListOption {
            
            [ProtoEnum(Name="RANDOM_SEARCH", Value=1)]
            RANDOM_SEARCH = 1,
            
            [ProtoEnum(Name="RANKING", Value=2)]
            RANKING = 2,
        }
    }
}
