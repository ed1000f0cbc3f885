/*
 * Describes a guild lookup as a protobuf-net message: a required user id and option, then five
 * optional members, a guild id string and four integers for region, block and a brick X and Z
 * position. The optional members are written only when they differ from their defaults. Nothing in
 * the class ties them to the chosen option, so any combination can be sent. Tags follow property
 * order, 1 to 7, not the order in which the fields are declared.
 */
namespace ZalteNo {
    using ProtoBuf;
    using System;
    using System.ComponentModel;
    
    
    [Serializable, ProtoContract(Name="QueryGuildProtoRequest")]
    public class QueryGuildProtoRequest : IExtensible {
        
        private string _userId;
        
        private QueryGuildProtoRequest.QueryGuildOption _option;
        
        private int _regionIndex;
        
        private int _blockId;
        
        private int _brickX;
        
        private int _brickZ;
        
        private IExtension extensionObject;
        
        /// <summary>
        /// Initialized to string.Empty to match DefaultValue("") on guildId, so an unset id is
        /// skipped on the wire and reads back as empty rather than null.
        /// </summary>
        private string _guildId = string.Empty;
        
        public QueryGuildProtoRequest() {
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
        
        [ProtoMember(2, IsRequired=true, Name="option", DataFormat=DataFormat.TwosComplement)]
        public QueryGuildProtoRequest.QueryGuildOption option {
            get {
                return this._option;
            }
            set {
                this._option = value;
            }
        }
        
        [DefaultValue("")]
        [ProtoMember(3, IsRequired=false, Name="guildId", DataFormat=DataFormat.Default)]
        public string guildId {
            get {
                return this._guildId;
            }
            set {
                this._guildId = value;
            }
        }
        
        [DefaultValue(0)]
        [ProtoMember(4, IsRequired=false, Name="regionIndex", DataFormat=DataFormat.TwosComplement)]
        public int regionIndex {
            get {
                return this._regionIndex;
            }
            set {
                this._regionIndex = value;
            }
        }
        
        [DefaultValue(0)]
        [ProtoMember(5, IsRequired=false, Name="blockId", DataFormat=DataFormat.TwosComplement)]
        public int blockId {
            get {
                return this._blockId;
            }
            set {
                this._blockId = value;
            }
        }
        
        /// <summary>
        /// The brick coordinates default to 0 like region and block, so a position with brickX 0 or
        /// brickZ 0 is sent as an absent field and decodes back to 0.
        /// </summary>
        [DefaultValue(0)]
        [ProtoMember(6, IsRequired=false, Name="brickX", DataFormat=DataFormat.TwosComplement)]
        public int brickX {
            get {
                return this._brickX;
            }
            set {
                this._brickX = value;
            }
        }
        
        [DefaultValue(0)]
        [ProtoMember(7, IsRequired=false, Name="brickZ", DataFormat=DataFormat.TwosComplement)]
        public int brickZ {
            get {
                return this._brickZ;
            }
            set {
                this._brickZ = value;
            }
        }
        
        /// <summary>
        /// GUILD_ID is 1 and UNIQUE_POS is 2. With no member at 0, a new request's option is
        /// undefined until set.
        /// </summary>
        [ProtoContract(Name="QueryGuildOption")]
        public enum QueryGuildOption {
            
            [ProtoEnum(Name="GUILD_ID", Value=1)]
            GUILD_ID = 1,
            
            [ProtoEnum(Name="UNIQUE_POS", Value=2)]
            UNIQUE_POS = 2,
        }
    }
}
