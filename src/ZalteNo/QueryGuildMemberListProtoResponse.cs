/*
 * Returns a status code and the guild's members as a repeated string list. The list is created in
 * the constructor and only read through its getter, so decoding appends members to it and an empty
 * reply leaves it empty.
 */
namespace ZalteNo {
    using ProtoBuf;
    using System;
    using System.Collections.Generic;
    
    
    [Serializable, ProtoContract(Name="QueryGuildMemberListProtoResponse")]
    public class QueryGuildMemberListProtoResponse : IExtensible {
        
        private readonly List<string> _guildMember;
        
        private QueryGuildMemberListProtoResponse.ResponseCode _code;
        
        private IExtension extensionObject;
        
        public QueryGuildMemberListProtoResponse() {
            this._guildMember = new List<string>();
        }
        
        IExtension IExtensible.GetExtensionObject(bool createIfMissing) {
            return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
        }
        
        [ProtoMember(1, IsRequired=true, Name="code", DataFormat=DataFormat.TwosComplement)]
        public QueryGuildMemberListProtoResponse.ResponseCode code {
            get {
                return this._code;
            }
            set {
                this._code = value;
            }
        }
        
        /// <summary>
        /// Each member string is its own tag-2 entry, kept in arrival order. Nothing here sorts the
        /// entries or removes duplicates.
        /// </summary>
        [ProtoMember(2, Name="guildMember", DataFormat=DataFormat.Default)]
        public List<string> guildMember {
            get {
                return this._guildMember;
            }
        }
        
        /// <summary>
        /// Defines 1 and 2 only. An unset code is 0.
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
