/*
 * Declares protobuf-net message contracts for a set of query exchanges: each request carries a
 * userId plus what to look up, and each response carries a ResponseCode and the result data. Every
 * property maps to a numbered protobuf field through ProtoMember, and the serializer reads and
 * writes those numbers, so the tag defines the wire layout, not the property name or the order in
 * the source. Repeated fields are get-only lists created with the object, and the deserializer
 * fills them by appending. Each class keeps an IExtension slot so that fields it does not declare
 * survive a read and a later re-write. The classes hold no logic beyond storing values.
 */
using System;
using ProtoBuf;
using System.Collections.Generic;
using System.ComponentModel;

namespace ZalteNo
{
  
  [Serializable, ProtoContract(Name=@"QueryGuildProtoResponse")]
  public partial class QueryGuildProtoResponse : IExtensible
  {
    
    /// <summary>
    /// Holds the outcome of a guild query. _code is marked required, so it is written on every
    /// serialization. _guild starts null and stays off the wire until a guild is assigned.
    /// </summary>
    private QueryGuildProtoResponse.ResponseCode _code;
    private GuildInfoProto _guild = null;
    /// <summary>
    /// Backing store for unknown fields. It stays null until protobuf-net asks for it with
    /// createIfMissing true, so a message with no extra fields allocates nothing here.
    /// </summary>
    private IExtension extensionObject;
    
    /// <summary>
    /// Field 1 as a varint holding the enum's number, so SUCCESS goes out as key byte 8 followed by
    /// 2.
    /// </summary>
    [ProtoMember(1, IsRequired = true, Name=@"code", DataFormat = DataFormat.TwosComplement)]
    public QueryGuildProtoResponse.ResponseCode code
    {
      get { return _code; }
      set { _code = value; }
    }
    
    /// <summary>
    /// DefaultValue(null) matches the field initializer, so a response with no guild writes only
    /// field 1. A non-null guild is written as an embedded message under field 2: key byte 18, then
    /// its length, then its bytes.
    /// </summary>
    [DefaultValue(null)]
    [ProtoMember(2, IsRequired = false, Name=@"guild", DataFormat = DataFormat.Default)]
    public GuildInfoProto guild
    {
      get { return _guild; }
      set { _guild = value; }
    }

    /// <summary>
    /// Explicit IExtensible implementation that protobuf-net calls, not user code. It returns the
    /// shared extensionObject and creates it on first demand, so fields read from the stream that
    /// this class does not know are kept and written back on re-serialization.
    /// </summary>
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    
    /// <summary>
    /// Values start at 1, so 0 is not a named member. That 0 is also what a new instance's _code
    /// holds before it is set.
    /// </summary>
    [ProtoContract(Name=@"ResponseCode")]
    public enum ResponseCode
    {
      
      [ProtoEnum(Name=@"NONE", Value=1)]
      NONE = 1,
            
      [ProtoEnum(Name=@"SUCCESS", Value=2)]
      SUCCESS = 2
    }
  
  }
  
  [Serializable, ProtoContract(Name=@"QueryMailMessageListProtoRequest")]
  public partial class QueryMailMessageListProtoRequest : IExtensible
  {
    
    /// <summary>
    /// Request for a user's mail list. userId is required, while mailId is optional and defaults to
    /// 0.
    /// </summary>
    private string _userId;
    private int _mailId = default(int);
    private IExtension extensionObject;
    
    /// <summary>
    /// Strings go as length-delimited field 1 with key byte 10. A userId of four ASCII characters
    /// costs the bytes 10 and 4, then the four characters.
    /// </summary>
    [ProtoMember(1, IsRequired = true, Name=@"userId", DataFormat = DataFormat.Default)]
    public string userId
    {
      get { return _userId; }
      set { _userId = value; }
    }
    
