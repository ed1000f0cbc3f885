/*
 * A protobuf-net message pair for accepting a quest. The request carries the user id, the quest's
 * NPC id, the quest id and an optional extra string; the response returns a result code and an
 * optional extra string.
 */
using System;
using ProtoBuf;

namespace ZalteNo
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = "AcceptQuestProtoRequest")]
    public class AcceptQuestProtoRequest : global::ProtoBuf.IExtensible
    {
        public AcceptQuestProtoRequest() {}

        private string _userId;
        /// <summary>
        /// Fields 1 to 3 are required, so they are written even when they hold defaults. The
        /// numbers are wire tags, so renaming a property is harmless but renumbering breaks the
        /// peer.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = "userId", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string userId
        {
            get { return _userId; }
            set { _userId = value; }
        }
        private int _npcId;
        /// <summary>
        /// TwosComplement is plain varint encoding, so a negative id costs ten bytes on the wire.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name = "npcId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int npcId
        {
            get { return _npcId; }
            set { _npcId = value; }
        }
        private int _questId;
        [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name = "questId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int questId
        {
            get { return _questId; }
            set { _questId = value; }
        }
        /// <summary>
        /// Starts as string.Empty to match its declared default, so an unset extra is left out of
        /// the message.
        /// </summary>
        private string _extra = string.Empty;
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name = "extra", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string extra
        {
            get { return _extra; }
            set { _extra = value; }
        }
        /// <summary>
        /// Holds fields this contract does not define; Extensible creates it on demand, so such
        /// fields survive a read and rewrite.
        /// </summary>
        private IExtension extensionObject;

        IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = "AcceptQuestProtoResponse")]
    public class AcceptQuestProtoResponse : global::ProtoBuf.IExtensible
    {
        private AcceptQuestProtoResponse.ResponseCode _code;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = "code", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public AcceptQuestProtoResponse.ResponseCode code
        {
            get { return _code; }
            set { _code = value; }
        }
        private string _extra = string.Empty;
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = "extra", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string extra
        {
            get { return _extra; }
            set { _extra = value; }
        }

        /// <summary>
        /// NONE and SUCCESS are the only codes this response defines.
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
