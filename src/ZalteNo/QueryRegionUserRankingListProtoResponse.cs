/*
 * Returns a region ranking: a status code and a repeated list of UserRankingProtoInfo entries at
 * field 2. The list is allocated with the instance and has no setter. It is therefore never null,
 * it is filled with Add, and its order is the order sent on the wire.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;

namespace ZalteNo
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"QueryRegionUserRankingListProtoResponse")]
    public partial class QueryRegionUserRankingListProtoResponse : global::ProtoBuf.IExtensible
    {
        [global::ProtoBuf.ProtoContract(Name = @"ResponseCode")]
        public enum ResponseCode
        {
            [global::ProtoBuf.ProtoEnum(Name = @"NONE", Value = 1)]
            NONE = 1,
            [global::ProtoBuf.ProtoEnum(Name = @"SUCCESS", Value = 2)]
            SUCCESS = 2,
            /// <summary>
            /// WRONG_REGION_NAME (3) is the only code besides NONE and SUCCESS; 0 remains unnamed,
            /// so code needs an explicit value.
            /// </summary>
            [global::ProtoBuf.ProtoEnum(Name = @"WRONG_REGION_NAME", Value = 3)]
            WRONG_REGION_NAME = 3
        }

        private QueryRegionUserRankingListProtoResponse.ResponseCode _code;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"code", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public QueryRegionUserRankingListProtoResponse.ResponseCode code
        {
            get { return _code; }
            set { _code = value; }
        }

        /// <summary>
        /// An empty ranking encodes no field-2 entries at all.
        /// </summary>
        private readonly global::System.Collections.Generic.List<UserRankingProtoInfo> _userRanking = new global::System.Collections.Generic.List<UserRankingProtoInfo>();
        [global::ProtoBuf.ProtoMember(2, Name = @"userRanking", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<UserRankingProtoInfo> userRanking
        {
            get { return _userRanking; }
        }

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
}
