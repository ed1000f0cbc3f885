#pragma warning disable CS1591, CS0612, CS3021, IDE1006
namespace ZalteNo
{

    [global::ProtoBuf.ProtoContract(Name = @"BidPriceInAuctionProtoResponse")]
    [global::System.Serializable]
    public partial class BidPriceInAuctionProtoResponse : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// The serializer can build an instance through this constructor and then assign each
        /// decoded field. The field initializers below supply the value of any optional field that
        /// is absent from the incoming bytes.
        /// </summary>
        public BidPriceInAuctionProtoResponse() { }

        /// <summary>
        /// A new instance holds 0 here, which matches none of the ResponseCode members because they
        /// start at 1. Assign a real code before sending.
        /// </summary>
        private BidPriceInAuctionProtoResponse.ResponseCode _code;
        /// <summary>
        /// IsRequired makes protobuf-net write this field on every serialize, even when it holds
        /// the type's default. Field 1 with varint wire type gives the one-byte tag 0x08.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"code", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public BidPriceInAuctionProtoResponse.ResponseCode code
        {
            get { return _code; }
            set { _code = value; }
        }
        /// <summary>
        /// The initializer and DefaultValue both use the empty string, so an empty userId is not
        /// written at all. A message without field 2 reads back as "" rather than null.
        /// </summary>
        private string _userId = "";
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"userId", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string userId
        {
            get { return _userId; }
            set { _userId = value; }
        }
        /// <summary>
        /// TwosComplement writes the long as a plain varint. A balance of 0 equals the
        /// DefaultValue, so it is skipped on the wire and restored from the initializer on read.
        /// </summary>
        private long _userMoney = default(long);
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"userMoney", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(long))]
        public long userMoney
        {
            get { return _userMoney; }
            set { _userMoney = value; }
        }
        /// <summary>
        /// When this holds an auction, it is written under tag 0x22 (field 4, length-delimited)
        /// followed by the byte length of the nested message. A null value leaves field 4 out
        /// entirely.
        /// </summary>
        private ZalteNo.AuctionInfoProtoResponse _auction = null;
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name = @"auction", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public ZalteNo.AuctionInfoProtoResponse auction
        {
            get { return _auction; }
            set { _auction = value; }
        }
        /// <summary>
        /// Starts null and is only filled when the extension helper is asked to create it. It holds
        /// fields whose numbers this contract does not declare.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        /// <summary>
        /// Passing the field by ref lets Extensible create and store the extension object on first
        /// use when createIfMissing is true. Unknown fields read into it are written back out on
        /// the next serialize instead of being dropped.
        /// </summary>
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);

        /// <summary>
        /// The enum is nested, so each message class can define its own ResponseCode set without
        /// clashing with the other ResponseCode enums in this namespace.
        /// </summary>
        [global::ProtoBuf.ProtoContract(Name = @"ResponseCode")]
        public enum ResponseCode
        {
            /// <summary>
            /// The wire carries the numeric Value, not the name. Renaming a member keeps old
            /// messages readable, but changing a number alters the meaning of codes already sent.
            /// No member uses 0.
            /// </summary>
            [global::ProtoBuf.ProtoEnum(Name = @"NONE", Value = 1)]
            NONE = 1,
            [global::ProtoBuf.ProtoEnum(Name = @"SUCCESS", Value = 2)]
            SUCCESS = 2,
            [global::ProtoBuf.ProtoEnum(Name = @"QUERY_BIDPRICEINFO_FAILURE", Value = 3)]
            QUERY_BIDPRICEINFO_FAILURE = 3,
            [global::ProtoBuf.ProtoEnum(Name = @"NOT_ENOUGH_MONEY", Value = 4)]
            NOT_ENOUGH_MONEY = 4,
            [global::ProtoBuf.ProtoEnum(Name = @"OVERTIME", Value = 5)]
            OVERTIME = 5,
            [global::ProtoBuf.ProtoEnum(Name = @"INVALID_BIDPRICE", Value = 6)]
            INVALID_BIDPRICE = 6,
            [global::ProtoBuf.ProtoEnum(Name = @"GENERAL_DB_ERROR", Value = 7)]
            GENERAL_DB_ERROR = 7,
            [global::ProtoBuf.ProtoEnum(Name = @"DB_NOT_ENOUGH_CUBE", Value = 8)]
            DB_NOT_ENOUGH_CUBE = 8,
            [global::ProtoBuf.ProtoEnum(Name = @"TAKE_ONE_MORE_AUCTION", Value = 9)]
            TAKE_ONE_MORE_AUCTION = 9,
            [global::ProtoBuf.ProtoEnum(Name = @"UPDATE_USER_AUCTION_ERROR", Value = 10)]
            UPDATE_USER_AUCTION_ERROR = 10,
            [global::ProtoBuf.ProtoEnum(Name = @"WRONG_AUCTION_KEY", Value = 11)]
            WRONG_AUCTION_KEY = 11,
            [global::ProtoBuf.ProtoEnum(Name = @"WRONG_REGION_NAME", Value = 12)]
            WRONG_REGION_NAME = 12,
            [global::ProtoBuf.ProtoEnum(Name = @"NOT_ENOUGH_BUILDING_SLOT", Value = 13)]
            NOT_ENOUGH_BUILDING_SLOT = 13,
        }

    }

    [global::ProtoBuf.ProtoContract(Name = @"AuctionInfoProtoResponse")]
    [global::System.Serializable]
    public partial class AuctionInfoProtoResponse : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// This message stands alone and is also embedded as the auction field of
        /// BidPriceInAuctionProtoResponse. Its first five fields are required and the rest are
        /// optional with zero or empty defaults.
        /// </summary>
        public AuctionInfoProtoResponse() { }

        /// <summary>
        /// As a required int, regionIndex is written even when it is 0. A negative index, encoded
        /// two's-complement as a varint, takes ten bytes on the wire.
        /// </summary>
        private int _regionIndex;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"regionIndex", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int regionIndex
        {
            get { return _regionIndex; }
            set { _regionIndex = value; }
        }
        /// <summary>
        /// Unlike the optional string fields below, this required key has no initializer, so it
        /// stays null until it is assigned or decoded.
        /// </summary>
        private string _auctionKey;
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name = @"auctionKey", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string auctionKey
        {
            get { return _auctionKey; }
            set { _auctionKey = value; }
        }
        private int _blockId;
        [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name = @"blockId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int blockId
        {
            get { return _blockId; }
            set { _blockId = value; }
        }
        private int _brickX;
        [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name = @"brickX", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int brickX
        {
            get { return _brickX; }
            set { _brickX = value; }
        }
        private int _brickY;
        [global::ProtoBuf.ProtoMember(5, IsRequired = true, Name = @"brickY", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int brickY
        {
            get { return _brickY; }
            set { _brickY = value; }
        }
        /// <summary>
        /// An optional int whose default is 0, so a rotation of 0 is never written. The receiver
        /// cannot tell an explicit 0 from an absent field; both read back as 0.
        /// </summary>
        private int _rotate = default(int);
        [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name = @"rotate", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int rotate
        {
            get { return _rotate; }
            set { _rotate = value; }
        }
        private int _rank = default(int);
        [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name = @"rank", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int rank
        {
            get { return _rank; }
            set { _rank = value; }
        }
        /// <summary>
        /// Size travels as free text, not as numbers. An empty value is left off the wire.
        /// </summary>
        private string _size = "";
        [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name = @"size", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string size
        {
            get { return _size; }
            set { _size = value; }
        }
        private string _name = "";
        [global::ProtoBuf.ProtoMember(9, IsRequired = false, Name = @"name", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string name
        {
            get { return _name; }
            set { _name = value; }
        }
        private string _curUserId = "";
        [global::ProtoBuf.ProtoMember(10, IsRequired = false, Name = @"curUserId", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string curUserId
        {
            get { return _curUserId; }
            set { _curUserId = value; }
        }
        private string _curUserName = "";
        [global::ProtoBuf.ProtoMember(11, IsRequired = false, Name = @"curUserName", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string curUserName
        {
            get { return _curUserName; }
            set { _curUserName = value; }
        }
        /// <summary>
        /// startTime and dueTime are longs encoded as varints. A zero value counts as the default
        /// and is omitted, so a missing time reads back as 0.
        /// </summary>
        private long _startTime = default(long);
        [global::ProtoBuf.ProtoMember(12, IsRequired = false, Name = @"startTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(long))]
        public long startTime
        {
            get { return _startTime; }
            set { _startTime = value; }
        }
        private long _dueTime = default(long);
        [global::ProtoBuf.ProtoMember(13, IsRequired = false, Name = @"dueTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(long))]
        public long dueTime
        {
            get { return _dueTime; }
            set { _dueTime = value; }
        }
        /// <summary>
        /// curPrice is an int while the bid response's userMoney is a long. Copying a money value
        /// into a price field needs a range check before narrowing.
        /// </summary>
        private int _curPrice = default(int);
        [global::ProtoBuf.ProtoMember(14, IsRequired = false, Name = @"curPrice", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int curPrice
        {
            get { return _curPrice; }
            set { _curPrice = value; }
        }
        private int _auctionStatus = default(int);
        [global::ProtoBuf.ProtoMember(15, IsRequired = false, Name = @"auctionStatus", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int auctionStatus
        {
            get { return _auctionStatus; }
            set { _auctionStatus = value; }
        }
        /// <summary>
        /// Field numbers above 15 need a two-byte tag: field 16 as a varint gives 16&lt;&lt;3 =
        /// 128, written 0x80 0x01. stepPrice, fixedPrice and userBidPrice each cost one more byte
        /// per tag than fields 1 to 15.
        /// </summary>
        private int _stepPrice = default(int);
        [global::ProtoBuf.ProtoMember(16, IsRequired = false, Name = @"stepPrice", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int stepPrice
        {
            get { return _stepPrice; }
            set { _stepPrice = value; }
        }
        private int _fixedPrice = default(int);
        [global::ProtoBuf.ProtoMember(17, IsRequired = false, Name = @"fixedPrice", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int fixedPrice
        {
            get { return _fixedPrice; }
            set { _fixedPrice = value; }
        }
        /// <summary>
        /// Field 18 gives tag value 18&lt;&lt;3 = 144, encoded as 0x90 0x01, followed by the varint
        /// price when it is nonzero.
        /// </summary>
        private int _userBidPrice = default(int);
        [global::ProtoBuf.ProtoMember(18, IsRequired = false, Name = @"userBidPrice", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int userBidPrice
        {
            get { return _userBidPrice; }
            set { _userBidPrice = value; }
        }

        /// <summary>
        /// Keeps any auction fields with numbers not listed above, so an embedded auction
        /// round-trips them too.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    [global::ProtoBuf.ProtoContract(Name = @"BidPriceInAuctionProtoRequest")]
    [global::System.Serializable]
    public partial class BidPriceInAuctionProtoRequest : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// All three request fields are required and have no initializers, so a fresh request holds
        /// null strings and a zero bid until they are set.
        /// </summary>
        public BidPriceInAuctionProtoRequest() { }

        /// <summary>
        /// Unlike the response's userId, which starts as "", this one starts as null.
        /// </summary>
        private string _userId;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"userId", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string userId
        {
            get { return _userId; }
            set { _userId = value; }
        }
        private string _auctionKey;
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name = @"auctionKey", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string auctionKey
        {
            get { return _auctionKey; }
            set { _auctionKey = value; }
        }
        /// <summary>
        /// A bid of 150 encodes as tag 0x18 (field 3, varint) followed by 0x96 0x01, because 150 =
        /// 0x16 + 1×128 and the low seven bits carry the continuation flag.
        /// </summary>
        private int _bidPrice;
        [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name = @"bidPrice", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int bidPrice
        {
            get { return _bidPrice; }
            set { _bidPrice = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    [global::ProtoBuf.ProtoContract(Name = @"AddUserFriendProtoResponse")]
    [global::System.Serializable]
    public partial class AddUserFriendProtoResponse : global::ProtoBuf.IExtensible
    {
        public AddUserFriendProtoResponse() { }

        /// <summary>
        /// Starts at 0, which none of this message's codes use. Being required, it is written on
        /// every serialize.
        /// </summary>
        private AddUserFriendProtoResponse.ResponseCode _code;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"code", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public AddUserFriendProtoResponse.ResponseCode code
        {
            get { return _code; }
            set { _code = value; }
        }
        /// <summary>
        /// Optional and empty by default, so an empty friend string is not sent and a missing one
        /// reads back as "".
        /// </summary>
        private string _friend = "";
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"friend", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string friend
        {
            get { return _friend; }
            set { _friend = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);

        /// <summary>
        /// These codes are independent of the bid response's codes even where names match. For
        /// example, SUCCESS is 2 in both, but the other numbers carry unrelated meanings per
        /// message.
        /// </summary>
        [global::ProtoBuf.ProtoContract(Name = @"ResponseCode")]
        public enum ResponseCode
        {
            [global::ProtoBuf.ProtoEnum(Name = @"NONE", Value = 1)]
            NONE = 1,
            [global::ProtoBuf.ProtoEnum(Name = @"SUCCESS", Value = 2)]
            SUCCESS = 2,
            [global::ProtoBuf.ProtoEnum(Name = @"ADD_FRIEND_DB_ERROR_SE", Value = 3)]
            ADD_FRIEND_DB_ERROR_SE = 3,
            [global::ProtoBuf.ProtoEnum(Name = @"BOTH_FRIEND_ID_AND_NAME_EMPTY", Value = 4)]
            BOTH_FRIEND_ID_AND_NAME_EMPTY = 4,
            [global::ProtoBuf.ProtoEnum(Name = @"CLIENT_PARAMS_ERROR", Value = 5)]
            CLIENT_PARAMS_ERROR = 5,
            [global::ProtoBuf.ProtoEnum(Name = @"QUERY_ADD_USER_FRIEND_JUDGE_INFO_ERROR_SE", Value = 6)]
            QUERY_ADD_USER_FRIEND_JUDGE_INFO_ERROR_SE = 6,
            [global::ProtoBuf.ProtoEnum(Name = @"FRIEND_USER_NAME_NOT_EXIST", Value = 7)]
            FRIEND_USER_NAME_NOT_EXIST = 7,
            [global::ProtoBuf.ProtoEnum(Name = @"ALREADY_HAS_THIS_FRIEND", Value = 8)]
            ALREADY_HAS_THIS_FRIEND = 8,
            [global::ProtoBuf.ProtoEnum(Name = @"EXCEED_USER_FRIEND_COUNT_MAX", Value = 9)]
            EXCEED_USER_FRIEND_COUNT_MAX = 9,
            [global::ProtoBuf.ProtoEnum(Name = @"ADD_SELF_ERROR", Value = 10)]
            ADD_SELF_ERROR = 10,
            [global::ProtoBuf.ProtoEnum(Name = @"ALREADY_SEND_FRIEND_REQUEST", Value = 11)]
            ALREADY_SEND_FRIEND_REQUEST = 11,
        }

    }

    [global::ProtoBuf.ProtoContract(Name = @"ApplyForGuildProtoResponse")]
    [global::System.Serializable]
    public partial class ApplyForGuildProtoResponse : global::ProtoBuf.IExtensible
    {
        public ApplyForGuildProtoResponse() { }

        /// <summary>
        /// The only field is the required code, so the whole payload is the tag 0x08 plus one
        /// varint byte, for example 08 02 for SUCCESS.
        /// </summary>
        private ApplyForGuildProtoResponse.ResponseCode _code;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"code", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public ApplyForGuildProtoResponse.ResponseCode code
        {
            get { return _code; }
            set { _code = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);

        [global::ProtoBuf.ProtoContract(Name = @"ResponseCode")]
        public enum ResponseCode
        {
            [global::ProtoBuf.ProtoEnum(Name = @"NONE", Value = 1)]
            NONE = 1,
            [global::ProtoBuf.ProtoEnum(Name = @"SUCCESS", Value = 2)]
            SUCCESS = 2,
        }

    }

    [global::ProtoBuf.ProtoContract(Name = @"ApplyForGuildProtoRequest")]
    [global::System.Serializable]
    public partial class ApplyForGuildProtoRequest : global::ProtoBuf.IExtensible
    {
        public ApplyForGuildProtoRequest() { }

        /// <summary>
        /// Both fields are required strings with no initializer, so a new request holds null for
        /// each until assigned.
        /// </summary>
        private string _userId;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"userId", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string userId
        {
            get { return _userId; }
            set { _userId = value; }
        }
        private string _guild;
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name = @"guild", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string guild
        {
            get { return _guild; }
            set { _guild = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    [global::ProtoBuf.ProtoContract(Name = @"ApproveGuildApplicationProtoResponse")]
    [global::System.Serializable]
    public partial class ApproveGuildApplicationProtoResponse : global::ProtoBuf.IExtensible
    {
        public ApproveGuildApplicationProtoResponse() { }

        /// <summary>
        /// The code is required and starts at 0, outside this enum's range of 1 to 5.
        /// </summary>
        private ApproveGuildApplicationProtoResponse.ResponseCode _code;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"code", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public ApproveGuildApplicationProtoResponse.ResponseCode code
        {
            get { return _code; }
            set { _code = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);

        [global::ProtoBuf.ProtoContract(Name = @"ResponseCode")]
        public enum ResponseCode
        {
            [global::ProtoBuf.ProtoEnum(Name = @"NONE", Value = 1)]
            NONE = 1,
            [global::ProtoBuf.ProtoEnum(Name = @"SUCCESS", Value = 2)]
            SUCCESS = 2,
            [global::ProtoBuf.ProtoEnum(Name = @"ALREADY_IN_ONE_GUILD", Value = 3)]
            ALREADY_IN_ONE_GUILD = 3,
            [global::ProtoBuf.ProtoEnum(Name = @"UPDATE_APPLICATION_STATUS_DB_ERROR_SE", Value = 4)]
            UPDATE_APPLICATION_STATUS_DB_ERROR_SE = 4,
            [global::ProtoBuf.ProtoEnum(Name = @"EXCEED_GUILD_MEMBER_COUNT_MAX", Value = 5)]
            EXCEED_GUILD_MEMBER_COUNT_MAX = 5,
        }

    }

    [global::ProtoBuf.ProtoContract(Name = @"ApproveGuildApplicationProtoRequest")]
    [global::System.Serializable]
    public partial class ApproveGuildApplicationProtoRequest : global::ProtoBuf.IExtensible
    {
        public ApproveGuildApplicationProtoRequest() { }

        /// <summary>
        /// userId, guild and targetUserId occupy fields 1 to 3, and each is required. The two user
        /// strings are distinct fields and are not interchangeable on the wire.
        /// </summary>
        private string _userId;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"userId", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string userId
        {
            get { return _userId; }
            set { _userId = value; }
        }
        private string _guild;
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name = @"guild", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string guild
        {
            get { return _guild; }
            set { _guild = value; }
        }
        private string _targetUserId;
        [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name = @"targetUserId", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string targetUserId
        {
            get { return _targetUserId; }
            set { _targetUserId = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    [global::ProtoBuf.ProtoContract(Name = @"BroadcastChatProtoRequest")]
    [global::System.Serializable]
    public partial class BroadcastChatProtoRequest : global::ProtoBuf.IExtensible
    {
        public BroadcastChatProtoRequest() { }

        /// <summary>
        /// sender, senderName and content use fields 1 to 3 here, while the server push places the
        /// same three strings at fields 2 to 4 behind a code.
        /// </summary>
        private string _sender;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"sender", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string sender
        {
            get { return _sender; }
            set { _sender = value; }
        }
        private string _senderName;
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name = @"senderName", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string senderName
        {
            get { return _senderName; }
            set { _senderName = value; }
        }
        private string _content;
        [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name = @"content", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string content
        {
            get { return _content; }
            set { _content = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    [global::ProtoBuf.ProtoContract(Name = @"BroadcastChatProtoResponse")]
    [global::System.Serializable]
    public partial class BroadcastChatProtoResponse : global::ProtoBuf.IExtensible
    {
        public BroadcastChatProtoResponse() { }

        /// <summary>
        /// Like the other responses, the code is required and starts at 0 until set.
        /// </summary>
        private BroadcastChatProtoResponse.ResponseCode _code;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"code", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public BroadcastChatProtoResponse.ResponseCode code
        {
            get { return _code; }
            set { _code = value; }
        }
        /// <summary>
        /// Optional int defaulting to 0, so a zero diamond count is omitted and reads back as 0.
        /// </summary>
        private int _userDiamond = default(int);
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"userDiamond", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int userDiamond
        {
            get { return _userDiamond; }
            set { _userDiamond = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);

        [global::ProtoBuf.ProtoContract(Name = @"ResponseCode")]
        public enum ResponseCode
        {
            [global::ProtoBuf.ProtoEnum(Name = @"NONE", Value = 1)]
            NONE = 1,
            [global::ProtoBuf.ProtoEnum(Name = @"SUCCESS", Value = 2)]
            SUCCESS = 2,
        }

    }

    [global::ProtoBuf.ProtoContract(Name = @"BroadcastChatProtoServerPush")]
    [global::System.Serializable]
    public partial class BroadcastChatProtoServerPush : global::ProtoBuf.IExtensible
    {
        public BroadcastChatProtoServerPush() { }

        /// <summary>
        /// Because code takes field 1 here, sender, senderName and content shift to fields 2, 3 and
        /// 4. Bytes of a BroadcastChatProtoRequest therefore cannot be read as this push or the
        /// reverse: the request's sender at field 1 would land on the code.
        /// </summary>
        private BroadcastChatProtoServerPush.ResponseCode _code;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"code", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public BroadcastChatProtoServerPush.ResponseCode code
        {
            get { return _code; }
            set { _code = value; }
        }
        private string _sender;
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name = @"sender", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string sender
        {
            get { return _sender; }
            set { _sender = value; }
        }
        private string _senderName;
        [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name = @"senderName", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string senderName
        {
            get { return _senderName; }
            set { _senderName = value; }
        }
        private string _content;
        [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name = @"content", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string content
        {
            get { return _content; }
            set { _content = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);

        [global::ProtoBuf.ProtoContract(Name = @"ResponseCode")]
        public enum ResponseCode
        {
            [global::ProtoBuf.ProtoEnum(Name = @"NONE", Value = 1)]
            NONE = 1,
            [global::ProtoBuf.ProtoEnum(Name = @"SUCCESS", Value = 2)]
            SUCCESS = 2,
        }

    }

    [global::ProtoBuf.ProtoContract(Name = @"BroadcastUserActionProtoRequest")]
    [global::System.Serializable]
    public partial class BroadcastUserActionProtoRequest : global::ProtoBuf.IExtensible
    {
        public BroadcastUserActionProtoRequest() { }

        /// <summary>
        /// sender and actor are separate required strings at fields 1 and 2. actionId at field 3 is
        /// a required int written even when 0.
        /// </summary>
        private string _sender;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"sender", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string sender
        {
            get { return _sender; }
            set { _sender = value; }
        }
        private string _actor;
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name = @"actor", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string actor
        {
            get { return _actor; }
            set { _actor = value; }
        }
        private int _actionId;
        [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name = @"actionId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int actionId
        {
            get { return _actionId; }
            set { _actionId = value; }
        }
        /// <summary>
        /// fromLo and fromLa are required doubles at fields 4 and 5, so both are always written,
        /// including a value of 0.
        /// </summary>
        private double _fromLo;
        [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name = @"fromLo", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public double fromLo
        {
            get { return _fromLo; }
            set { _fromLo = value; }
        }
        private double _fromLa;
        [global::ProtoBuf.ProtoMember(5, IsRequired = true, Name = @"fromLa", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public double fromLa
        {
            get { return _fromLa; }
            set { _fromLa = value; }
        }
        /// <summary>
        /// Raw bytes with no structure defined by this contract. A null buffer leaves field 6 out,
        /// and a message without it reads back with null.
        /// </summary>
        private byte[] _paramBuffer = null;
        [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name = @"paramBuffer", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public byte[] paramBuffer
        {
            get { return _paramBuffer; }
            set { _paramBuffer = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    [global::ProtoBuf.ProtoContract(Name = @"BroadcastUserActionProtoResponse")]
    [global::System.Serializable]
    public partial class BroadcastUserActionProtoResponse : global::ProtoBuf.IExtensible
    {
        public BroadcastUserActionProtoResponse() { }

        /// <summary>
        /// The only field is the required code, starting at 0 until a member of the nested enum is
        /// assigned.
        /// </summary>
        private BroadcastUserActionProtoResponse.ResponseCode _code;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"code", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public BroadcastUserActionProtoResponse.ResponseCode code
        {
            get { return _code; }
            set { _code = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);

        [global::ProtoBuf.ProtoContract(Name = @"ResponseCode")]
        public enum ResponseCode
        {
            [global::ProtoBuf.ProtoEnum(Name = @"NONE", Value = 1)]
            NONE = 1,
            [global::ProtoBuf.ProtoEnum(Name = @"SUCCESS", Value = 2)]
            SUCCESS = 2,
        }

    }

    [global::ProtoBuf.ProtoContract(Name = @"BuildingBrickProtoResponse")]
    [global::System.Serializable]
    public partial class BuildingBrickProtoResponse : global::ProtoBuf.IExtensible
    {
        public BuildingBrickProtoResponse() { }

        /// <summary>
        /// All six fields are required ints, so every one is written even when 0. A negative
        /// coordinate such as -1 is sign-extended and costs ten varint bytes, against one byte for
        /// values 0 to 127.
        /// </summary>
        private int _x;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"x", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int x
        {
            get { return _x; }
            set { _x = value; }
        }
        private int _y;
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name = @"y", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int y
        {
            get { return _y; }
            set { _y = value; }
        }
        private int _z;
        [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name = @"z", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int z
        {
            get { return _z; }
            set { _z = value; }
        }
        private int _r;
        [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name = @"r", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int r
        {
            get { return _r; }
            set { _r = value; }
        }
        /// <summary>
        /// modelId and classify are plain required ints. Their allowed ranges are not constrained
        /// by this contract.
        /// </summary>
        private int _modelId;
        [global::ProtoBuf.ProtoMember(5, IsRequired = true, Name = @"modelId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int modelId
        {
            get { return _modelId; }
            set { _modelId = value; }
        }
        private int _classify;
        [global::ProtoBuf.ProtoMember(6, IsRequired = true, Name = @"classify", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int classify
        {
            get { return _classify; }
            set { _classify = value; }
        }
        /// <summary>
        /// As in every class here, the extension object keeps unrecognised field numbers so they
        /// survive being read and written again.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

}

#pragma warning restore CS1591, CS0612, CS3021, IDE1006
