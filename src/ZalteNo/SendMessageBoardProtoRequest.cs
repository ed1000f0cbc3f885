/*
 * Defines the protobuf-net pair for posting on a message board. The request names the author, the
 * board's owner, the post being answered and the text, all as required strings. The response
 * returns a status and the id of the new post. Its refusal codes cover a full board and posting
 * too often.
 */
using System;
using ProtoBuf;

namespace ZalteNo
{
    /// <summary>
    /// Posts on boardOwner's message board; replyTo is PlayerInfo.kPlayerIdNone for a post that
    /// answers nobody.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = "SendMessageBoardProtoRequest")]
    public class SendMessageBoardProtoRequest : global::ProtoBuf.IExtensible
    {
        public SendMessageBoardProtoRequest() {}

        private string _userId;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = "userId", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string userId
        {
            get { return _userId; }
            set { _userId = value; }
        }
        private string _boardOwner;
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name = "boardOwner", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string boardOwner
        {
            get { return _boardOwner; }
            set { _boardOwner = value; }
        }
        private string _replyTo;
        /// <summary>
        /// Because replyTo is required, the no-reply sentinel is always sent explicitly. A reader
        /// should compare against that sentinel rather than test for a missing field.
        /// </summary>
        [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name = "replyTo", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string replyTo
        {
            get { return _replyTo; }
            set { _replyTo = value; }
        }
        private string _content;
        /// <summary>
        /// content is written as length-prefixed UTF-8, so its byte size, not its character count,
        /// sets the message length. For example, "héllo" is five characters but six bytes.
        /// </summary>
        [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name = "content", DataFormat = global::ProtoBuf.DataFormat.Default)]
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
    /// id is the new post's id on the board.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = "SendMessageBoardProtoResponse")]
    public class SendMessageBoardProtoResponse : global::ProtoBuf.IExtensible
    {
        public SendMessageBoardProtoResponse() {}

        private SendMessageBoardProtoResponse.ResponseCode _code;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = "code", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public SendMessageBoardProtoResponse.ResponseCode code
        {
            get { return _code; }
            set { _code = value; }
        }
        /// <summary>
        /// id is optional with a default of 0, so an id of 0 is not written and reads back the same
        /// as a refusal that set no id. Check that code is SUCCESS before using it.
        /// </summary>
        private int _id = default(int);
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = "id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int id
        {
            get { return _id; }
            set { _id = value; }
        }

        [global::ProtoBuf.ProtoContract(Name = "ResponseCode")]
        public enum ResponseCode
        {
            [global::ProtoBuf.ProtoEnum(Name = "NONE", Value = 1)]
            NONE = 1,

            [global::ProtoBuf.ProtoEnum(Name = "SUCCESS", Value = 2)]
            SUCCESS = 2,

            /// <summary>
            /// 3 and 4 are the two refusals: 3 means the board is over its post limit and 4 means
            /// posts are coming too quickly. Neither the limit nor the interval is part of this
            /// contract.
            /// </summary>
            [global::ProtoBuf.ProtoEnum(Name = "BOARD_MESSAGE_EXCEED_MAX_NUM", Value = 3)]
            BOARD_MESSAGE_EXCEED_MAX_NUM = 3,

            [global::ProtoBuf.ProtoEnum(Name = "BOARD_MESSAGE_SENT_TOO_FREQUENT", Value = 4)]
            BOARD_MESSAGE_SENT_TOO_FREQUENT = 4
        }

        private IExtension extensionObject;
        IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
