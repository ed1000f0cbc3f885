/*
 * A protobuf-net request to add a friend, carrying the sender's user id and the friend's name as
 * two required strings.
 */
using System;
using ProtoBuf;

namespace ZalteNo
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = "AddUserFriendProtoRequest")]
    public class AddUserFriendProtoRequest : global::ProtoBuf.IExtensible
    {
        public AddUserFriendProtoRequest() {}
        
        private string _userId;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = "userId", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string userId
        {
            get { return _userId; }
            set { _userId = value; }
        }
        /// <summary>
        /// The friend is identified by name rather than by user id, and the name is always written
        /// because it is required.
        /// </summary>
        private string _friendName;
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name = "friendName", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string friendName
        {
            get { return _friendName; }
            set { _friendName = value; }
        }
        private IExtension extensionObject;
        IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
