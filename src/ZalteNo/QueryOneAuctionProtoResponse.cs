/*
 * Describes the reply to a single-auction query. It holds a status code at field 1, the user id at
 * field 2, and the auction details at field 3 as a nested AuctionInfoProtoResponse message.
 */
using System;
using ProtoBuf;

namespace ZalteNo
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"QueryOneAuctionProtoResponse")]
    public partial class QueryOneAuctionProtoResponse : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// Values start at 1, so a newly constructed response holds code 0, which matches no
        /// member; assign code explicitly before serializing.
        /// </summary>
        [global::ProtoBuf.ProtoContract(Name = @"ResponseCode")]
        public enum ResponseCode
        {
            [ProtoBuf.ProtoEnum(Name = @"NONE", Value = 1)]
            NONE = 1,
            [ProtoBuf.ProtoEnum(Name=@"SUCCESS", Value=2)]
            SUCCESS = 2
        }
        private QueryOneAuctionProtoResponse.ResponseCode _code;
        /// <summary>
        /// Written as a plain varint: SUCCESS goes out as the key byte 0x08 (field 1, varint)
        /// followed by 0x02.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"code", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public QueryOneAuctionProtoResponse.ResponseCode code
        {
            get { return _code; }
            set { _code = value; }
        }
        private string _userId;
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"userId", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string userId
        {
            get { return _userId; }
            set { _userId = value; }
        }
        /// <summary>
        /// Starts null; when set, the nested message is encoded length-delimited under tag 3 with
        /// its own independent field numbering.
        /// </summary>
        private AuctionInfoProtoResponse _auction = null;
        [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"auction", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public AuctionInfoProtoResponse auction
        {
            get { return _auction; }
            set { _auction = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

}
