/*
 * Returns a status code and a repeated list of applicant strings as a protobuf-net message. The
 * list is created in the constructor and exposed read-only, so readers get an empty list rather
 * than null when no applicants were sent.
 */
namespace ZalteNo {
    using ProtoBuf;
    using System;
    using System.Collections.Generic;
    
    
    [Serializable, ProtoContract(Name="QueryGuildApplicationListProtoResponse")]
    public class QueryGuildApplicationListProtoResponse : IExtensible {
        
        /// <summary>
        /// Each string is written as its own tag-2 entry. Duplicates are kept as separate entries,
        /// in the order they arrive.
        /// </summary>
        private readonly List<string> _applicants;
        
        private QueryGuildApplicationListProtoResponse.ResponseCode _code;
        
        private IExtension extensionObject;
        
        public QueryGuildApplicationListProtoResponse() {
            this._applicants = new List<string>();
        }
        
        IExtension IExtensible.GetExtensionObject(bool createIfMissing) {
            return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
        }
        
        [ProtoMember(1, IsRequired=true, Name="code", DataFormat=DataFormat.TwosComplement)]
        public QueryGuildApplicationListProtoResponse.ResponseCode code {
            get {
                return this._code;
            }
            set {
                this._code = value;
            }
        }
        
        [ProtoMember(2, Name="applicants", DataFormat=DataFormat.Default)]
        public List<string> applicants {
            get {
                return this._applicants;
            }
        }
        
        /// <summary>
        /// Wire values 1 and 2 only. The default 0 of a new instance matches neither.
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