    /// <summary>
    /// Because the default is 0, a mailId of 0 is omitted and reads back as 0. A mailId of 5 is
    /// written as the bytes 16 and 5. A negative one, being two's complement, takes ten varint
    /// bytes.
    /// </summary>
    [DefaultValue(default(int))]
    [ProtoMember(2, IsRequired = false, Name=@"mailId", DataFormat = DataFormat.TwosComplement)]
    public int mailId
    {
      get { return _mailId; }
      set { _mailId = value; }
    }

    /// <summary>
    /// Same extension hook as the other messages: it keeps fields this class does not declare.
    /// </summary>
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
    { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  
  }
  
  [Serializable, ProtoContract(Name=@"QueryMailMessageListProtoResponse")]
  public partial class QueryMailMessageListProtoResponse : IExtensible
  {
    
    /// <summary>
    /// The mail entries live in a readonly list, so the list instance never changes and callers add
    /// to it rather than replace it.
    /// </summary>
    private QueryMailMessageListProtoResponse.ResponseCode _code;
    private IExtension extensionObject;
    private readonly List<MailMessageProto> _mailMessage = new List<MailMessageProto>();
    
    [ProtoMember(1, IsRequired = true, Name=@"code", DataFormat = DataFormat.TwosComplement)]
    public QueryMailMessageListProtoResponse.ResponseCode code
    {
      get { return _code; }
      set { _code = value; }
    }
    
    /// <summary>
    /// No setter: protobuf-net appends each decoded MailMessageProto to the existing list.
    /// Deserializing into an instance that already holds entries therefore adds to them. An empty
    /// list writes no field 2 at all.
    /// </summary>
    [ProtoMember(2, Name=@"mailMessage", DataFormat = DataFormat.Default)]
    public List<MailMessageProto> mailMessage
    {
      get { return _mailMessage; }
    }

    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    
    /// <summary>
    /// Nested per message, so this ResponseCode is a different type from the guild response's even
    /// though its members and numbers match. Moving a value between the two needs a cast.
    /// </summary>
    [ProtoContract(Name=@"ResponseCode")]
    public enum ResponseCode
    {
      
      [ProtoEnum(Name=@"NONE", Value=1)]
      NONE = 1,
            
      [ProtoEnum(Name=@"SUCCESS", Value=2)]
      SUCCESS = 2
    }
  
  }
  
  [Serializable, ProtoContract(Name=@"QueryManufactureShopkeeperProtoRequest")]
  public partial class QueryManufactureShopkeeperProtoRequest : IExtensible
  {
    
    /// <summary>
    /// Describes one spot by buildingType, regionIndex, blockId, brickX and brickZ. All six fields
    /// are required, so a request whose values are all 0 still encodes one key per field.
    /// </summary>
    private string _userId;
    private int _buildingType;
    private int _regionIndex;
    private int _blockId;
    private int _brickX;
    private int _brickZ;
    private IExtension extensionObject;
    
    [ProtoMember(1, IsRequired = true, Name=@"userId", DataFormat = DataFormat.Default)]
    public string userId
    {
      get { return _userId; }
      set { _userId = value; }
    }
    
    /// <summary>
    /// A plain int rather than an enum, so any value is stored and encoded as-is. A negative value
    /// takes ten bytes as a varint.
    /// </summary>
    [ProtoMember(2, IsRequired = true, Name=@"buildingType", DataFormat = DataFormat.TwosComplement)]
    public int buildingType
    {
      get { return _buildingType; }
      set { _buildingType = value; }
    }
    
    [ProtoMember(3, IsRequired = true, Name=@"regionIndex", DataFormat = DataFormat.TwosComplement)]
    public int regionIndex
    {
      get { return _regionIndex; }
      set { _regionIndex = value; }
    }
    
    [ProtoMember(4, IsRequired = true, Name=@"blockId", DataFormat = DataFormat.TwosComplement)]
    public int blockId
    {
      get { return _blockId; }
      set { _blockId = value; }
    }
    
