/*
 * Asks for a collection of auctions as a protobuf-net message: a user id, a query kind, a region
 * index and an optional block id. The first three members are required and always written, while
 * blockId is written only when it is not 0. Tags the class does not declare are kept in the
 * extension object.
 */
namespace ZalteNo {
    using ProtoBuf;
    using System;
    using System.ComponentModel;
    
    
    [Serializable, ProtoContract(Name="QueryAuctionCollectionProtoRequest")]
    public class QueryAuctionCollectionProtoRequest : IExtensible {
        
        private string _userId;
        
        /// <summary>
        /// AuctionQueryType defines 0 as HOT, so a freshly created request already holds a defined
        /// query type.
        /// </summary>
        private QueryAuctionCollectionProtoRequest.AuctionQueryType _queryType;
        
        private int _regionIndex;
        
        private int _blockId;
        
        private IExtension extensionObject;
        
        public QueryAuctionCollectionProtoRequest() {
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
        
        [ProtoMember(2, IsRequired=true, Name="queryType", DataFormat=DataFormat.TwosComplement)]
        public QueryAuctionCollectionProtoRequest.AuctionQueryType queryType {
            get {
                return this._queryType;
            }
            set {
                this._queryType = value;
            }
        }
        
        [ProtoMember(3, IsRequired=true, Name="regionIndex", DataFormat=DataFormat.TwosComplement)]
        public int regionIndex {
            get {
                return this._regionIndex;
            }
            set {
                this._regionIndex = value;
            }
        }
        
        /// <summary>
        /// Optional with default 0, so leaving blockId unset and setting it to 0 produce the same
        /// bytes, and the receiver cannot tell an unset blockId from 0.
        /// </summary>
        [DefaultValue(0)]
        [ProtoMember(4, IsRequired=false, Name="blockId", DataFormat=DataFormat.TwosComplement)]
        public int blockId {
            get {
                return this._blockId;
            }
            set {
                this._blockId = value;
            }
        }
        
        /// <summary>
        /// The wire carries only these numbers, not the names, so renumbering a member changes what
        /// the other side decodes.
        /// </summary>
        [ProtoContract(Name="AuctionQueryType")]
        public enum AuctionQueryType {
            
            [ProtoEnum(Name="HOT", Value=0)]
            HOT = 0,
            
            [ProtoEnum(Name="NEAR", Value=1)]
            NEAR = 1,
            
            [ProtoEnum(Name="USER", Value=2)]
            USER = 2,
            
            [ProtoEnum(Name="ONSALE", Value=3)]
            ONSALE = 3,
            
            [ProtoEnum(Name="CHEAP", Value=4)]
            CHEAP = 4,
            
            [ProtoEnum(Name="USERGUIDE", Value=5)]
            USERGUIDE = 5,
        }
    }
}
