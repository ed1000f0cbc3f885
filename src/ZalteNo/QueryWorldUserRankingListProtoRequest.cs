/*
 * Defines the request and reply for paging through the world user ranking over protobuf-net. The
 * request carries userId and an optional rank. The reply returns a code and a list of
 * UserRankingProtoInfo, which deserialization fills by appending. Both classes only hold data, and
 * their tag numbers form the wire contract.
 */
using System.Collections.Generic;
using ProtoBuf;

namespace ZalteNo
{
    /// <summary>
    /// Asks for the world ranking; rank is left out to start from the top.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = "QueryWorldUserRankingListProtoRequest")]
    public class QueryWorldUserRankingListProtoRequest : global::ProtoBuf.IExtensible
    {
        private string _userId;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = "userId", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string userId
        {
            get { return _userId; }
            set { _userId = value; }
        }
        /// <summary>
        /// Because rank carries DefaultValue 0, protobuf-net skips writing it when it is 0, so an
        /// explicit 0 and an unset rank look the same on the wire. A nonzero value such as 50 is
        /// sent as key 10 and then varint 32.
        /// </summary>
        private int _rank = default(int);
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = "rank", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int rank
        {
            get { return _rank; }
            set { _rank = value; }
        }

        private IExtension extensionObject;
        IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// The ranked users, in ranking order.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = "QueryWorldUserRankingListProtoResponse")]
    public class QueryWorldUserRankingListProtoResponse : global::ProtoBuf.IExtensible
    {
        private QueryWorldUserRankingListProtoResponse.ResponseCode _code;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = "code", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public QueryWorldUserRankingListProtoResponse.ResponseCode code
        {
            get { return _code; }
            set { _code = value; }
        }
        /// <summary>
        /// Items keep the order they had on the wire, since each repeated entry is appended as it
        /// is read. The list is never replaced, only added to.
        /// </summary>
        private readonly List<UserRankingProtoInfo> _userRanking = new List<UserRankingProtoInfo>();
        [global::ProtoBuf.ProtoMember(2, Name = "userRanking", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public List<UserRankingProtoInfo> userRanking
        {
            get { return _userRanking; }
        }

        [global::ProtoBuf.ProtoContract(Name = "ResponseCode")]
        public enum ResponseCode
        {
            [global::ProtoBuf.ProtoEnum(Name = "NONE", Value = 1)]
            NONE = 1,

            [global::ProtoBuf.ProtoEnum(Name = "SUCCESS", Value = 2)]
            SUCCESS = 2
        }

        private IExtension extensionObject;
        IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
