/*
 * Asks for one other user's profile, carried as a single required user id at field 1, where the
 * list request carries several ids.
 */
using System;
using ProtoBuf;

namespace ZalteNo
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"QueryOtherUserProfileRequest")]
    public partial class QueryOtherUserProfileRequest : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// Required, so even an empty string id is written.
        /// </summary>
        private string _userid;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"userid", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string userid
        {
            get { return _userid; }
            set { _userid = value; }
        }

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
}
