/*
 * Describes one user quest as a protobuf-net message with three optional fields, used as the
 * element type of the daily quest list in the daily data reply.
 */
using ProtoBuf;

namespace ZalteNo
{
    /// <summary>
    /// A quest of the user: its id, the extra data it keeps and its status.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = "QuestInfoProto")]
    public class QuestInfoProto : global::ProtoBuf.IExtensible
    {
        private int _questId = default(int);
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = "questId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int questId
        {
            get { return _questId; }
            set { _questId = value; }
        }
        /// <summary>
        /// An empty extra is not written, and a reader that finds no field 2 keeps the string.Empty
        /// initializer, so reading never leaves extra null.
        /// </summary>
        private string _extra = string.Empty;
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = "extra", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string extra
        {
            get { return _extra; }
            set { _extra = value; }
        }
        /// <summary>
        /// Status defaults to ACCEPTED in both the initializer and DefaultValue, so an accepted
        /// quest omits field 3 and the reader restores ACCEPTED. Only COMPLETED travels on the
        /// wire, as key 18 then 02.
        /// </summary>
        private QuestInfoProto.QuestStatus _status = QuestInfoProto.QuestStatus.ACCEPTED;
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = "status", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(QuestInfoProto.QuestStatus.ACCEPTED)]
        public QuestInfoProto.QuestStatus status
        {
            get { return _status; }
            set { _status = value; }
        }

        [global::ProtoBuf.ProtoContract(Name = "QuestStatus")]
        public enum QuestStatus
        {
            [global::ProtoBuf.ProtoEnum(Name = "ACCEPTED", Value = 1)]
            ACCEPTED = 1,

            [global::ProtoBuf.ProtoEnum(Name = "COMPLETED", Value = 2)]
            COMPLETED = 2
        }

        private IExtension extensionObject;
        IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