    /// <summary>
    /// brickX and brickZ are tags 5 and 6, with key bytes 40 and 48. No range is checked on either
    /// value.
    /// </summary>
    [ProtoMember(5, IsRequired = true, Name=@"brickX", DataFormat = DataFormat.TwosComplement)]
    public int brickX
    {
      get { return _brickX; }
      set { _brickX = value; }
    }
    
    [ProtoMember(6, IsRequired = true, Name=@"brickZ", DataFormat = DataFormat.TwosComplement)]
    public int brickZ
    {
      get { return _brickZ; }
      set { _brickZ = value; }
    }

    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  
  }
  
  [Serializable, ProtoContract(Name=@"QueryManufactureShopkeeperProtoResponse")]
  public partial class QueryManufactureShopkeeperProtoResponse : IExtensible
  {
    
    /// <summary>
    /// Answer to the shopkeeper query: a required code, the slot list under tag 2 and optional
    /// earnings under tag 3.
    /// </summary>
    private QueryManufactureShopkeeperProtoResponse.ResponseCode _code;
    private int _earnings = default(int);
    private IExtension extensionObject;
    private readonly List<ManufactureShopSlotInfoProto> _slot = new List<ManufactureShopSlotInfoProto>();
    
    [ProtoMember(1, IsRequired = true, Name=@"code", DataFormat = DataFormat.TwosComplement)]
    public QueryManufactureShopkeeperProtoResponse.ResponseCode code
    {
      get { return _code; }
      set { _code = value; }
    }
    
    /// <summary>
    /// Get-only repeated field. Each ManufactureShopSlotInfoProto is a separate length-delimited
    /// entry keyed 18, so three slots give three entries.
    /// </summary>
    [ProtoMember(2, Name=@"slot", DataFormat = DataFormat.Default)]
    public List<ManufactureShopSlotInfoProto> slot
    {
      get { return _slot; }
    }
  
    /// <summary>
    /// Declared after slot and carries tag 3; the tags, not the source order, fix the wire layout.
    /// Earnings of 0 are not sent, so a reader cannot tell zero from absent.
    /// </summary>
    [DefaultValue(default(int))]
    [ProtoMember(3, IsRequired = false, Name=@"earnings", DataFormat = DataFormat.TwosComplement)]
    public int earnings
    {
      get { return _earnings; }
      set { _earnings = value; }
    }

    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    
    [ProtoContract(Name=@"ResponseCode")]
    public enum ResponseCode
    {
      
      [ProtoEnum(Name=@"NONE", Value=1)]
      NONE = 1,
            
      [ProtoEnum(Name=@"SUCCESS", Value=2)]
      SUCCESS = 2
    }
  
  }
  
  [Serializable, ProtoContract(Name=@"QueryMerchantProtoRequest")]
  public partial class QueryMerchantProtoRequest : IExtensible
  {
    
    /// <summary>
    /// Query for the merchant of one MerchantType. Both members are required.
    /// </summary>
    private string _userId;
    private MerchantType _merchantType;
    private IExtension extensionObject;
    
    [ProtoMember(1, IsRequired = true, Name=@"userId", DataFormat = DataFormat.Default)]
    public string userId
    {
      get { return _userId; }
      set { _userId = value; }
    }
    
    /// <summary>
    /// The numeric value of MerchantType goes out as a varint under tag 2, with key byte 16.
    /// </summary>
    [ProtoMember(2, IsRequired = true, Name=@"merchantType", DataFormat = DataFormat.TwosComplement)]
    public MerchantType merchantType
    {
      get { return _merchantType; }
      set { _merchantType = value; }
    }

    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  
  }
  
  [Serializable, ProtoContract(Name=@"QueryMerchantProtoResponse")]
  public partial class QueryMerchantProtoResponse : IExtensible
  {
    
    /// <summary>
    /// Merchant listing: the items in _merchant, plus an optional refreshDueTime and refreshPrice
    /// that both default to 0.
    /// </summary>
    private QueryMerchantProtoResponse.ResponseCode _code;
    private long _refreshDueTime = default(long);
    private int _refreshPrice = default(int);
    private IExtension extensionObject;
    private readonly List<PropInfoProto> _merchant = new List<PropInfoProto>();
    
