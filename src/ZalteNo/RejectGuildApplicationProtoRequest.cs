/*
 * Defines the protobuf-net request that turns down one guild application. It names the acting
 * user, the guild and the applicant, all by string ids.
 */
using System;
using ProtoBuf;

namespace ZalteNo
{
    /// <summary>
    /// Turns down targetUserId's application to the guild; the client reads the reply as an
    /// ApproveGuildApplicationProtoResponse.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = "RejectGuildApplicationProtoRequest")]
    public class RejectGuildApplicationProtoRequest : global::ProtoBuf.IExtensible
    {
        public RejectGuildApplicationProtoRequest() {}

        private string _userId;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = "userId", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string userId
        {
            get { return _userId; }
            set { _userId = value; }
        }
        /// <summary>
        /// guild is a string id under tag 2, not a number. All three fields are required and are
        /// written in tag order 1, 2, 3.
        /// </summary>
        private string _guild;
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name = "guild", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string guild
        {
            get { return _guild; }
            set { _guild = value; }
        }
        /// <summary>
        /// targetUserId is the applicant, separate from userId, the user making the request;
        /// swapping the two would reject the wrong person.
        /// </summary>
        private string _targetUserId;
        [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name = "targetUserId", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string targetUserId
        {
            get { return _targetUserId; }
            set { _targetUserId = value; }
        }

        private IExtension extensionObject;
        IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
