/*
 * Defines the friend-removal request and its code-only reply as protobuf-net messages. The request
 * names the user and the friend by string ids. The reply is the only one in this set with a third
 * outcome, THIS_FRIEND_NOT_EXIST.
 */
using System;
using ProtoBuf;

namespace ZalteNo
{
    /// <summary>
    /// Removes friendId from the user's friends.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = "RemoveUserFriendProtoRequest")]
    public class RemoveUserFriendProtoRequest : global::ProtoBuf.IExtensible
    {
        public RemoveUserFriendProtoRequest() {}

        private string _userId;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = "userId", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string userId
        {
            get { return _userId; }
            set { _userId = value; }
        }
        /// <summary>
        /// friendId is required and is written under key 12 with its UTF-8 bytes, just as userId is
        /// written under key 0A.
        /// </summary>
        private string _friendId;
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name = "friendId", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string friendId
        {
            get { return _friendId; }
            set { _friendId = value; }
        }

        private IExtension extensionObject;
        IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Carries only the outcome.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = "RemoveUserFriendProtoResponse")]
    public class RemoveUserFriendProtoResponse : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// This explicit parameterless constructor is what protobuf-net calls to create the reply
        /// while reading.
        /// </summary>
        public RemoveUserFriendProtoResponse() {}

        private RemoveUserFriendProtoResponse.ResponseCode _code;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = "code", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public RemoveUserFriendProtoResponse.ResponseCode code
        {
            get { return _code; }
            set { _code = value; }
        }

        /// <summary>
        /// Callers have to check three outcomes: NONE (1), SUCCESS (2) and THIS_FRIEND_NOT_EXIST
        /// (3), each sent as a varint after key 08. A reply of 08 03 means the friend was not
        /// found.
        /// </summary>
        [global::ProtoBuf.ProtoContract(Name = "ResponseCode")]
        public enum ResponseCode
        {
            [global::ProtoBuf.ProtoEnum(Name = "NONE", Value = 1)]
            NONE = 1,

            [global::ProtoBuf.ProtoEnum(Name = "SUCCESS", Value = 2)]
            SUCCESS = 2,

            [global::ProtoBuf.ProtoEnum(Name = "THIS_FRIEND_NOT_EXIST", Value = 3)]
            THIS_FRIEND_NOT_EXIST = 3
        }

        /// <summary>
        /// Unknown fields read from the peer are stored here and written back when the reply is
        /// serialized again.
        /// </summary>
        private IExtension extensionObject;
        IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
