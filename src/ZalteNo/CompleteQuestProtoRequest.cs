/*
 * Request message for completing a quest. It names the user, region, quest and character, plus an
 * optional free-form extra string, and protobuf-net serializes it under fixed tag numbers.
 */
using ProtoBuf;

namespace ZalteNo
{
    /// <summary>
    /// Completes a quest at a character; the reply is CompleteQuestProtoResponse.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = "CompleteQuestProtoRequest")]
    public class CompleteQuestProtoRequest : global::ProtoBuf.IExtensible
    {
        private string _userId;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = "userId", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string userId
        {
            get { return _userId; }
            set { _userId = value; }
        }
        /// <summary>
        /// regionIndex, questId and npcId are all required, so each is written even when 0, and a
        /// zero id still reaches the peer.
        /// </summary>
        private int _regionIndex;
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name = "regionIndex", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int regionIndex
        {
            get { return _regionIndex; }
            set { _regionIndex = value; }
        }
        private int _questId;
        [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name = "questId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int questId
        {
            get { return _questId; }
            set { _questId = value; }
        }
        private int _npcId;
        [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name = "npcId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int npcId
        {
            get { return _npcId; }
            set { _npcId = value; }
        }
        /// <summary>
        /// Optional and empty by default. An empty extra is not written, and a message without tag
        /// 5 reads back as an empty string, never null.
        /// </summary>
        private string _extra = string.Empty;
        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name = "extra", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string extra
        {
            get { return _extra; }
            set { _extra = value; }
        }

        /// <summary>
        /// Keeps unknown fields from a message that has been read, so they survive when it is
        /// serialized again.
        /// </summary>
        private IExtension extensionObject;
        IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