    [ProtoMember(1, IsRequired = true, Name=@"code", DataFormat = DataFormat.TwosComplement)]
    public QueryMerchantProtoResponse.ResponseCode code
    {
      get { return _code; }
      set { _code = value; }
    }
    
    /// <summary>
    /// Each PropInfoProto becomes its own tag-2 entry. An empty merchant list leaves the field out.
    /// </summary>
    [ProtoMember(2, Name=@"merchant", DataFormat = DataFormat.Default)]
    public List<PropInfoProto> merchant
    {
      get { return _merchant; }
    }
  
    /// <summary>
    /// A long, written as a varint only when non-zero. Values beyond the int range still fit:
    /// 5000000000 needs 33 bits and so encodes in five varint bytes.
    /// </summary>
    [DefaultValue(default(long))]
    [ProtoMember(3, IsRequired = false, Name=@"refreshDueTime", DataFormat = DataFormat.TwosComplement)]
    public long refreshDueTime
    {
      get { return _refreshDueTime; }
      set { _refreshDueTime = value; }
    }
    
    /// <summary>
    /// A refreshPrice of 0 matches the DefaultValue, so it is omitted and reads back as 0.
    /// </summary>
    [DefaultValue(default(int))]
    [ProtoMember(4, IsRequired = false, Name=@"refreshPrice", DataFormat = DataFormat.TwosComplement)]
    public int refreshPrice
    {
      get { return _refreshPrice; }
      set { _refreshPrice = value; }
    }

    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    
    [ProtoContract(Name=@"ResponseCode")]
    public enum ResponseCode
    {
      
      [ProtoEnum(Name=@"NONE", Value=1)]
      NONE = 1,
            
      [ProtoEnum(Name=@"SUCCESS", Value=2)]
      SUCCESS = 2
    }
  
  }
  
  [Serializable, ProtoContract(Name=@"QueryMessageBoardProtoRequest")]
  public partial class QueryMessageBoardProtoRequest : IExtensible
  {
    
    /// <summary>
    /// Asks for the board of boardOwner on behalf of userId. Both are required strings, at tags 1
    /// and 2.
    /// </summary>
    private string _userId;
    private string _boardOwner;
    private IExtension extensionObject;
    
    [ProtoMember(1, IsRequired = true, Name=@"userId", DataFormat = DataFormat.Default)]
    public string userId
    {
      get { return _userId; }
      set { _userId = value; }
    }
    
    [ProtoMember(2, IsRequired = true, Name=@"boardOwner", DataFormat = DataFormat.Default)]
    public string boardOwner
    {
      get { return _boardOwner; }
      set { _boardOwner = value; }
    }

    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
    { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  
  }
  
  [Serializable, ProtoContract(Name=@"QueryMessageBoardProtoResponse")]
  public partial class QueryMessageBoardProtoResponse : IExtensible
  {
    
    /// <summary>
    /// The board messages come back in a readonly list, filled by appending as with the other
    /// repeated fields.
    /// </summary>
    private QueryMessageBoardProtoResponse.ResponseCode _code;
    private IExtension extensionObject;
    private readonly List<MessageBoardItem> _message = new List<MessageBoardItem>();
    
    [ProtoMember(1, IsRequired = true, Name=@"code", DataFormat = DataFormat.TwosComplement)]
    public QueryMessageBoardProtoResponse.ResponseCode code
    {
      get { return _code; }
      set { _code = value; }
    }
    
    [ProtoMember(2, Name=@"message", DataFormat = DataFormat.Default)]
    public List<MessageBoardItem> message
    {
      get { return _message; }
    }

    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    
    /// <summary>
    /// Adds SEND_MESSAGE_TIMEOUT = 3 beside NONE and SUCCESS. Code that switches on this response's
    /// code meets three cases, not two.
    /// </summary>
    [ProtoContract(Name=@"ResponseCode")]
    public enum ResponseCode
    {
      
