/*
 * Describes one board post as a protobuf-net message of four optional fields: a numeric id and
 * three strings for sender, reply target and text. A field equal to its default (0 or the empty
 * string) is not written, and a reader puts that default back, so each string property is non-null
 * after construction or decoding unless a caller assigns null.
 */
using ProtoBuf;

namespace ZalteNo
{
    /// <summary>
    /// One post on a message board; replyTo is PlayerInfo.kPlayerIdNone when it answers nobody.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = "MessageBoardItem")]
    public class MessageBoardItem : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// An id of 0 is not written, so it reads back as 0 either way.
        /// </summary>
        private int _id = default(int);
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = "id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int id
        {
            get { return _id; }
            set { _id = value; }
        }
        private string _sender = string.Empty;
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = "sender", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string sender
        {
            get { return _sender; }
            set { _sender = value; }
        }
        /// <summary>
        /// Defaults to "" here, so a reply target equal to the empty string is never sent, and the
        /// reader sees "" in both cases.
        /// </summary>
        private string _replyTo = string.Empty;
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = "replyTo", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string replyTo
        {
            get { return _replyTo; }
            set { _replyTo = value; }
        }
        private string _content = string.Empty;
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name = "content", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string content
        {
            get { return _content; }
            set { _content = value; }
        }

        private IExtension extensionObject;
        IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
