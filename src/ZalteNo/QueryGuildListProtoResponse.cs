/*
 * Returns a status code and a repeated list of GuildInfoProto entries. The list is built in the
 * constructor and exposed without a setter, so decoded entries are appended to it and guilds is
 * never null.
 */
namespace ZalteNo {
    using ProtoBuf;
    using System;
    using System.Collections.Generic;
    
    
    [Serializable, ProtoContract(Name="QueryGuildListProtoResponse")]
    public class QueryGuildListProtoResponse : IExtensible {
        
        private readonly List<GuildInfoProto> _guilds;
        
        private QueryGuildListProtoResponse.ResponseCode _code;
        
        private IExtension extensionObject;
        
        public QueryGuildListProtoResponse() {
            this._guilds = new List<GuildInfoProto>();
        }
        
        IExtension IExtensible.GetExtensionObject(bool createIfMissing) {
            return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
        }
        
        [ProtoMember(1, IsRequired=true, Name="code", DataFormat=DataFormat.TwosComplement)]
        public QueryGuildListProtoResponse.ResponseCode code {
            get {
                return this._code;
            }
            set {
                this._code = value;
            }
        }
        
        /// <summary>
        /// Tag 2 repeats once per guild. An empty list writes no bytes for this tag, so an empty
        /// result and a reply without the field look the same.
        /// </summary>
        [ProtoMember(2, Name="guilds", DataFormat=DataFormat.Default)]
        public List<GuildInfoProto> guilds {
            get {
                return this._guilds;
            }
        }
        
        [ProtoContract(Name="ResponseCode")]
        public enum ResponseCode {
            
            [ProtoEnum(Name="NONE", Value=1)]
            NONE = 1,
            
            [ProtoEnum(Name="SUCCESS", Value=2)]
            SUCCESS = 2,
        }
    }
}
