#pragma warning disable 1591, 0612
#region Designer generated code

using pb = global::ProtoBuf;
using global::System;
using global::System.Collections.Generic;
namespace ZalteNo {
  
  /// <summary>
  /// The wire identity of every member is its ProtoMember tag number, not the property name.
  /// Renaming a property keeps compatibility, but changing a tag breaks it with any peer using the
  /// old numbering.
  /// </summary>
  [global::ProtoBuf.ProtoContract(Name=@"GetMapWithDirectionResponse")]
  [global::System.Serializable]
  public class GetMapWithDirectionResponse : pb::IExtensible {
    /// <summary>
    /// protobuf-net creates the instance through this empty public constructor and then assigns
    /// decoded fields, so any field initializer runs before decoding.
    /// </summary>
    public GetMapWithDirectionResponse() {}
    
    /// <summary>
    /// The list is created once and has no setter, so callers fill it with Add. protobuf-net
    /// appends each decoded element to it, which means decoding into an instance that already holds
    /// ids adds to them rather than replacing them. No IsPacked is set, so every id is written with
    /// its own tag 1, and a negative id takes ten bytes under TwosComplement.
    /// </summary>
    private readonly global::System.Collections.Generic.List<int> _blockid = new global::System.Collections.Generic.List<int>();
    [global::ProtoBuf.ProtoMember(1, Name=@"blockid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public global::System.Collections.Generic.List<int> blockid {
      get { return _blockid; }
    }
  
    private GetMapWithDirectionResponse.Direction _direction;
    /// <summary>
    /// IsRequired forces direction onto the wire even when it holds Up, whose value 0 is also the
    /// field's initial value.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"direction", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public GetMapWithDirectionResponse.Direction direction {
      get { return _direction; }
      set { _direction = value; }
    }
    private pb::IExtension extensionObject;

    /// <summary>
    /// The ProtoEnum Value is the number sent on the wire. Direction starts at 0, so a new response
    /// reads as Up until direction is set.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name=@"Direction")]
    public enum Direction {
            
      [global::ProtoBuf.ProtoEnum(Name=@"Up", Value=0)]
      Up = 0,
            
      [global::ProtoBuf.ProtoEnum(Name=@"Down", Value=1)]
      Down = 1,
            
      [global::ProtoBuf.ProtoEnum(Name=@"Left", Value=2)]
      Left = 2,
            
      [global::ProtoBuf.ProtoEnum(Name=@"Right", Value=3)]
      Right = 3
    }
  
    /// <summary>
    /// Passes the field by ref so the library helper can create and store the extension object the
    /// first time one is needed. protobuf-net keeps fields with undeclared tags there, so they are
    /// written back out when the message is reserialized.
    /// </summary>
    pb::IExtension pb::IExtensible.GetExtensionObject(bool createIfMissing)
      { return pb::Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  /// <summary>
  /// Both coordinates are required doubles, so each is written even when it is 0.0. A double always
  /// occupies a fixed eight bytes on the wire.
  /// </summary>
  [global::ProtoBuf.ProtoContract(Name=@"GetStartLoLaRequest")]
  [global::System.Serializable]
  public class GetStartLoLaRequest : pb::IExtensible {
    public GetStartLoLaRequest() {}
    
    private double _longitude;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"longitude", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public double longitude {
      get { return _longitude; }
      set { _longitude = value; }
    }
  
    private double _latitude;
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"latitude", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public double latitude {
      get { return _latitude; }
      set { _latitude = value; }
    }
    private pb::IExtension extensionObject;

    pb::IExtension pb::IExtensible.GetExtensionObject(bool createIfMissing)
      { return pb::Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  /// <summary>
  /// All four bounds are optional with a default of 0.0, and protobuf-net skips a value equal to
  /// its default. A bound of exactly 0.0 is therefore never sent and reads back as 0.0. The
  /// receiver cannot tell an absent bound from a real zero.
  /// </summary>
  [global::ProtoBuf.ProtoContract(Name=@"GetStartLoLaResponse")]
  [global::System.Serializable]
  public class GetStartLoLaResponse : pb::IExtensible {
    public GetStartLoLaResponse() {}
    
    private double _startBlockLo;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"startBlockLo", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(double))]
    public double startBlockLo {
      get { return _startBlockLo; }
      set { _startBlockLo = value; }
    }
  
    private double _endBlockLo;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"endBlockLo", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(double))]
    public double endBlockLo {
      get { return _endBlockLo; }
      set { _endBlockLo = value; }
    }
  
