/*
 * Returns the auctions for a collection query as a protobuf-net message: a required code, an
 * optional user id string and a repeated list of AuctionInfoProtoResponse items. The constructor
 * prepares both the list and the string, so neither property starts out null.
 */
namespace ZalteNo {
    using ProtoBuf;
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    
    
    [Serializable, ProtoContract(Name="QueryAuctionCollectionProtoResponse")]
    public class QueryAuctionCollectionProtoResponse : IExtensible {
        
        private readonly List<AuctionInfoProtoResponse> _auctions;
        
        private QueryAuctionCollectionProtoResponse.ResponseCode _code;
        
        private string _userid;
        
        private IExtension extensionObject;
        
        public QueryAuctionCollectionProtoResponse() {
            this._auctions = new List<AuctionInfoProtoResponse>();
            // Starting at string.Empty matches DefaultValue("") on userid, so an unset id is not
            // written, and an absent one reads back as an empty string rather than null.
            this._userid = string.Empty;
        }
        
        IExtension IExtensible.GetExtensionObject(bool createIfMissing) {
            return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
        }
        
        [ProtoMember(1, IsRequired=true, Name="code", DataFormat=DataFormat.TwosComplement)]
        public QueryAuctionCollectionProtoResponse.ResponseCode code {
            get {
                return this._code;
            }
            set {
                this._code = value;
            }
        }
        
        [DefaultValue("")]
        [ProtoMember(2, IsRequired=false, Name="userid", DataFormat=DataFormat.Default)]
        public string userid {
            get {
                return this._userid;
            }
            set {
                this._userid = value;
            }
        }
        
        [ProtoMember(3, Name="auctions", DataFormat=DataFormat.Default)]
        public List<AuctionInfoProtoResponse> auctions {
            get {
                return this._auctions;
            }
        }
        
        /// <summary>
        /// Only NONE (1) and SUCCESS (2) are defined. The default 0 of a new instance is neither,
        /// so code is assigned before sending.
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
