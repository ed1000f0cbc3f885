/*
 * Describes the reply to a furniture placement as a protobuf-net message: a required status code,
 * two optional integers and a repeated list of PropInfoProto entries. The serializer matches
 * members by tag numbers 1 to 4 rather than by name, so renumbering a tag breaks reading on the
 * other side. Fields with tags this class does not declare are kept in the extension object.
 */
namespace ZalteNo {
    using ProtoBuf;
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    
    
    [Serializable, ProtoContract(Name="PutFurnitureProtoResponse")]
    public class PutFurnitureProtoResponse : IExtensible {
        
        /// <summary>
        /// The constructor creates this list and the property exposes it only through a getter, so
        /// decoding appends tag-4 entries to this same list and userProp is never null. An empty
        /// list writes nothing.
        /// </summary>
        private readonly List<PropInfoProto> _userProp;
        
        private PutFurnitureProtoResponse.ResponseCode _code;
        
        private int _luxury;
        
        private int _reputation;
        
        private IExtension extensionObject;
        
        public PutFurnitureProtoResponse() {
            this._userProp = new List<PropInfoProto>();
        }
        
        /// <summary>
        /// Hands protobuf-net the holder for unrecognized fields, creating it only when
        /// createIfMissing is true.
        /// </summary>
        IExtension IExtensible.GetExtensionObject(bool createIfMissing) {
            return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
        }
        
        /// <summary>
        /// Required, so it is written even when it holds its default. A new instance holds 0, which
        /// names no ResponseCode member, so the sender sets code first.
        /// </summary>
        [ProtoMember(1, IsRequired=true, Name="code", DataFormat=DataFormat.TwosComplement)]
        public PutFurnitureProtoResponse.ResponseCode code {
            get {
                return this._code;
            }
            set {
                this._code = value;
            }
        }
        
        /// <summary>
        /// A value of 0 equals the declared default, so it is left off the wire, and an absent
        /// field decodes as 0.
        /// </summary>
        [DefaultValue(0)]
        [ProtoMember(2, IsRequired=false, Name="luxury", DataFormat=DataFormat.TwosComplement)]
        public int luxury {
            get {
                return this._luxury;
            }
            set {
                this._luxury = value;
            }
        }
        
        [DefaultValue(0)]
        [ProtoMember(3, IsRequired=false, Name="reputation", DataFormat=DataFormat.TwosComplement)]
        public int reputation {
            get {
                return this._reputation;
            }
            set {
                this._reputation = value;
            }
        }
        
        [ProtoMember(4, Name="userProp", DataFormat=DataFormat.Default)]
        public List<PropInfoProto> userProp {
            get {
                return this._userProp;
            }
        }
        
        [ProtoContract(Name="ResponseCode")]
        public enum ResponseCode {
            
            [ProtoEnum(Name="NONE", Value=1)]
            NONE = 1,
            
            [ProtoEnum(Name="SUCCESS", Value=2)]
            SUCCESS = 2,
            
            [ProtoEnum(Name="UNSUPPORTED_BUILDING_TYPE", Value=3)]
            UNSUPPORTED_BUILDING_TYPE = 3,
            
            [ProtoEnum(Name="UPDATE_USER_INTERIOR_DECORATION_ERROR_SE", Value=4)]
            UPDATE_USER_INTERIOR_DECORATION_ERROR_SE = 4,
            
            [ProtoEnum(Name="UPDATE_USER_REPUTATION_ERROR_SE", Value=5)]
            UPDATE_USER_REPUTATION_ERROR_SE = 5,
            
            [ProtoEnum(Name="QUERY_JUDGE_INFO_ERROR_SE", Value=6)]
            QUERY_JUDGE_INFO_ERROR_SE = 6,
            
            [ProtoEnum(Name="CHECK_DECORATION_ERROR_SE", Value=7)]
            CHECK_DECORATION_ERROR_SE = 7,
            
            [ProtoEnum(Name="USER_PROP_NOT_ENOUGH", Value=8)]
            USER_PROP_NOT_ENOUGH = 8,
        }
    }
}
