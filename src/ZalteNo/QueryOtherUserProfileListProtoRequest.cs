/*
 * Requests profiles for several users at once, sending each id in the pre-built userId list as its
 * own field-1 entry. The list has no setter, so callers add to it, and an empty list encodes to an
 * empty message.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;

namespace ZalteNo
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"QueryOtherUserProfileListProtoRequest")]
    public partial class QueryOtherUserProfileListProtoRequest : global::ProtoBuf.IExtensible
    {
        private readonly global::System.Collections.Generic.List<string> _userId = new global::System.Collections.Generic.List<string>();
        [global::ProtoBuf.ProtoMember(1, Name = @"userId", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<string> userId
        {
            get { return _userId; }
        }

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
}