      [ProtoEnum(Name=@"NONE", Value=1)]
      NONE = 1,
            
      [ProtoEnum(Name=@"SUCCESS", Value=2)]
      SUCCESS = 2,
            
      [ProtoEnum(Name=@"SEND_MESSAGE_TIMEOUT", Value=3)]
      SEND_MESSAGE_TIMEOUT = 3
    }
  
  }
  
  [Serializable, ProtoContract(Name=@"QueryMiniMapProtoRequest")]
  public partial class QueryMiniMapProtoRequest : IExtensible
  {
    
    /// <summary>
    /// Asks for the mini-map of one regionIndex for userId.
    /// </summary>
    private string _userId;
    private int _regionIndex;
    private IExtension extensionObject;
    
    [ProtoMember(1, IsRequired = true, Name=@"userId", DataFormat = DataFormat.Default)]
    public string userId
    {
      get { return _userId; }
      set { _userId = value; }
    }
    
    [ProtoMember(2, IsRequired = true, Name=@"regionIndex", DataFormat = DataFormat.TwosComplement)]
    public int regionIndex
    {
      get { return _regionIndex; }
      set { _regionIndex = value; }
    }

    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
    { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  
  }
  
  [Serializable, ProtoContract(Name=@"QueryMiniMapProtoResponse")]
  public partial class QueryMiniMapProtoResponse : IExtensible
  {
    
    /// <summary>
    /// Mini-map answer: the startLo/startLa and endLo/endLa pairs, an optional mapUrl and the list
    /// of pins. Each optional number defaults to 0 and is left out at that value.
    /// </summary>
    private QueryMiniMapProtoResponse.ResponseCode _code;
    private double _startLo = default(double);
    private double _startLa = default(double);
    private double _endLo = default(double);
    private double _endLa = default(double);
    /// <summary>
    /// Initialised to the same value as its DefaultValue, so an unset mapUrl is not written and
    /// reads back unchanged.
    /// </summary>
    private string _mapUrl = "";
    private IExtension extensionObject;
    private readonly List<QueryMiniMapProtoResponse.MiniMapPinProto> _miniMapPin = new List<QueryMiniMapProtoResponse.MiniMapPinProto>();
    
    [ProtoMember(1, IsRequired = true, Name=@"code", DataFormat = DataFormat.TwosComplement)]
    public QueryMiniMapProtoResponse.ResponseCode code
    {
      get { return _code; }
      set { _code = value; }
    }
    
    /// <summary>
    /// An optional double equal to 0 is not written. A value of exactly 0 therefore comes back from
    /// the field's absence rather than from the stream, which gives the same result.
    /// </summary>
    [DefaultValue(default(double))]
    [ProtoMember(2, IsRequired = false, Name=@"startLo", DataFormat = DataFormat.TwosComplement)]
    public double startLo
    {
      get { return _startLo; }
      set { _startLo = value; }
    }
    
    [DefaultValue(default(double))]
    [ProtoMember(3, IsRequired = false, Name=@"startLa", DataFormat = DataFormat.TwosComplement)]
    public double startLa
    {
      get { return _startLa; }
      set { _startLa = value; }
    }
    
    [DefaultValue(default(double))]
    [ProtoMember(4, IsRequired = false, Name=@"endLo", DataFormat = DataFormat.TwosComplement)]
    public double endLo
    {
      get { return _endLo; }
      set { _endLo = value; }
    }
    
    [DefaultValue(default(double))]
    [ProtoMember(5, IsRequired = false, Name=@"endLa", DataFormat = DataFormat.TwosComplement)]
    public double endLa
    {
      get { return _endLa; }
      set { _endLa = value; }
    }
    
    [DefaultValue("")]
    [ProtoMember(6, IsRequired = false, Name=@"mapUrl", DataFormat = DataFormat.Default)]
    public string mapUrl
    {
      get { return _mapUrl; }
      set { _mapUrl = value; }
    }
    
