/*
 * Returns the user ids found by a block query: a status code plus a repeated string field of ids.
 * The list is created with the object and exposed only through a getter, so it is never null and
 * protobuf-net fills it by adding each decoded id.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;

namespace ZalteNo
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"QueryOtherUserListInOneBlockResponse")]
    public partial class QueryOtherUserListInOneBlockResponse : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// Only NONE and SUCCESS exist; the code 0 of a fresh instance matches neither.
        /// </summary>
        [global::ProtoBuf.ProtoContract(Name = @"ResponseCode")]
        public enum ResponseCode
        {
            [global::ProtoBuf.ProtoEnum(Name = @"NONE", Value = 1)]
            NONE = 1,
            [global::ProtoBuf.ProtoEnum(Name = @"SUCCESS", Value = 2)]
            SUCCESS = 2
        }
        private QueryOtherUserListInOneBlockResponse.ResponseCode _code;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"code", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public QueryOtherUserListInOneBlockResponse.ResponseCode code
        {
            get { return _code; }
            set { _code = value; }
        }

        /// <summary>
        /// Each id is a separate field-2 entry. An empty list writes nothing, so no ids and an
        /// absent field decode the same. Decoding into an existing instance appends to what the
        /// list already holds.
        /// </summary>
        private readonly global::System.Collections.Generic.List<string> _useridlist = new global::System.Collections.Generic.List<string>();
        [global::ProtoBuf.ProtoMember(2, Name = @"useridlist", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<string> useridlist
        {
            get { return _useridlist; }
        }

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
}
