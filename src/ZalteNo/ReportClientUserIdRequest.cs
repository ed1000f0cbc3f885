/*
 * Defines the single-field protobuf-net message that binds the current connection to one user id.
 */
using System;
using ProtoBuf;

namespace ZalteNo
{
    /// <summary>
    /// Binds the socket to a user; the reply's body is not read.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = "ReportClientUserIdRequest")]
    public class ReportClientUserIdRequest : global::ProtoBuf.IExtensible
    {
        public ReportClientUserIdRequest() {}

        private string _userId;
        /// <summary>
        /// userId is required, so it is always written, and it is the only value the receiver gets
        /// from this message.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = "userId", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string userId
        {
            get { return _userId; }
            set { _userId = value; }
        }

        /// <summary>
        /// Unknown fields from a newer schema are kept here and written back on re-serialization.
        /// </summary>
        private IExtension extensionObject;
        IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