    /// <summary>
    /// Pins are nested MiniMapPinProto messages, one tag-7 entry each, with key byte 58.
    /// </summary>
    [ProtoMember(7, Name=@"miniMapPin", DataFormat = DataFormat.Default)]
    public List<QueryMiniMapProtoResponse.MiniMapPinProto> miniMapPin
    {
      get { return _miniMapPin; }
    }

    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    
    [ProtoContract(Name=@"ResponseCode")]
    public enum ResponseCode
    {
      
      [ProtoEnum(Name=@"NONE", Value=1)]
      NONE = 1,
            
      [ProtoEnum(Name=@"SUCCESS", Value=2)]
      SUCCESS = 2,
            
      /// <summary>
      /// NULL_REGION_INFO = 3 is the one outcome besides NONE and SUCCESS for this response.
      /// </summary>
      [ProtoEnum(Name=@"NULL_REGION_INFO", Value=3)]
      NULL_REGION_INFO = 3
    }
  
    [Serializable, ProtoContract(Name=@"MiniMapPinProto")]
    public partial class MiniMapPinProto : IExtensible
    {
      
      /// <summary>
      /// A single pin. Every member except bossType is required, so pinType, lo, la and cbdName are
      /// written for every pin even when 0 or empty.
      /// </summary>
      private int _pinType;
      private double _lo;
      private double _la;
      private string _cbdName;
      /// <summary>
      /// bossType defaults to 0 and is left out at that value, so a pin without it costs no extra
      /// bytes.
      /// </summary>
      private int _bossType = default(int);
      private IExtension extensionObject;
      
      [ProtoMember(1, IsRequired = true, Name=@"pinType", DataFormat = DataFormat.TwosComplement)]
      public int pinType
      {
        get { return _pinType; }
        set { _pinType = value; }
      }
      
      [ProtoMember(2, IsRequired = true, Name=@"lo", DataFormat = DataFormat.TwosComplement)]
      public double lo
      {
        get { return _lo; }
        set { _lo = value; }
      }
      
      [ProtoMember(3, IsRequired = true, Name=@"la", DataFormat = DataFormat.TwosComplement)]
      public double la
      {
        get { return _la; }
        set { _la = value; }
      }

      /// <summary>
      /// Required string: it is written as tag 4, key byte 34, followed by its length, even when
      /// empty.
      /// </summary>
      [ProtoMember(4, IsRequired = true, Name=@"cbdName", DataFormat = DataFormat.Default)]
      public string cbdName
      {
        get { return _cbdName; }
        set { _cbdName = value; }
      }
      
      [DefaultValue(default(int))]
      [ProtoMember(5, IsRequired = false, Name=@"bossType", DataFormat = DataFormat.TwosComplement)]
      public int bossType
      {
        get { return _bossType; }
        set { _bossType = value; }
      }

      /// <summary>
      /// The nested class has its own extensionObject, separate from the one on the enclosing
      /// response.
      /// </summary>
      IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
  }
  
  [Serializable, ProtoContract(Name=@"QueryMoneyCatProtoRequest")]
  public partial class QueryMoneyCatProtoRequest : IExtensible
  {
    
    /// <summary>
    /// Pairs the asking userId with homeOwnerId. Both are required strings.
    /// </summary>
    private string _userId;
    private string _homeOwnerId;
    private IExtension extensionObject;
    
    [ProtoMember(1, IsRequired = true, Name=@"userId", DataFormat = DataFormat.Default)]
    public string userId
    {
      get { return _userId; }
      set { _userId = value; }
    }
    
    [ProtoMember(2, IsRequired = true, Name=@"homeOwnerId", DataFormat = DataFormat.Default)]
    public string homeOwnerId
    {
      get { return _homeOwnerId; }
      set { _homeOwnerId = value; }
    }

    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
    { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  
  }
  
  [Serializable, ProtoContract(Name=@"QueryMoneyCatProtoResponse")]
  public partial class QueryMoneyCatProtoResponse : IExtensible
  {
    
