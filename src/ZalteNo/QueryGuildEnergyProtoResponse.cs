/*
 * Returns a status code plus three optional integers, id, energy and energyMax, as a protobuf-net
 * message. Only code is always written; each integer is omitted when it equals 0 and reads back as
 * 0 when absent.
 */
namespace ZalteNo {
    using ProtoBuf;
    using System;
    using System.ComponentModel;
    
    
    [Serializable, ProtoContract(Name="QueryGuildEnergyProtoResponse")]
    public class QueryGuildEnergyProtoResponse : IExtensible {
        
        private QueryGuildEnergyProtoResponse.ResponseCode _code;
        
        private int _id;
        
        private int _energy;
        
        private int _energyMax;
        
        private IExtension extensionObject;
        
        public QueryGuildEnergyProtoResponse() {
        }
        
        IExtension IExtensible.GetExtensionObject(bool createIfMissing) {
            return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
        }
        
        [ProtoMember(1, IsRequired=true, Name="code", DataFormat=DataFormat.TwosComplement)]
        public QueryGuildEnergyProtoResponse.ResponseCode code {
            get {
                return this._code;
            }
            set {
                this._code = value;
            }
        }
        
        /// <summary>
        /// Every optional field here defaults to 0, so a reply that sends only code decodes with
        /// id, energy and energyMax all 0.
        /// </summary>
        [DefaultValue(0)]
        [ProtoMember(2, IsRequired=false, Name="id", DataFormat=DataFormat.TwosComplement)]
        public int id {
            get {
                return this._id;
            }
            set {
                this._id = value;
            }
        }
        
        [DefaultValue(0)]
        [ProtoMember(3, IsRequired=false, Name="energy", DataFormat=DataFormat.TwosComplement)]
        public int energy {
            get {
                return this._energy;
            }
            set {
                this._energy = value;
            }
        }
        
        /// <summary>
        /// Carried independently of energy. Nothing in this class keeps energy at or below
        /// energyMax, so a reply with energy 120 and energyMax 100 decodes unchanged.
        /// </summary>
        [DefaultValue(0)]
        [ProtoMember(4, IsRequired=false, Name="energyMax", DataFormat=DataFormat.TwosComplement)]
        public int energyMax {
            get {
                return this._energyMax;
            }
            set {
                this._energyMax = value;
            }
        }
        
        /// <summary>
        /// 1 and 2 are the only defined codes. A new instance holds 0 until code is set.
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