    private double _startBlockLa;
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"startBlockLa", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(double))]
    public double startBlockLa {
      get { return _startBlockLa; }
      set { _startBlockLa = value; }
    }
  
    private double _endBlockLa;
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"endBlockLa", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(double))]
    public double endBlockLa {
      get { return _endBlockLa; }
      set { _endBlockLa = value; }
    }
    private pb::IExtension extensionObject;

    pb::IExtension pb::IExtensible.GetExtensionObject(bool createIfMissing)
      { return pb::Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  /// <summary>
  /// All five strings are required. They travel as length-prefixed UTF-8, so the text of
  /// originalJson and signature is carried unchanged between peers.
  /// </summary>
  [global::ProtoBuf.ProtoContract(Name=@"GooglePlayIapProtoRequest")]
  [global::System.Serializable]
  public class GooglePlayIapProtoRequest : pb::IExtensible {
    public GooglePlayIapProtoRequest() {}
    
    private string _userId;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"userId", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string userId {
      get { return _userId; }
      set { _userId = value; }
    }
  
    private string _productId;
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"productId", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string productId {
      get { return _productId; }
      set { _productId = value; }
    }
  
    private string _token;
    [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"token", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string token {
      get { return _token; }
      set { _token = value; }
    }
  
    private string _originalJson;
    [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name=@"originalJson", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string originalJson {
      get { return _originalJson; }
      set { _originalJson = value; }
    }
  
    private string _signature;
    [global::ProtoBuf.ProtoMember(5, IsRequired = true, Name=@"signature", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string signature {
      get { return _signature; }
      set { _signature = value; }
    }
    private pb::IExtension extensionObject;

    pb::IExtension pb::IExtensible.GetExtensionObject(bool createIfMissing)
      { return pb::Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  /// <summary>
  /// The code field is required, while userDiamond is optional.
  /// </summary>
  [global::ProtoBuf.ProtoContract(Name=@"GooglePlayIapProtoResponse")]
  [global::System.Serializable]
  public class GooglePlayIapProtoResponse : pb::IExtensible {
    public GooglePlayIapProtoResponse() {}
    
    /// <summary>
    /// ResponseCode starts at 1, so a newly built response holds 0 in code. That matches no member,
    /// so code must be set before the response is serialized.
    /// </summary>
    private GooglePlayIapProtoResponse.ResponseCode _code;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"code", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public GooglePlayIapProtoResponse.ResponseCode code {
      get { return _code; }
      set { _code = value; }
    }
  
    /// <summary>
    /// userDiamond defaults to 0 and is left off the wire when it equals 0. A response without tag
    /// 2 reads back as 0 diamonds.
    /// </summary>
    private int _userDiamond;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"userDiamond", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int userDiamond {
      get { return _userDiamond; }
      set { _userDiamond = value; }
    }
    private pb::IExtension extensionObject;

    /// <summary>
    /// Wire numbers run from 1 to 9. NONE and SUCCESS take 1 and 2, and the remaining values name
    /// distinct outcomes of the purchase check.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name=@"ResponseCode")]
    public enum ResponseCode {
            
      [global::ProtoBuf.ProtoEnum(Name=@"NONE", Value=1)]
      NONE = 1,
            
      [global::ProtoBuf.ProtoEnum(Name=@"SUCCESS", Value=2)]
      SUCCESS = 2,
            
      [global::ProtoBuf.ProtoEnum(Name=@"DUPLICATED_ORDER_ID", Value=3)]
      DUPLICATED_ORDER_ID = 3,
            
      [global::ProtoBuf.ProtoEnum(Name=@"UDPATE_USER_IAP_DB_ERROR_SE", Value=4)]
      UDPATE_USER_IAP_DB_ERROR_SE = 4,
            
      [global::ProtoBuf.ProtoEnum(Name=@"UDPATE_USER_DIAMOND_DB_ERROR_SE", Value=5)]
      UDPATE_USER_DIAMOND_DB_ERROR_SE = 5,
            
      [global::ProtoBuf.ProtoEnum(Name=@"UNKNOWN_PRODUCT_ID", Value=6)]
      UNKNOWN_PRODUCT_ID = 6,
            
      [global::ProtoBuf.ProtoEnum(Name=@"TOKEN_VERIFICATION_ERROR", Value=7)]
      TOKEN_VERIFICATION_ERROR = 7,
            
      [global::ProtoBuf.ProtoEnum(Name=@"SIGNATURE_VERIFICATION_ERROR", Value=8)]
      SIGNATURE_VERIFICATION_ERROR = 8,
            
      [global::ProtoBuf.ProtoEnum(Name=@"PURCHASE_DATA_MISMATCH", Value=9)]
      PURCHASE_DATA_MISMATCH = 9
    }
  
    pb::IExtension pb::IExtensible.GetExtensionObject(bool createIfMissing)
      { return pb::Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  /// <summary>
  /// All four chat strings are required and are sent even when empty.
  /// </summary>
  [global::ProtoBuf.ProtoContract(Name=@"GuildChatProtoRequest")]
  [global::System.Serializable]
  public class GuildChatProtoRequest : pb::IExtensible {
    public GuildChatProtoRequest() {}
    
    private string _userId;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"userId", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string userId {
      get { return _userId; }
      set { _userId = value; }
    }
  
    private string _senderName;
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"senderName", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string senderName {
      get { return _senderName; }
      set { _senderName = value; }
    }
  
    private string _guild;
    [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"guild", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string guild {
      get { return _guild; }
      set { _guild = value; }
    }
  
    private string _content;
    [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name=@"content", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string content {
      get { return _content; }
      set { _content = value; }
    }
    private pb::IExtension extensionObject;

    pb::IExtension pb::IExtensible.GetExtensionObject(bool createIfMissing)
      { return pb::Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  /// <summary>
  /// The response carries only a result code. Its enum has just NONE (1) and SUCCESS (2), so 0, the
  /// initial value, is not a member.
  /// </summary>
  [global::ProtoBuf.ProtoContract(Name=@"GuildChatProtoResponse")]
  [global::System.Serializable]
  public class GuildChatProtoResponse : pb::IExtensible {
    public GuildChatProtoResponse() {}
    
    private GuildChatProtoResponse.ResponseCode _code;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"code", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public GuildChatProtoResponse.ResponseCode code {
      get { return _code; }
      set { _code = value; }
    }
    private pb::IExtension extensionObject;

    [global::ProtoBuf.ProtoContract(Name=@"ResponseCode")]
    public enum ResponseCode {
            
      [global::ProtoBuf.ProtoEnum(Name=@"NONE", Value=1)]
      NONE = 1,
            
      [global::ProtoBuf.ProtoEnum(Name=@"SUCCESS", Value=2)]
      SUCCESS = 2
    }
  
    pb::IExtension pb::IExtensible.GetExtensionObject(bool createIfMissing)
      { return pb::Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  /// <summary>
  /// Tag numbers belong to each message separately. senderName is tag 2 in GuildChatProtoRequest
  /// but tag 4 here, and content moves from 4 to 5, while guild stays at 3. Copying a request into
  /// this push must therefore go property by property, never by tag.
  /// </summary>
  [global::ProtoBuf.ProtoContract(Name=@"GuildChatProtoServerPush")]
  [global::System.Serializable]
  public class GuildChatProtoServerPush : pb::IExtensible {
    public GuildChatProtoServerPush() {}
    
    /// <summary>
    /// This code is required and uses its own nested ResponseCode, separate from the enum in
    /// GuildChatProtoResponse, though both map 1 and 2 the same way.
    /// </summary>
    private GuildChatProtoServerPush.ResponseCode _code;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"code", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public GuildChatProtoServerPush.ResponseCode code {
      get { return _code; }
      set { _code = value; }
    }
  
    private string _sender;
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"sender", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string sender {
      get { return _sender; }
      set { _sender = value; }
    }
  
    private string _guild;
    [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"guild", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string guild {
      get { return _guild; }
      set { _guild = value; }
    }
  
    private string _senderName;
    [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name=@"senderName", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string senderName {
      get { return _senderName; }
      set { _senderName = value; }
    }
  
    private string _content;
    [global::ProtoBuf.ProtoMember(5, IsRequired = true, Name=@"content", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string content {
      get { return _content; }
      set { _content = value; }
    }
    private pb::IExtension extensionObject;

    [global::ProtoBuf.ProtoContract(Name=@"ResponseCode")]
    public enum ResponseCode {
            
      [global::ProtoBuf.ProtoEnum(Name=@"NONE", Value=1)]
      NONE = 1,
            
      [global::ProtoBuf.ProtoEnum(Name=@"SUCCESS", Value=2)]
      SUCCESS = 2
    }
  
    pb::IExtension pb::IExtensible.GetExtensionObject(bool createIfMissing)
      { return pb::Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  /// <summary>
  /// Eleven members, from id through rank, are required and always written. Only notice (tag 12) is
  /// optional.
  /// </summary>
  [global::ProtoBuf.ProtoContract(Name=@"GuildInfoProto")]
  [global::System.Serializable]
  public class GuildInfoProto : pb::IExtensible {
    public GuildInfoProto() {}
    
    private string _id;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"id", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string id {
      get { return _id; }
      set { _id = value; }
    }
  
    private string _name;
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"name", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string name {
      get { return _name; }
      set { _name = value; }
    }
  
    /// <summary>
    /// regionIndex, blockId, brickX and brickZ are plain varints under TwosComplement. Small
    /// non-negative values take one or two bytes, while any negative value takes ten.
    /// </summary>
    private int _regionIndex;
    [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"regionIndex", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int regionIndex {
      get { return _regionIndex; }
      set { _regionIndex = value; }
    }
  
    private int _blockId;
    [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name=@"blockId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int blockId {
      get { return _blockId; }
      set { _blockId = value; }
    }
  
    private int _brickX;
    [global::ProtoBuf.ProtoMember(5, IsRequired = true, Name=@"brickX", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int brickX {
      get { return _brickX; }
      set { _brickX = value; }
    }
  
    private int _brickZ;
    [global::ProtoBuf.ProtoMember(6, IsRequired = true, Name=@"brickZ", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int brickZ {
      get { return _brickZ; }
      set { _brickZ = value; }
    }
  
    private string _captain;
    [global::ProtoBuf.ProtoMember(7, IsRequired = true, Name=@"captain", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string captain {
      get { return _captain; }
      set { _captain = value; }
    }
  
    private int _level;
    [global::ProtoBuf.ProtoMember(8, IsRequired = true, Name=@"level", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int level {
      get { return _level; }
      set { _level = value; }
    }
  
    private int _luxury;
    [global::ProtoBuf.ProtoMember(9, IsRequired = true, Name=@"luxury", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int luxury {
      get { return _luxury; }
      set { _luxury = value; }
    }
  
    /// <summary>
    /// The member name memeberCnt, spelled as it stands, is only the schema name. Peers match this
    /// field by tag 10.
    /// </summary>
    private int _memeberCnt;
    [global::ProtoBuf.ProtoMember(10, IsRequired = true, Name=@"memeberCnt", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int memeberCnt {
      get { return _memeberCnt; }
      set { _memeberCnt = value; }
    }
  
    private int _rank;
    [global::ProtoBuf.ProtoMember(11, IsRequired = true, Name=@"rank", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int rank {
      get { return _rank; }
      set { _rank = value; }
    }
  
    /// <summary>
    /// notice starts as string.Empty to match DefaultValue(""), so an empty notice is omitted. A
    /// message lacking tag 12 decodes to "" rather than null.
    /// </summary>
    private string _notice = string.Empty;
    [global::ProtoBuf.ProtoMember(12, IsRequired = false, Name=@"notice", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string notice {
      get { return _notice; }
      set { _notice = value; }
    }
    private pb::IExtension extensionObject;

    pb::IExtension pb::IExtensible.GetExtensionObject(bool createIfMissing)
      { return pb::Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  /// <summary>
  /// userId, slot and resId are all required and written even when slot or resId is 0.
  /// </summary>
  [global::ProtoBuf.ProtoContract(Name=@"HandInGoodProtoRequest")]
  [global::System.Serializable]
  public class HandInGoodProtoRequest : pb::IExtensible {
    public HandInGoodProtoRequest() {}
    
    private string _userId;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"userId", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string userId {
      get { return _userId; }
      set { _userId = value; }
    }
  
    private int _slot;
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"slot", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int slot {
      get { return _slot; }
      set { _slot = value; }
    }
  
    private int _resId;
    [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"resId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int resId {
      get { return _resId; }
      set { _resId = value; }
    }
    private pb::IExtension extensionObject;

    pb::IExtension pb::IExtensible.GetExtensionObject(bool createIfMissing)
      { return pb::Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  [global::ProtoBuf.ProtoContract(Name=@"HandInGoodProtoResponse")]
  [global::System.Serializable]
  public class HandInGoodProtoResponse : pb::IExtensible {
    public HandInGoodProtoResponse() {}
    
    /// <summary>
    /// code is required and its enum starts at 1, so it must be assigned before sending.
    /// </summary>
    private HandInGoodProtoResponse.ResponseCode _code;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"code", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public HandInGoodProtoResponse.ResponseCode code {
      get { return _code; }
      set { _code = value; }
    }
  
    /// <summary>
    /// Each PropInfoProto in the list is written as its own length-delimited sub-message under tag
    /// 2. An empty list writes nothing. As with blockid, decoding appends to the existing list
    /// rather than replacing it.
    /// </summary>
    private readonly global::System.Collections.Generic.List<PropInfoProto> _userProto = new global::System.Collections.Generic.List<PropInfoProto>();
    [global::ProtoBuf.ProtoMember(2, Name=@"userProto", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<PropInfoProto> userProto {
      get { return _userProto; }
    }
  
    /// <summary>
    /// userMoney is a long, so amounts past the int range fit. Like userDiamond, a value of 0 is
    /// not written and an absent field reads as 0.
    /// </summary>
    private long _userMoney;
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"userMoney", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(long))]
    public long userMoney {
      get { return _userMoney; }
      set { _userMoney = value; }
    }
    private pb::IExtension extensionObject;

    /// <summary>
    /// Values 1 and 2 are NONE and SUCCESS. Values 3 through 9 each name a separate failure, some
    /// for storage errors and the rest for rule checks on the hand-in.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name=@"ResponseCode")]
    public enum ResponseCode {
            
      [global::ProtoBuf.ProtoEnum(Name=@"NONE", Value=1)]
      NONE = 1,
            
      [global::ProtoBuf.ProtoEnum(Name=@"SUCCESS", Value=2)]
      SUCCESS = 2,
            
      [global::ProtoBuf.ProtoEnum(Name=@"HANDIN_DB_ERROR_SE", Value=3)]
      HANDIN_DB_ERROR_SE = 3,
            
      [global::ProtoBuf.ProtoEnum(Name=@"UPDATE_USER_MONEY_DB_ERROR_SE", Value=4)]
      UPDATE_USER_MONEY_DB_ERROR_SE = 4,
            
      [global::ProtoBuf.ProtoEnum(Name=@"UPDATE_USER_INVENTORY_DB_ERROR_SE", Value=5)]
      UPDATE_USER_INVENTORY_DB_ERROR_SE = 5,
            
      [global::ProtoBuf.ProtoEnum(Name=@"QUERY_JUDGEINFO_ERROR_SE", Value=6)]
      QUERY_JUDGEINFO_ERROR_SE = 6,
            
      [global::ProtoBuf.ProtoEnum(Name=@"EXCEED_HANDIN_COUNT_MAX", Value=7)]
      EXCEED_HANDIN_COUNT_MAX = 7,
            
      [global::ProtoBuf.ProtoEnum(Name=@"HANDIN_RESID_MISMATCH", Value=8)]
      HANDIN_RESID_MISMATCH = 8,
            
      [global::ProtoBuf.ProtoEnum(Name=@"NOT_ENOUGH_PROP", Value=9)]
      NOT_ENOUGH_PROP = 9
    }
  
    pb::IExtension pb::IExtensible.GetExtensionObject(bool createIfMissing)
      { return pb::Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  /// <summary>
  /// The heartbeat request carries only the required userId.
  /// </summary>
  [global::ProtoBuf.ProtoContract(Name=@"HeartbeatProtoRequest")]
  [global::System.Serializable]
  public class HeartbeatProtoRequest : pb::IExtensible {
    public HeartbeatProtoRequest() {}
    
    private string _userId;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"userId", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string userId {
      get { return _userId; }
      set { _userId = value; }
    }
    private pb::IExtension extensionObject;

    pb::IExtension pb::IExtensible.GetExtensionObject(bool createIfMissing)
      { return pb::Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  [global::ProtoBuf.ProtoContract(Name=@"HeartbeatProtoResponse")]
  [global::System.Serializable]
  public class HeartbeatProtoResponse : pb::IExtensible {
    public HeartbeatProtoResponse() {}
    
    /// <summary>
    /// The response code is required. needRestart and gameVersion are optional and are omitted
    /// while they hold their defaults.
    /// </summary>
    private HeartbeatProtoResponse.ResponseCode _code;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"code", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public HeartbeatProtoResponse.ResponseCode code {
      get { return _code; }
      set { _code = value; }
    }
  
    /// <summary>
    /// needRestart defaults to false, so false is never sent. A receiver sees true only when the
    /// sender set it explicitly.
    /// </summary>
    private bool _needRestart;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"needRestart", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(default(bool))]
    public bool needRestart {
      get { return _needRestart; }
      set { _needRestart = value; }
    }
  
    /// <summary>
    /// gameVersion starts as string.Empty to match DefaultValue(""), so an unset version is omitted
    /// and decodes to "" rather than null.
    /// </summary>
    private string _gameVersion = string.Empty;
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"gameVersion", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string gameVersion {
      get { return _gameVersion; }
      set { _gameVersion = value; }
    }
    private pb::IExtension extensionObject;

    /// <summary>
    /// Like the other result enums, this one starts at 1, leaving 0 (a new response's initial code)
    /// outside the defined members.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name=@"ResponseCode")]
    public enum ResponseCode {
            
      [global::ProtoBuf.ProtoEnum(Name=@"NONE", Value=1)]
      NONE = 1,
            
      [global::ProtoBuf.ProtoEnum(Name=@"SUCCESS", Value=2)]
      SUCCESS = 2
    }
  
    pb::IExtension pb::IExtensible.GetExtensionObject(bool createIfMissing)
      { return pb::Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}

#endregion
#pragma warning restore 1591, 0612