    /// <summary>
    /// Money-cat answer: a code and an optional moneyInBubble that defaults to 0.
    /// </summary>
    private QueryMoneyCatProtoResponse.ResponseCode _code;
    private int _moneyInBubble = default(int);
    private IExtension extensionObject;
    
    [ProtoMember(1, IsRequired = true, Name=@"code", DataFormat = DataFormat.TwosComplement)]
    public QueryMoneyCatProtoResponse.ResponseCode code
    {
      get { return _code; }
      set { _code = value; }
    }
    
    /// <summary>
    /// A value of 0 is not sent. A value of 250 goes as key 16 followed by two varint bytes,
    /// because it exceeds 127.
    /// </summary>
    [DefaultValue(default(int))]
    [ProtoMember(2, IsRequired = false, Name=@"moneyInBubble", DataFormat = DataFormat.TwosComplement)]
    public int moneyInBubble
    {
      get { return _moneyInBubble; }
      set { _moneyInBubble = value; }
    }

    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    
    /// <summary>
    /// Two failure members, 3 and 4, sit beside NONE and SUCCESS. Only the numbers travel on the
    /// wire, so renaming a member leaves the encoding intact, while renumbering one does not.
    /// </summary>
    [ProtoContract(Name=@"ResponseCode")]
    public enum ResponseCode
    {
      
      [ProtoEnum(Name=@"NONE", Value=1)]
      NONE = 1,
            
      [ProtoEnum(Name=@"SUCCESS", Value=2)]
      SUCCESS = 2,
            
      [ProtoEnum(Name=@"QUERY_USER_RESOURCE_FUND_ERROR", Value=3)]
      QUERY_USER_RESOURCE_FUND_ERROR = 3,
            
      [ProtoEnum(Name=@"QUERY_FUND_RATE_ERROR", Value=4)]
      QUERY_FUND_RATE_ERROR = 4
    }
  
  }
  
  [Serializable, ProtoContract(Name=@"QueryNpcProtoRequest")]
  public partial class QueryNpcProtoRequest : IExtensible
  {
    
    /// <summary>
    /// NPC query for one regionIndex, narrowed by any number of ids in _blockId.
    /// </summary>
    private string _userId;
    private int _regionIndex;
    private IExtension extensionObject;
    private readonly List<int> _blockId = new List<int>();
    
    [ProtoMember(1, IsRequired = true, Name=@"userId", DataFormat = DataFormat.Default)]
    public string userId
    {
      get { return _userId; }
      set { _userId = value; }
    }
    
    [ProtoMember(2, IsRequired = true, Name=@"regionIndex", DataFormat = DataFormat.TwosComplement)]
    public int regionIndex
    {
      get { return _regionIndex; }
      set { _regionIndex = value; }
    }
    
    /// <summary>
    /// A repeated int without packing: each id is written with its own key byte 24. The ids 3, 7
    /// and 9 encode as 24 3 24 7 24 9, and an empty list writes nothing.
    /// </summary>
    [ProtoMember(3, Name=@"blockId", DataFormat = DataFormat.TwosComplement)]
    public List<int> blockId
    {
      get { return _blockId; }
    }

    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
    { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  
  }
  
  [Serializable, ProtoContract(Name=@"QueryNpcProtoResponse")]
  public partial class QueryNpcProtoResponse : IExtensible
  {
    
    /// <summary>
    /// Two result lists: full NpcInfoProto messages in worldNpc and bare ints in userNpc.
    /// </summary>
    private QueryNpcProtoResponse.ResponseCode _code;
    private IExtension extensionObject;
    private readonly List<NpcInfoProto> _worldNpc = new List<NpcInfoProto>();
    private readonly List<int> _userNpc = new List<int>();
    
    [ProtoMember(1, IsRequired = true, Name=@"code", DataFormat = DataFormat.TwosComplement)]
    public QueryNpcProtoResponse.ResponseCode code
    {
      get { return _code; }
      set { _code = value; }
    }
    
