/*
 * Defines the mail-reading request and its reply as protobuf-net messages. The request names the
 * mail by mailId and carries the accept flag and the content. The reply returns a code, the user's
 * props list and optional money, cube, diamond and heart balances. Only the props list is a
 * collection, filled by appending while reading. The balances are plain optional scalars that fall
 * back to 0.
 */
using System.Collections.Generic;
using ProtoBuf;

namespace ZalteNo
{
    /// <summary>
    /// Reads a mail; accept says whether its request or attachments are taken. The content
    /// is sent back as it came.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = "ReadMailMessageProtoRequest")]
    public class ReadMailMessageProtoRequest : global::ProtoBuf.IExtensible
    {
        private string _userId;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = "userId", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string userId
        {
            get { return _userId; }
            set { _userId = value; }
        }
        /// <summary>
        /// mailId is a required int written under key 10, so a mail id of 7 is sent as 10 07.
        /// </summary>
        private int _mailId;
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name = "mailId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int mailId
        {
            get { return _mailId; }
            set { _mailId = value; }
        }
        /// <summary>
        /// accept is a bool sent as varint 0 or 1 under key 18. Because it is required, false is
        /// also written explicitly, as 18 00.
        /// </summary>
        private bool _accept;
        [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name = "accept", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public bool accept
        {
            get { return _accept; }
            set { _accept = value; }
        }
        /// <summary>
        /// content defaults to empty and is left off the wire when empty, and a reader then keeps
        /// string.Empty.
        /// </summary>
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

    /// <summary>
    /// Inventory and balances after reading; a balance of 0 means it was not sent.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = "ReadMailMessageProtoResponse")]
    public class ReadMailMessageProtoResponse : global::ProtoBuf.IExtensible
    {
        private ReadMailMessageProtoResponse.ResponseCode _code;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = "code", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public ReadMailMessageProtoResponse.ResponseCode code
        {
            get { return _code; }
            set { _code = value; }
        }
        /// <summary>
        /// Props arrive as length-delimited PropInfoProto entries under tag 2, and each is appended
        /// to this list in wire order.
        /// </summary>
        private readonly List<PropInfoProto> _userProp = new List<PropInfoProto>();
        [global::ProtoBuf.ProtoMember(2, Name = "userProp", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public List<PropInfoProto> userProp
        {
            get { return _userProp; }
        }
        /// <summary>
        /// userMoney is a long in varint form, so larger values take more bytes: 300 takes two, and
        /// any negative amount takes ten.
        /// </summary>
        private long _userMoney = default(long);
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = "userMoney", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(long))]
        public long userMoney
        {
            get { return _userMoney; }
            set { _userMoney = value; }
        }
        private int _userCube = default(int);
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name = "userCube", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int userCube
        {
            get { return _userCube; }
            set { _userCube = value; }
        }
        private int _userDiamond = default(int);
        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name = "userDiamond", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int userDiamond
        {
            get { return _userDiamond; }
            set { _userDiamond = value; }
        }
        /// <summary>
        /// The skip-on-zero rule comes from the DefaultValue attribute on each balance. Removing
        /// the attribute would make zero balances appear on the wire.
        /// </summary>
        private int _userHeart = default(int);
        [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name = "userHeart", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int userHeart
        {
            get { return _userHeart; }
            set { _userHeart = value; }
        }

        /// <summary>
        /// The enum values are the numbers sent on the wire: NONE goes out as varint 1 and SUCCESS
        /// as 2, under key 08.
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
        IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
