/*
 * Request and response for listing the quests that can be accepted. The request carries a user id,
 * a list of block ids and a region index, and the response returns a result code with a list of
 * quest ids. Both are protobuf-net messages whose repeated fields are get-only lists that
 * deserialization fills in place.
 */
using System.Collections.Generic;
using ProtoBuf;

namespace ZalteNo
{
    /// <summary>
    /// Asks which quests can be accepted in the given blocks of a region.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = "FetchAcceptableQuestsProtoRequest")]
    public class FetchAcceptableQuestsProtoRequest : global::ProtoBuf.IExtensible
    {
        private string _userId;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = "userId", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string userId
        {
            get { return _userId; }
            set { _userId = value; }
        }
        /// <summary>
        /// A repeated field despite its singular name. Since no packed format is set, each int is
        /// written one by one under tag 2, and an empty list writes nothing. regionIndex follows it
        /// at tag 3.
        /// </summary>
        private readonly List<int> _blockId = new List<int>();
        [global::ProtoBuf.ProtoMember(2, Name = "blockId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public List<int> blockId
        {
            get { return _blockId; }
        }
        private int _regionIndex;
        [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name = "regionIndex", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int regionIndex
        {
            get { return _regionIndex; }
            set { _regionIndex = value; }
        }

        private IExtension extensionObject;
        IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// The ids of the quests that can be accepted.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = "FetchAcceptableQuestsProtoResponse")]
    public class FetchAcceptableQuestsProtoResponse : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// Starts as 0, which matches neither NONE nor SUCCESS, until it is set or read.
        /// </summary>
        private FetchAcceptableQuestsProtoResponse.ResponseCode _code;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = "code", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public FetchAcceptableQuestsProtoResponse.ResponseCode code
        {
            get { return _code; }
            set { _code = value; }
        }
        /// <summary>
        /// Never null. It holds the ids in the order they were read, and a reply without tag 2
        /// leaves it empty.
        /// </summary>
        private readonly List<int> _questId = new List<int>();
        [global::ProtoBuf.ProtoMember(2, Name = "questId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public List<int> questId
        {
            get { return _questId; }
        }

        [global::ProtoBuf.ProtoContract(Name = "ResponseCode")]
        public enum ResponseCode
        {
            [global::ProtoBuf.ProtoEnum(Name = "NONE", Value = 1)]
            NONE = 1,

            [global::ProtoBuf.ProtoEnum(Name = "SUCCESS", Value = 2)]
            SUCCESS = 2
        }

        /// <summary>
        /// Stores unknown fields so that a message serialized again still carries them.
        /// </summary>
        private IExtension extensionObject;
        IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
