/*
 * Pairs a request that carries only the user id with a response listing shop commodities. The
 * response nests CommodityProto, whose three required ints are always written and whose prop list
 * holds the props an entry gives. Each class, nested or not, keeps its own extension object, and
 * all of them are protobuf-net messages keyed by fixed tags.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;

namespace ZalteNo
{
    /// <summary>
    /// Asks for the shop's commodity list; the reply is read as FetchCommodityPropListV2ProtoResponse.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = "FetchCommodityPropListV3ProtoRequest")]
    public class FetchCommodityPropListV3ProtoRequest : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// The request's only field. It is required, so it is written on every send.
        /// </summary>
        private string _userId;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = "userId", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string userId
        {
            get { return _userId; }
            set { _userId = value; }
        }
        private IExtension extensionObject;
        IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// The shop's commodities: each with its id, the prop it is paid with (5 = hearts, else
    /// diamonds), its price and the props it gives.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = "FetchCommodityPropListV2ProtoResponse")]
    public class FetchCommodityPropListV2ProtoResponse : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// Starts at 0, which is neither NONE nor SUCCESS, until it is set or read from the wire.
        /// </summary>
        private FetchCommodityPropListV2ProtoResponse.ResponseCode _code;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = "code", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public FetchCommodityPropListV2ProtoResponse.ResponseCode code
        {
            get { return _code; }
            set { _code = value; }
        }
        /// <summary>
        /// This list and the nested CommodityProto.commodity share a name: this one holds the
        /// entries, while the nested one is an int inside each entry. The list is readonly and
        /// never null.
        /// </summary>
        private readonly List<CommodityProto> _commodity = new List<CommodityProto>();
        [global::ProtoBuf.ProtoMember(2, Name = "commodity", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public List<CommodityProto> commodity
        {
            get { return _commodity; }
        }

        [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = "CommodityProto")]
        public class CommodityProto : global::ProtoBuf.IExtensible
        {
            /// <summary>
            /// commodity, propId and price are required ints, so all three are written even when 0,
            /// and an entry with price 0 still carries its price on the wire.
            /// </summary>
            private int _commodity;
            [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = "commodity", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            public int commodity
            {
                get { return _commodity; }
                set { _commodity = value; }
            }
            private int _propId;
            [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name = "propId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            public int propId
            {
                get { return _propId; }
                set { _propId = value; }
            }
            private int _price;
            [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name = "price", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            public int price
            {
                get { return _price; }
                set { _price = value; }
            }
            /// <summary>
            /// Filled in place while reading, and empty when the entry has no tag 4 values.
            /// </summary>
            private readonly List<PropInfoProto> _prop = new List<PropInfoProto>();
            [global::ProtoBuf.ProtoMember(4, Name = "prop", DataFormat = global::ProtoBuf.DataFormat.Default)]
            public List<PropInfoProto> prop
            {
                get { return _prop; }
            }
            /// <summary>
            /// Each nested entry keeps its own unknown fields, apart from the outer message's
            /// extension object.
            /// </summary>
            private IExtension extensionObject;
            IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
        }

        /// <summary>
        /// Only NONE and SUCCESS are defined. Their numbers are the values sent on the wire.
        /// </summary>
        [global::ProtoBuf.ProtoContract(Name = "ResponseCode")]
        public enum ResponseCode
        {
            [global::ProtoBuf.ProtoEnum(Name = "NONE", Value = 1)]
            NONE = 1,
            [global::ProtoBuf.ProtoEnum(Name = "SUCCESS", Value = 2)]
            SUCCESS = 2
        }

        private IExtension extensionObject;
        IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
