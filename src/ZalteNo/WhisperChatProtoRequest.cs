/*
 * Holds a private chat message from one user to another: the sender's id and name, the receiver,
 * the text content and an optional byte array, mapped to protocol buffers through protobuf-net
 * attributes. The four strings are required tags 1 to 4, and the buffer at tag 5 is optional.
 */
#pragma warning disable CS1591, CS0612, CS3021, IDE1006
namespace ZalteNo
{

    [global::ProtoBuf.ProtoContract(Name=@"WhisperChatProtoRequest")]
    [global::System.Serializable]
    public class WhisperChatProtoRequest : global::ProtoBuf.IExtensible
    {
        public WhisperChatProtoRequest() {}
        
        private string _sender;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"sender", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string sender
        {
            get { return _sender; }
            set { _sender = value; }
        }
        private string _senderName;
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"senderName", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string senderName
        {
            get { return _senderName; }
            set { _senderName = value; }
        }
        private string _receiver;
        [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"receiver", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string receiver
        {
            get { return _receiver; }
            set { _receiver = value; }
        }
        private string _content;
        [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name=@"content", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string content
        {
            get { return _content; }
            set { _content = value; }
        }
        private byte[] _paramBuffer;
        /// <summary>
        /// Optional, with a null default: when paramBuffer is null, nothing is written for tag 5,
        /// and reading a message without tag 5 leaves it null. Readers must therefore check for
        /// null before using it. The bytes are carried as they are; this class does not interpret
        /// them.
        /// </summary>
        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"paramBuffer", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(default(byte[]))]
        public byte[] paramBuffer
        {
            get { return _paramBuffer; }
            set { _paramBuffer = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

}

#pragma warning restore CS1591, CS0612, CS3021, IDE1006