    [ProtoMember(2, Name=@"worldNpc", DataFormat = DataFormat.Default)]
    public List<NpcInfoProto> worldNpc
    {
      get { return _worldNpc; }
    }
    
    /// <summary>
    /// Same unpacked repeated-int layout as the request's blockId, here under tag 3.
    /// </summary>
    [ProtoMember(3, Name=@"userNpc", DataFormat = DataFormat.TwosComplement)]
    public List<int> userNpc
    {
      get { return _userNpc; }
    }

    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    
    [ProtoContract(Name=@"ResponseCode")]
    public enum ResponseCode
    {
      
      [ProtoEnum(Name=@"NONE", Value=1)]
      NONE = 1,
            
      [ProtoEnum(Name=@"SUCCESS", Value=2)]
      SUCCESS = 2
    }
  
  }
  
  [Serializable, ProtoContract(Name=@"QueryOnSaleProductionProtoRequest")]
  public partial class QueryOnSaleProductionProtoRequest : IExtensible
  {
    
    /// <summary>
    /// Same six required fields and tags as the manufacture-shopkeeper request, so both encode one
    /// spot byte for byte alike. Only the message type differs.
    /// </summary>
    private string _userId;
    private int _buildingType;
    private int _regionIndex;
    private int _blockId;
    private int _brickX;
    private int _brickZ;
    private IExtension extensionObject;
    
    [ProtoMember(1, IsRequired = true, Name=@"userId", DataFormat = DataFormat.Default)]
    public string userId
    {
      get { return _userId; }
      set { _userId = value; }
    }
    
    [ProtoMember(2, IsRequired = true, Name=@"buildingType", DataFormat = DataFormat.TwosComplement)]
    public int buildingType
    {
      get { return _buildingType; }
      set { _buildingType = value; }
    }
    
    [ProtoMember(3, IsRequired = true, Name=@"regionIndex", DataFormat = DataFormat.TwosComplement)]
    public int regionIndex
    {
      get { return _regionIndex; }
      set { _regionIndex = value; }
    }
    
    [ProtoMember(4, IsRequired = true, Name=@"blockId", DataFormat = DataFormat.TwosComplement)]
    public int blockId
    {
      get { return _blockId; }
      set { _blockId = value; }
    }
    
    [ProtoMember(5, IsRequired = true, Name=@"brickX", DataFormat = DataFormat.TwosComplement)]
    public int brickX
    {
      get { return _brickX; }
      set { _brickX = value; }
    }
    
    [ProtoMember(6, IsRequired = true, Name=@"brickZ", DataFormat = DataFormat.TwosComplement)]
    public int brickZ
    {
      get { return _brickZ; }
      set { _brickZ = value; }
    }

    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  
  }
  
  [Serializable, ProtoContract(Name=@"QueryOnSaleProductionProtoResponse")]
  public partial class QueryOnSaleProductionProtoResponse : IExtensible
  {
    
    /// <summary>
    /// Returns slots as the shopkeeper response does, but without an earnings field.
    /// </summary>
    private QueryOnSaleProductionProtoResponse.ResponseCode _code;
    private IExtension extensionObject;
    private readonly List<ManufactureShopSlotInfoProto> _slot = new List<ManufactureShopSlotInfoProto>();
    
    [ProtoMember(1, IsRequired = true, Name=@"code", DataFormat = DataFormat.TwosComplement)]
    public QueryOnSaleProductionProtoResponse.ResponseCode code
    {
      get { return _code; }
      set { _code = value; }
    }
    
    [ProtoMember(2, Name=@"slot", DataFormat = DataFormat.Default)]
    public List<ManufactureShopSlotInfoProto> slot
    {
      get { return _slot; }
    }

    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    
    [ProtoContract(Name=@"ResponseCode")]
    public enum ResponseCode
    {
      
      [ProtoEnum(Name=@"NONE", Value=1)]
      NONE = 1,
            
      [ProtoEnum(Name=@"SUCCESS", Value=2)]
      SUCCESS = 2
    }
  
  }
  
}
