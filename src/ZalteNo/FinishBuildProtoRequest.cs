/*
 * Request and response for completing a building. The request names the user, the building's
 * position by block, brick coordinates and region, its type and level, and whether to finish at
 * once. Every request field is required, so all eight are written on each send. The response
 * returns a result code and, optionally, reputation and diamond counts. Both are protobuf-net
 * messages with fixed tags and an extension object for unknown fields.
 */
using ProtoBuf;

namespace ZalteNo
{
    /// <summary>
    /// Finishes a building; quickBuild pays to finish before the due time. brickY carries
    /// the position's brickZ.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = "FinishBuildProtoRequest")]
    public class FinishBuildProtoRequest : global::ProtoBuf.IExtensible
    {
        private string _userId;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = "userId", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string userId
        {
            get { return _userId; }
            set { _userId = value; }
        }
        private int _blockId;
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name = "blockId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int blockId
        {
            get { return _blockId; }
            set { _blockId = value; }
        }
        private int _brickX;
        [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name = "brickX", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int brickX
        {
            get { return _brickX; }
            set { _brickX = value; }
        }
        /// <summary>
        /// In binary protobuf this field is identified only by tag 4, so its name can differ from
        /// the brickZ used elsewhere without changing the encoding.
        /// </summary>
        private int _brickY;
        [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name = "brickY", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int brickY
        {
            get { return _brickY; }
            set { _brickY = value; }
        }
        private int _regionIndex;
        [global::ProtoBuf.ProtoMember(5, IsRequired = true, Name = "regionIndex", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int regionIndex
        {
            get { return _regionIndex; }
            set { _regionIndex = value; }
        }
        /// <summary>
        /// type and level are required ints, written even when 0.
        /// </summary>
        private int _type;
        [global::ProtoBuf.ProtoMember(6, IsRequired = true, Name = "type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int type
        {
            get { return _type; }
            set { _type = value; }
        }
        private int _level;
        [global::ProtoBuf.ProtoMember(7, IsRequired = true, Name = "level", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int level
        {
            get { return _level; }
            set { _level = value; }
        }
        /// <summary>
        /// A required bool, so false is still written, unlike the optional bools in other messages.
        /// The peer always receives an explicit value.
        /// </summary>
        private bool _quickBuild;
        [global::ProtoBuf.ProtoMember(8, IsRequired = true, Name = "quickBuild", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public bool quickBuild
        {
            get { return _quickBuild; }
            set { _quickBuild = value; }
        }

        private IExtension extensionObject;
        IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Reply to a finished building: the new reputation and the diamonds left.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = "FinishBuildProtoResponse")]
    public class FinishBuildProtoResponse : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// Starts at 0 until it is set. Besides NONE and SUCCESS, CURRENT_TIME_BEFORE_BUILD_DUETIME
        /// is the only other named value a reader can receive.
        /// </summary>
        private FinishBuildProtoResponse.ResponseCode _code;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = "code", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public FinishBuildProtoResponse.ResponseCode code
        {
            get { return _code; }
            set { _code = value; }
        }
        /// <summary>
        /// Optional with default 0. A reputation of 0 is not written and reads back as 0, the same
        /// as a reply that omits it.
        /// </summary>
        private int _reputation = default(int);
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = "reputation", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int reputation
        {
            get { return _reputation; }
            set { _reputation = value; }
        }
        /// <summary>
        /// An int here, while CollectShopkeeperMoneyProtoResponse keeps its money in a long. A
        /// diamond count of 0 is left off the wire.
        /// </summary>
        private int _userDiamond = default(int);
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = "userDiamond", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int userDiamond
        {
            get { return _userDiamond; }
            set { _userDiamond = value; }
        }

        [global::ProtoBuf.ProtoContract(Name = "ResponseCode")]
        public enum ResponseCode
        {
            [global::ProtoBuf.ProtoEnum(Name = "NONE", Value = 1)]
            NONE = 1,

            [global::ProtoBuf.ProtoEnum(Name = "SUCCESS", Value = 2)]
            SUCCESS = 2,

            /// <summary>
            /// The value 3 is what travels on the wire, so renumbering it would make the two sides
            /// disagree.
            /// </summary>
            [global::ProtoBuf.ProtoEnum(Name = "CURRENT_TIME_BEFORE_BUILD_DUETIME", Value = 3)]
            CURRENT_TIME_BEFORE_BUILD_DUETIME = 3
        }

        /// <summary>
        /// Keeps unknown fields of a message that has been read so they are written back out.
        /// </summary>
        private IExtension extensionObject;
        IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
