/*
 * Carries one mail as a protobuf-net message: scalar fields for id, parties, type and text, a
 * repeated list of attached props, two doubles for a location and three fields for a boss ranking.
 * Every scalar is optional with a DefaultValue, so protobuf-net writes only the fields that differ
 * from zero or the empty string, and a reader fills the rest with those same defaults. The two
 * lists are created once and exposed only through getters, and deserialization adds items into
 * them instead of replacing them.
 */
using System.Collections.Generic;
using ProtoBuf;

namespace ZalteNo
{
    /// <summary>
    /// One mail. type is the number of Mail.kType; lo and la carry a shared location, and the
    /// last three fields the ranking of a world boss fight.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = "MailMessageProto")]
    public class MailMessageProto : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// 0 is both the default and an unsent id, so a mail with mailId 0 travels without tag 1
        /// and cannot be told apart from one that is missing its id.
        /// </summary>
        private int _mailId = default(int);
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = "mailId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int mailId
        {
            get { return _mailId; }
            set { _mailId = value; }
        }
        private string _sender = string.Empty;
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = "sender", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string sender
        {
            get { return _sender; }
            set { _sender = value; }
        }
        private string _receiver = string.Empty;
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = "receiver", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string receiver
        {
            get { return _receiver; }
            set { _receiver = value; }
        }
        private int _type = default(int);
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name = "type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int type
        {
            get { return _type; }
            set { _type = value; }
        }
        private string _content = string.Empty;
        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name = "content", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string content
        {
            get { return _content; }
            set { _content = value; }
        }
        /// <summary>
        /// Readonly, so the list is never null. Tag 6 repeats once per attachment, each written as
        /// a nested PropInfoProto, and the order on the wire is the list order.
        /// </summary>
        private readonly List<PropInfoProto> _attachments = new List<PropInfoProto>();
        [global::ProtoBuf.ProtoMember(6, Name = "attachments", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public List<PropInfoProto> attachments
        {
            get { return _attachments; }
        }
        /// <summary>
        /// Each of lo and la is dropped when it is exactly 0, so a coordinate at 0 reads back the
        /// same as one that was never sent.
        /// </summary>
        private double _lo = default(double);
        [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name = "lo", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(double))]
        public double lo
        {
            get { return _lo; }
            set { _lo = value; }
        }
        private double _la = default(double);
        [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name = "la", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(double))]
        public double la
        {
            get { return _la; }
            set { _la = value; }
        }
        /// <summary>
        /// Repeated strings at tag 9, kept in list order; since they are read into this existing
        /// list, decoding into an instance that already holds names appends to them.
        /// </summary>
        private readonly List<string> _worldBossRank = new List<string>();
        [global::ProtoBuf.ProtoMember(9, Name = "worldBossRank", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public List<string> worldBossRank
        {
            get { return _worldBossRank; }
        }
        /// <summary>
        /// Optional int at tag 10; a rank of 0 is left off the wire and reads back as 0.
        /// </summary>
        private int _myBossRank = default(int);
        [global::ProtoBuf.ProtoMember(10, IsRequired = false, Name = "myBossRank", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int myBossRank
        {
            get { return _myBossRank; }
            set { _myBossRank = value; }
        }
        private int _bossRank = default(int);
        [global::ProtoBuf.ProtoMember(11, IsRequired = false, Name = "bossRank", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int bossRank
        {
            get { return _bossRank; }
            set { _bossRank = value; }
        }

        private IExtension extensionObject;
        IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
