/*
 * Requests a ranking list as a protobuf-net message: a required user id and region index, and an
 * optional rank that is written only when it differs from 0.
 */
namespace ZalteNo {
    using ProtoBuf;
    using System;
    using System.ComponentModel;
    
    
    [Serializable, ProtoContract(Name="QueryGuildCaptainRankingListProtoRequest")]
    public class QueryGuildCaptainRankingListProtoRequest : IExtensible {
        
        private string _userId;
        
        /// <summary>
        /// Required, so a region index of 0 is still written, unlike rank below.
        /// </summary>
        private int _regionIndex;
        
        private int _rank;
        
        private IExtension extensionObject;
        
        public QueryGuildCaptainRankingListProtoRequest() {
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
        
        [ProtoMember(2, IsRequired=true, Name="regionIndex", DataFormat=DataFormat.TwosComplement)]
        public int regionIndex {
            get {
                return this._regionIndex;
            }
            set {
                this._regionIndex = value;
            }
        }
        
        /// <summary>
        /// An unset rank and a rank of 0 produce identical bytes, so the receiver sees 0 in both
        /// cases. This class sets no range for rank.
        /// </summary>
        [DefaultValue(0)]
        [ProtoMember(3, IsRequired=false, Name="rank", DataFormat=DataFormat.TwosComplement)]
        public int rank {
            get {
                return this._rank;
            }
            set {
                this._rank = value;
            }
        }
    }
}
