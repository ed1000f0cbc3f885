/*
 * Returns the part-time jobs of a room as a status code plus a repeated list of nested
 * PartTimeProtoInfo messages. Each entry carries a furnitureClassify int, a partTimeJobDueTime
 * long and an occupier string, all required. The job list is created with the response and can
 * only be read, so decoding adds each entry in wire order. An empty list sends nothing.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;

namespace ZalteNo
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"QueryRoomPartTimeProtoResponse")]
    public partial class QueryRoomPartTimeProtoResponse : global::ProtoBuf.IExtensible
    {
        [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"PartTimeProtoInfo")]
        public partial class PartTimeProtoInfo : global::ProtoBuf.IExtensible
        {
            /// <summary>
            /// PartTimeProtoInfo numbers its fields independently of the outer message, so its tag
            /// 1 does not clash with the response's code at tag 1.
            /// </summary>
            private int _furnitureClassify;
            [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"furnitureClassify", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            public int furnitureClassify
            {
                get { return _furnitureClassify; }
                set { _furnitureClassify = value; }
            }

            /// <summary>
            /// A long written as a varint; nothing in this class fixes its unit or epoch.
            /// </summary>
            private long _partTimeJobDueTime;
            [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name = @"partTimeJobDueTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            public long partTimeJobDueTime
            {
                get { return _partTimeJobDueTime; }
                set { _partTimeJobDueTime = value; }
            }

            /// <summary>
            /// Required, so an empty occupier is still written. A missing field leaves the value
            /// null, while an empty one decodes as "".
            /// </summary>
            private string _occupier;
            [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name = @"occupier", DataFormat = global::ProtoBuf.DataFormat.Default)]
            public string occupier
            {
                get { return _occupier; }
                set { _occupier = value; }
            }

            private global::ProtoBuf.IExtension extensionObject;
            global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
                => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }

        /// <summary>
        /// A nested enum distinct from the other responses' ResponseCode types; 0 names nothing.
        /// </summary>
        [global::ProtoBuf.ProtoContract(Name = @"ResponseCode")]
        public enum ResponseCode
        {
            [global::ProtoBuf.ProtoEnum(Name = @"NONE", Value = 1)]
            NONE = 1,
            [global::ProtoBuf.ProtoEnum(Name = @"SUCCESS", Value = 2)]
            SUCCESS = 2
        }

        private QueryRoomPartTimeProtoResponse.ResponseCode _code;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"code", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public QueryRoomPartTimeProtoResponse.ResponseCode code
        {
            get { return _code; }
            set { _code = value; }
        }

        /// <summary>
        /// Entries are PartTimeProtoInfo messages under tag 2, each written length-delimited.
        /// </summary>
        private readonly global::System.Collections.Generic.List<QueryRoomPartTimeProtoResponse.PartTimeProtoInfo> _job = new global::System.Collections.Generic.List<QueryRoomPartTimeProtoResponse.PartTimeProtoInfo>();
        [global::ProtoBuf.ProtoMember(2, Name = @"job", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<QueryRoomPartTimeProtoResponse.PartTimeProtoInfo> job
        {
            get { return _job; }
        }

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
}
