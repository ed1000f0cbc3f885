/*
 * Carries the request for one auction as a protobuf-net contract. userId goes out as field 1 and
 * auctionKey as field 2, and both are flagged required, so even an empty string is written.
 * Unrecognised fields from the wire are kept in extensionObject and written back when the message
 * is serialized again.
 */
using System;
using ProtoBuf;

namespace ZalteNo
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"QueryOneAuctionProtoRequest")]
    public partial class QueryOneAuctionProtoRequest : global::ProtoBuf.IExtensible
    {
        private string _userId;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"userId", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string userId
        {
            get { return _userId; }
            set { _userId = value; }
        }
        private string _auctionKey;
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"auctionKey", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string auctionKey
        {
            get { return _auctionKey; }
            set { _auctionKey = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

}
