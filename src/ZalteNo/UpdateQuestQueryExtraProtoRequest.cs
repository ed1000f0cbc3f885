/*
 * Two protobuf-net message contracts form a request and reply pair. The request names a user and a
 * quest, and the reply returns a result code plus the quest's progress text. protobuf-net reads
 * and writes each property by its ProtoMember tag, not by its name, so the tag numbers here are
 * the wire contract both sides must share. Both classes keep unrecognized fields in a private
 * extension store, so fields with tags not declared here survive a read-and-write round trip.
 */
using System;
using ProtoBuf;

namespace ZalteNo
{
    /// <summary>
    /// Asks for a quest's progress data.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = "UpdateQuestQueryExtraProtoRequest")]
    public class UpdateQuestQueryExtraProtoRequest : global::ProtoBuf.IExtensible
    {
        public UpdateQuestQueryExtraProtoRequest() {}

        private string _userId;
        /// <summary>
        /// IsRequired makes protobuf-net write this tag on every send, even when the value equals
        /// its default. Every tag in this file is below 16, so each field key costs one byte.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = "userId", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string userId
        {
            get { return _userId; }
            set { _userId = value; }
        }
        private int _questId;
        /// <summary>
        /// TwosComplement sends questId as a plain varint. An id of 300 takes two bytes, but any
        /// negative id takes ten.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name = "questId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int questId
        {
            get { return _questId; }
            set { _questId = value; }
        }

        /// <summary>
        /// Holds fields whose tags this class does not declare. GetExtensionObject creates the
        /// store only when createIfMissing is true, so a message with no unknown fields never
        /// allocates one.
        /// </summary>
        private IExtension extensionObject;
        IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// queryExtra is the quest's progress as JSON text.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = "UpdateQuestQueryExtraProtoResponse")]
    public class UpdateQuestQueryExtraProtoResponse : global::ProtoBuf.IExtensible
    {
        public UpdateQuestQueryExtraProtoResponse() {}

        /// <summary>
        /// ResponseCode has no member for 0, so a new instance holds a code that is neither NONE
        /// nor SUCCESS until one is assigned.
        /// </summary>
        private UpdateQuestQueryExtraProtoResponse.ResponseCode _code;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = "code", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public UpdateQuestQueryExtraProtoResponse.ResponseCode code
        {
            get { return _code; }
            set { _code = value; }
        }
        /// <summary>
        /// The initializer matches DefaultValue(""). protobuf-net skips writing an empty string,
        /// and a reply without tag 2 leaves the field at "". An empty queryExtra and a missing one
        /// therefore read the same.
        /// </summary>
        private string _queryExtra = string.Empty;
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = "queryExtra", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string queryExtra
        {
            get { return _queryExtra; }
            set { _queryExtra = value; }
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
