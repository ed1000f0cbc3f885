/*
 * Wire contract for asking about the holder of a communal building. The request places the
 * building by block, brick coordinates and region and may name the user's guild. The response
 * reports the result code, whether an occupation is running and whether one is possible, a due
 * time, a threshold, the leading guild and the caller's guild power, plus a list of stage time
 * spans held in the nested OccupyTimeProto. All three classes are protobuf-net messages with fixed
 * tags, and each keeps unknown fields in its own extension object.
 */
using System.Collections.Generic;
using ProtoBuf;

namespace ZalteNo
{
    /// <summary>
    /// Asks for the occupation state of a communal building; guild is left out when the
    /// user has none.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = "FetchCommunalOccupyInfoProtoRequest")]
    public class FetchCommunalOccupyInfoProtoRequest : global::ProtoBuf.IExtensible
    {
        private string _userId;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = "userId", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string userId
        {
            get { return _userId; }
            set { _userId = value; }
        }
        /// <summary>
        /// Defaults to an empty string, which protobuf-net does not write, so setting it to empty
        /// is the same as leaving it out. A message without tag 2 reads back as empty, never null.
        /// </summary>
        private string _guild = string.Empty;
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = "guild", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string guild
        {
            get { return _guild; }
            set { _guild = value; }
        }
        /// <summary>
        /// Here the tags run blockId 3, brickX 4, brickZ 5, regionIndex 6, which differs from the
        /// tags that CollectShopkeeperMoneyProtoRequest gives the same fields, so tag numbers
        /// cannot be copied across contracts.
        /// </summary>
        private int _blockId;
        [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name = "blockId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int blockId
        {
            get { return _blockId; }
            set { _blockId = value; }
        }
        private int _brickX;
        [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name = "brickX", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int brickX
        {
            get { return _brickX; }
            set { _brickX = value; }
        }
        private int _brickZ;
        [global::ProtoBuf.ProtoMember(5, IsRequired = true, Name = "brickZ", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int brickZ
        {
            get { return _brickZ; }
            set { _brickZ = value; }
        }
        private int _regionIndex;
        [global::ProtoBuf.ProtoMember(6, IsRequired = true, Name = "regionIndex", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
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
    /// Occupation state of a communal building: the leading guild, the power needed and
    /// the start and end of each occupation stage.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = "FetchCommunalOccupyInfoProtoResponse")]
    public class FetchCommunalOccupyInfoProtoResponse : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// Starts at 0, which matches no named value, until it is set or read.
        /// </summary>
        private FetchCommunalOccupyInfoProtoResponse.ResponseCode _code;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = "code", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public FetchCommunalOccupyInfoProtoResponse.ResponseCode code
        {
            get { return _code; }
            set { _code = value; }
        }
        /// <summary>
        /// occupying and canOccupy are optional with default false. Only true is written, so a
        /// reply that omits them reads as false.
        /// </summary>
        private bool _occupying = default(bool);
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = "occupying", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(default(bool))]
        public bool occupying
        {
            get { return _occupying; }
            set { _occupying = value; }
        }
        private bool _canOccupy = default(bool);
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = "canOccupy", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(default(bool))]
        public bool canOccupy
        {
            get { return _canOccupy; }
            set { _canOccupy = value; }
        }
        /// <summary>
        /// Optional long with default 0. A 0 is not written and reads back as 0 when absent, so a
        /// reader cannot tell a zero time from a missing one.
        /// </summary>
        private long _occupiedDueTime = default(long);
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name = "occupiedDueTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(long))]
        public long occupiedDueTime
        {
            get { return _occupiedDueTime; }
            set { _occupiedDueTime = value; }
        }
        /// <summary>
        /// Optional int that is omitted when 0, as are topGuildPower and myGuildPower.
        /// </summary>
        private int _threshold = default(int);
        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name = "threshold", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int threshold
        {
            get { return _threshold; }
            set { _threshold = value; }
        }
        /// <summary>
        /// topGuildId and topGuildName both default to empty, and a reply that leaves them out
        /// reads back with empty strings, never null.
        /// </summary>
        private string _topGuildId = string.Empty;
        [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name = "topGuildId", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string topGuildId
        {
            get { return _topGuildId; }
            set { _topGuildId = value; }
        }
        private string _topGuildName = string.Empty;
        [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name = "topGuildName", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string topGuildName
        {
            get { return _topGuildName; }
            set { _topGuildName = value; }
        }
        private int _topGuildPower = default(int);
        [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name = "topGuildPower", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int topGuildPower
        {
            get { return _topGuildPower; }
            set { _topGuildPower = value; }
        }
        /// <summary>
        /// Kept apart from topGuildPower as its own tag 9. A value of 0 is not sent.
        /// </summary>
        private int _myGuildPower = default(int);
        [global::ProtoBuf.ProtoMember(9, IsRequired = false, Name = "myGuildPower", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int myGuildPower
        {
            get { return _myGuildPower; }
            set { _myGuildPower = value; }
        }
        /// <summary>
        /// A plain int defaulting to 0, so stage 0 and an absent stage look the same after reading.
        /// </summary>
        private int _occupyStage = default(int);
        [global::ProtoBuf.ProtoMember(10, IsRequired = false, Name = "occupyStage", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int occupyStage
        {
            get { return _occupyStage; }
            set { _occupyStage = value; }
        }
        /// <summary>
        /// Readonly list of nested entries that is never null. Entries keep their wire order, and
        /// since OccupyTimeProto carries no stage number, position in the list is all that tells
        /// entries apart.
        /// </summary>
        private readonly List<FetchCommunalOccupyInfoProtoResponse.OccupyTimeProto> _occupyStartEndTime = new List<FetchCommunalOccupyInfoProtoResponse.OccupyTimeProto>();
        [global::ProtoBuf.ProtoMember(11, Name = "occupyStartEndTime", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public List<FetchCommunalOccupyInfoProtoResponse.OccupyTimeProto> occupyStartEndTime
        {
            get { return _occupyStartEndTime; }
        }

        /// <summary>
        /// Only NONE and SUCCESS exist. code holds 0 until it is set or read.
        /// </summary>
        [global::ProtoBuf.ProtoContract(Name = "ResponseCode")]
        public enum ResponseCode
        {
            [global::ProtoBuf.ProtoEnum(Name = "NONE", Value = 1)]
            NONE = 1,

            [global::ProtoBuf.ProtoEnum(Name = "SUCCESS", Value = 2)]
            SUCCESS = 2
        }

        /// <summary>
        /// Start and end time of one occupation stage.
        /// </summary>
        [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = "OccupyTimeProto")]
        public class OccupyTimeProto : global::ProtoBuf.IExtensible
        {
            /// <summary>
            /// Both times are optional longs defaulting to 0. An entry with both at 0 is written as
            /// an empty message, yet it still adds one element to the list when read.
            /// </summary>
            private long _occupyStartTime = default(long);
            [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = "occupyStartTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            [global::System.ComponentModel.DefaultValue(default(long))]
            public long occupyStartTime
            {
                get { return _occupyStartTime; }
                set { _occupyStartTime = value; }
            }
            private long _occupyEndTime = default(long);
            [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = "occupyEndTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            [global::System.ComponentModel.DefaultValue(default(long))]
            public long occupyEndTime
            {
                get { return _occupyEndTime; }
                set { _occupyEndTime = value; }
            }

            /// <summary>
            /// Each entry keeps its own unknown fields, apart from the outer message's.
            /// </summary>
            private IExtension extensionObject;
            IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
        }

        /// <summary>
        /// Holds unknown fields of the outer response so they are written back when it is
        /// serialized again.
        /// </summary>
        private IExtension extensionObject;
        IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
