/*
 * Declares protobuf-net message contracts: plain property bags whose attributes bind each property
 * to a numbered field tag, which protobuf-net reads to encode and decode them. The four response
 * and request classes hold a result code or user id plus typed fields and lists. Smaller records
 * such as PropInfoProto, PetInfoProto and PersonalResourceProto are nested inside them, and
 * PropInfoProto is reused by four classes. No state is shared between instances; each keeps its
 * own lazily created store for unknown fields. Repeated fields are lists created once and exposed
 * without setters, so decoding adds into the existing list instead of replacing it.
 */
namespace ZalteNo {
  using System;
  using System.Collections.Generic;
  
  using ProtoBuf;

  /// <summary>
  /// Response with a result code (tag 1), a list of PropInfoProto entries (tag 2) and one optional
  /// int total (tag 3); the contract name matches the class name and is what protobuf-net uses for
  /// this message in a schema.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"OccupyCommunalityProtoResponse")]
  public class OccupyCommunalityProtoResponse : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// Starts as 0, which matches no ResponseCode member because the enum's values begin at 1, so a
    /// new instance carries no named code until code is assigned.
    /// </summary>
    private ZalteNo.OccupyCommunalityProtoResponse.ResponseCode _code;
    private int _userGuildDonation;
    /// <summary>
    /// Created once and never replaced; protobuf-net adds decoded elements to this same list, so
    /// merging a decoded message into an object whose list was already filled keeps the old entries
    /// and appends the new ones.
    /// </summary>
    private readonly global::System.Collections.Generic.List<ZalteNo.PropInfoProto> _userParters = new global::System.Collections.Generic.List<ZalteNo.PropInfoProto>();
    /// <summary>
    /// Wire values are the numbers given in each ProtoEnum attribute, so renumbering an existing
    /// member changes what a peer decodes for it.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name=@"ResponseCode")]
    public enum ResponseCode
    {
            
      /// <summary>
      /// The lowest value is 1 rather than 0, so default(ResponseCode) is not one of these names.
      /// </summary>
      [global::ProtoBuf.ProtoEnum(Name=@"NONE", Value=1)]
      NONE = 1,
            
      [global::ProtoBuf.ProtoEnum(Name=@"SUCCESS", Value=2)]
      SUCCESS = 2,
            
      /// <summary>
      /// Members from 3 upward each name a distinct non-success outcome the sender can report;
      /// callers tell them apart only by these numbers.
      /// </summary>
      [global::ProtoBuf.ProtoEnum(Name=@"DECREASE_USER_PARTERS_DB_ERROR_SE", Value=3)]
      DECREASE_USER_PARTERS_DB_ERROR_SE = 3,
            
      [global::ProtoBuf.ProtoEnum(Name=@"INCREASE_USER_GUILD_DONATION_DB_ERROR_SE", Value=4)]
      INCREASE_USER_GUILD_DONATION_DB_ERROR_SE = 4,
            
      [global::ProtoBuf.ProtoEnum(Name=@"QUERY_JUDGE_INFO_ERROR_SE", Value=5)]
      QUERY_JUDGE_INFO_ERROR_SE = 5,
            
      [global::ProtoBuf.ProtoEnum(Name=@"EMPTY_USER_GUILD_OR_GUILD_MISMATCH", Value=6)]
      EMPTY_USER_GUILD_OR_GUILD_MISMATCH = 6,
            
      [global::ProtoBuf.ProtoEnum(Name=@"PARTER_RESOURCE_IS_NOT_ENOUGH", Value=7)]
      PARTER_RESOURCE_IS_NOT_ENOUGH = 7,
            
      [global::ProtoBuf.ProtoEnum(Name=@"PARTER_RESOURCE_ID_ERROR", Value=8)]
      PARTER_RESOURCE_ID_ERROR = 8
    }
  
    /// <summary>
    /// Tag 1 with IsRequired set, so protobuf-net writes it on every encode, even when it holds the
    /// lowest value; TwosComplement sends the enum as a plain varint.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"code", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public ZalteNo.OccupyCommunalityProtoResponse.ResponseCode code
    {
      get { return _code; }
      set { _code = value; }
    }
    /// <summary>
    /// Tag 2 is a repeated field; an empty list writes nothing, and each element goes out as its
    /// own length-delimited PropInfoProto.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, Name=@"userParters", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public List<ZalteNo.PropInfoProto> userParters
    {
      get { return _userParters; }
    }
  
    /// <summary>
    /// Optional tag 3 with a default of 0: a value of 0 is not written, and a missing field reads
    /// back as 0, so a receiver cannot tell an absent total from a zero one.
    /// </summary>
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"userGuildDonation", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int userGuildDonation
    {
      get { return _userGuildDonation; }
      set { _userGuildDonation = value; }
    }
    /// <summary>
    /// Holds fields whose tags this class does not declare, so they survive a decode followed by a
    /// re-encode.
    /// </summary>
    private ProtoBuf.IExtension extensionObject;

    /// <summary>
    /// Explicit interface implementation that delegates to the library helper; storage is allocated
    /// only when createIfMissing is true, otherwise the field may stay null.
    /// </summary>
    ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  /// <summary>
  /// Request with exactly two fields, both required, so both are written on every encode.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"OpenTreasureProtoRequest")]
  public class OpenTreasureProtoRequest : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// Null until assigned; nothing here checks it before encoding.
    /// </summary>
    private string _userId;
    private int _treasureType;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"userId", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string userId
    {
      get { return _userId; }
      set { _userId = value; }
    }

    /// <summary>
    /// Plain varint via TwosComplement: non-negative values take one to five bytes, while any
    /// negative value takes ten.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"treasureType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int treasureType
    {
      get { return _treasureType; }
      set { _treasureType = value; }
    }
    private ProtoBuf.IExtension extensionObject;

    ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  /// <summary>
  /// Response combining a result code, two separate PropInfoProto lists (tags 2 and 6) and three
  /// optional numeric totals (tags 3 to 5).
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"OpenTreasureProtoResponse")]
  public class OpenTreasureProtoResponse : global::ProtoBuf.IExtensible
  {
    private ZalteNo.OpenTreasureProtoResponse.ResponseCode _code;
    /// <summary>
    /// Same element type as _userProp but a different tag, so adding to the wrong list changes
    /// which field the receiver sees the entries in.
    /// </summary>
    private readonly global::System.Collections.Generic.List<ZalteNo.PropInfoProto> _propReward = new global::System.Collections.Generic.List<ZalteNo.PropInfoProto>();
    /// <summary>
    /// A long, unlike the int cube and diamond totals beside it, so it is encoded as a 64-bit
    /// varint and copying it into an int can overflow.
    /// </summary>
    private long _userMoney;
    private int _userCube;
    private int _userDiamond;
    private readonly global::System.Collections.Generic.List<ZalteNo.PropInfoProto> _userProp = new global::System.Collections.Generic.List<ZalteNo.PropInfoProto>();
    /// <summary>
    /// Only two named codes exist here, 1 and 2, so this response has no member for a specific
    /// failure.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name=@"ResponseCode")]
    public enum ResponseCode
    {
            
      [global::ProtoBuf.ProtoEnum(Name=@"NONE", Value=1)]
      NONE = 1,
            
      [global::ProtoBuf.ProtoEnum(Name=@"SUCCESS", Value=2)]
      SUCCESS = 2
    }
    /// <summary>
    /// Required like every code field in these responses, so it is always written.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"code", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public ZalteNo.OpenTreasureProtoResponse.ResponseCode code
    {
      get { return _code; }
      set { _code = value; }
    }
    /// <summary>
    /// Repeated tag 2; the getter returns the single backing list, which callers fill with Add.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, Name=@"propReward", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public List<ZalteNo.PropInfoProto> propReward
    {
      get { return _propReward; }
    }
  
    /// <summary>
    /// Optional with default 0: a zero value is left off the wire and an absent field decodes as 0.
    /// </summary>
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"userMoney", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(long))]
    public long userMoney
    {
      get { return _userMoney; }
      set { _userMoney = value; }
    }
    /// <summary>
    /// Same optional rule as userMoney, on tag 4 as a 32-bit varint.
    /// </summary>
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"userCube", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int userCube
    {
      get { return _userCube; }
      set { _userCube = value; }
    }
    /// <summary>
    /// Tag 5, optional, default 0, so zero is omitted when encoding.
    /// </summary>
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"userDiamond", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int userDiamond
    {
      get { return _userDiamond; }
      set { _userDiamond = value; }
    }
    /// <summary>
    /// Repeated tag 6, separate from propReward on tag 2.
    /// </summary>
    [global::ProtoBuf.ProtoMember(6, Name=@"userProp", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public List<ZalteNo.PropInfoProto> userProp
    {
      get { return _userProp; }
    }
    /// <summary>
    /// Unknown-field store for this message, created only when the library asks for it.
    /// </summary>
    private ProtoBuf.IExtension extensionObject;

    ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  /// <summary>
  /// Profile record with required fields on tags 1 to 10, a repeated list on tag 12 and optional
  /// fields on tags 11 and 13 to 16; two of the required fields, career and mount, are nested
  /// messages.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"OtherUserProfileProto")]
  public class OtherUserProfileProto : global::ProtoBuf.IExtensible
  {
    private string _userId;
    private string _name;
    private int _sex;
    private int _diamond;
    private int _level;
    /// <summary>
    /// Nested message on a required tag; it stays null until assigned, since the constructor does
    /// not create one.
    /// </summary>
    private ZalteNo.CareerInfoProto _career;
    private ZalteNo.MountInfoProto _mount;
    private int _reputation;
    /// <summary>
    /// Long on a required tag, so it is written as a 64-bit varint even when 0.
    /// </summary>
    private long _reviveDueTime;
    private string _roadName;
    /// <summary>
    /// Starts as "", matching the DefaultValue("") on the property, so an empty guild is not
    /// written and an absent one reads back as "" rather than null.
    /// </summary>
    private string _guild = "";
    /// <summary>
    /// Created once; the property has no setter, so decoding adds PersonalResourceProto entries
    /// into it.
    /// </summary>
    private readonly global::System.Collections.Generic.List<ZalteNo.PersonalResourceProto> _personalResource = new global::System.Collections.Generic.List<ZalteNo.PersonalResourceProto>();
    private int _guildRank;
    private int _guildDonation;
    /// <summary>
    /// Initialised to "" for the same reason as _guild: the empty value is the declared default, so
    /// it is omitted on the wire and restored on read.
    /// </summary>
    private string _guildName = "";
    /// <summary>
    /// Null by default and declared with DefaultValue(null), so no pet is written when unset and a
    /// decoded profile without tag 16 leaves this null; check it before use.
    /// </summary>
    private ZalteNo.PetInfoProto _userPet = null;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"userId", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string userId
    {
      get { return _userId; }
      set { _userId = value; }
    }

    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"name", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string name
    {
      get { return _name; }
      set { _name = value; }
    }

    [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"sex", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int sex
    {
      get { return _sex; }
      set { _sex = value; }
    }

    [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name=@"diamond", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int diamond
    {
      get { return _diamond; }
      set { _diamond = value; }
    }

    [global::ProtoBuf.ProtoMember(5, IsRequired = true, Name=@"level", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int level
    {
      get { return _level; }
      set { _level = value; }
    }

    [global::ProtoBuf.ProtoMember(6, IsRequired = true, Name=@"career", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public ZalteNo.CareerInfoProto career
    {
      get { return _career; }
      set { _career = value; }
    }

    [global::ProtoBuf.ProtoMember(7, IsRequired = true, Name=@"mount", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public ZalteNo.MountInfoProto mount
    {
      get { return _mount; }
      set { _mount = value; }
    }

    [global::ProtoBuf.ProtoMember(8, IsRequired = true, Name=@"reputation", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int reputation
    {
      get { return _reputation; }
      set { _reputation = value; }
    }

    /// <summary>
    /// Required long; any value, including 0, is always written.
    /// </summary>
    [global::ProtoBuf.ProtoMember(9, IsRequired = true, Name=@"reviveDueTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long reviveDueTime
    {
      get { return _reviveDueTime; }
      set { _reviveDueTime = value; }
    }

    /// <summary>
    /// Required string on tag 10, written as a length-delimited UTF-8 field.
    /// </summary>
    [global::ProtoBuf.ProtoMember(10, IsRequired = true, Name=@"roadName", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string roadName
    {
      get { return _roadName; }
      set { _roadName = value; }
    }
    /// <summary>
    /// Optional tag 11; the attribute order on this property has no effect on encoding.
    /// </summary>
    [global::System.ComponentModel.DefaultValue("")]
    [global::ProtoBuf.ProtoMember(11, IsRequired = false, Name=@"guild", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string guild
    {
      get { return _guild; }
      set { _guild = value; }
    }
    /// <summary>
    /// Repeated tag 12; sits between the optional tags 11 and 13 but behaves like the other lists,
    /// with entries appended on decode.
    /// </summary>
    [global::ProtoBuf.ProtoMember(12, Name=@"personalResource", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public List<ZalteNo.PersonalResourceProto> personalResource
    {
      get { return _personalResource; }
    }
  
    /// <summary>
    /// Optional int on tag 13; zero is omitted and absent reads as zero.
    /// </summary>
    [global::ProtoBuf.ProtoMember(13, IsRequired = false, Name=@"guildRank", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int guildRank
    {
      get { return _guildRank; }
      set { _guildRank = value; }
    }
    /// <summary>
    /// Optional int on tag 14 with the same default-0 rule as guildRank.
    /// </summary>
    [global::ProtoBuf.ProtoMember(14, IsRequired = false, Name=@"guildDonation", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int guildDonation
    {
      get { return _guildDonation; }
      set { _guildDonation = value; }
    }
    /// <summary>
    /// Optional string on tag 15; "" is both the constructor value and the default, so an empty
    /// name never reaches the wire.
    /// </summary>
    [global::ProtoBuf.ProtoMember(15, IsRequired = false, Name=@"guildName", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string guildName
    {
      get { return _guildName; }
      set { _guildName = value; }
    }
    /// <summary>
    /// Optional nested message on tag 16; null means the field is not written at all.
    /// </summary>
    [global::System.ComponentModel.DefaultValue(null)]
    [global::ProtoBuf.ProtoMember(16, IsRequired = false, Name=@"userPet", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public ZalteNo.PetInfoProto userPet
    {
      get { return _userPet; }
      set { _userPet = value; }
    }
    private ProtoBuf.IExtension extensionObject;

    ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  /// <summary>
  /// Two required fields pairing an int type with a string value; both are always written.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PersonalResourceProto")]
  public class PersonalResourceProto : global::ProtoBuf.IExtensible
  {
    private int _resourceType;
    private string _resource;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"resourceType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int resourceType
    {
      get { return _resourceType; }
      set { _resourceType = value; }
    }

    /// <summary>
    /// String on a required tag, encoded as a length-delimited UTF-8 field; it starts as null until
    /// assigned.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"resource", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string resource
    {
      get { return _resource; }
      set { _resource = value; }
    }
    private ProtoBuf.IExtension extensionObject;

    ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  /// <summary>
  /// Two required ints on tags 1 and 2, always written even when 0.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PetInfoProto")]
  public class PetInfoProto : global::ProtoBuf.IExtensible
  {
    private int _petId;
    private int _petLevel;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"petId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int petId
    {
      get { return _petId; }
      set { _petId = value; }
    }

    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"petLevel", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int petLevel
    {
      get { return _petLevel; }
      set { _petLevel = value; }
    }
    private ProtoBuf.IExtension extensionObject;

    ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  /// <summary>
  /// Request with four required fields (tags 1, 2, 7 and 8) and four optional ints on tags 3 to 6
  /// that default to 0.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ProduceInManufactureProtoRequest")]
  public class ProduceInManufactureProtoRequest : global::ProtoBuf.IExtensible
  {
    private string _userId;
    private int _buildingType;
    private int _regionIndex;
    private int _blockId;
    private int _brickX;
    private int _brickZ;
    private int _workbenchModelId;
    private int _resourceId;
    /// <summary>
    /// Required string on tag 1, as in the other requests here.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"userId", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string userId
    {
      get { return _userId; }
      set { _userId = value; }
    }

    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"buildingType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int buildingType
    {
      get { return _buildingType; }
      set { _buildingType = value; }
    }
    /// <summary>
    /// Tags 3 to 6 are optional with default 0, so a zero in any of them is dropped on encode and
    /// an absent one decodes as 0; a sender cannot mark zero as set.
    /// </summary>
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"regionIndex", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int regionIndex
    {
      get { return _regionIndex; }
      set { _regionIndex = value; }
    }
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"blockId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int blockId
    {
      get { return _blockId; }
      set { _blockId = value; }
    }
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"brickX", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int brickX
    {
      get { return _brickX; }
      set { _brickX = value; }
    }
    [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"brickZ", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int brickZ
    {
      get { return _brickZ; }
      set { _brickZ = value; }
    }

    /// <summary>
    /// Required, so always written; it follows the optional block on tags 3 to 6 even though it is
    /// declared after them.
    /// </summary>
    [global::ProtoBuf.ProtoMember(7, IsRequired = true, Name=@"workbenchModelId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int workbenchModelId
    {
      get { return _workbenchModelId; }
      set { _workbenchModelId = value; }
    }

    /// <summary>
    /// Required here, while the response's resourceId on tag 7 is optional.
    /// </summary>
    [global::ProtoBuf.ProtoMember(8, IsRequired = true, Name=@"resourceId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int resourceId
    {
      get { return _resourceId; }
      set { _resourceId = value; }
    }
    private ProtoBuf.IExtension extensionObject;

    ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  /// <summary>
  /// Response with a required code (tag 1), two optional long values (tags 2 and 3), a
  /// PropInfoProto list (tag 4) and optional totals on tags 5 to 7.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ProduceInManufactureProtoResponse")]
  public class ProduceInManufactureProtoResponse : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// Starts at 0, which is not one of the enum's members, until assigned.
    /// </summary>
    private ZalteNo.ProduceInManufactureProtoResponse.ResponseCode _code;
    /// <summary>
    /// Both times are longs on optional tags with default 0, so a zero value is not sent and a
    /// missing one decodes as 0.
    /// </summary>
    private long _prodDueTime;
    private long _prodTotalTime;
    /// <summary>
    /// Read-only list; protobuf-net fills it in place through Add.
    /// </summary>
    private readonly global::System.Collections.Generic.List<ZalteNo.PropInfoProto> _userProp = new global::System.Collections.Generic.List<ZalteNo.PropInfoProto>();
    private long _userMoney;
    private int _userCube;
    private int _resourceId;
    /// <summary>
    /// Fourteen members numbered 1 to 14; the number is what travels on the wire.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name=@"ResponseCode")]
    public enum ResponseCode
    {
            
      [global::ProtoBuf.ProtoEnum(Name=@"NONE", Value=1)]
      NONE = 1,
            
      [global::ProtoBuf.ProtoEnum(Name=@"SUCCESS", Value=2)]
      SUCCESS = 2,
            
      /// <summary>
      /// Values 3 to 10 name distinct non-success outcomes; callers tell them apart by number.
      /// </summary>
      [global::ProtoBuf.ProtoEnum(Name=@"EMPTY_INGREDIENT_RESOURCE_LIST", Value=3)]
      EMPTY_INGREDIENT_RESOURCE_LIST = 3,
            
      [global::ProtoBuf.ProtoEnum(Name=@"QUERY_JUDGE_INFO_ERROR", Value=4)]
      QUERY_JUDGE_INFO_ERROR = 4,
            
      [global::ProtoBuf.ProtoEnum(Name=@"RESOURCE_INVENTORY_IS_NOT_ENOUGH", Value=5)]
      RESOURCE_INVENTORY_IS_NOT_ENOUGH = 5,
            
      [global::ProtoBuf.ProtoEnum(Name=@"RESOURCE_MONEY_IS_NOT_ENOUGH", Value=6)]
      RESOURCE_MONEY_IS_NOT_ENOUGH = 6,
            
      [global::ProtoBuf.ProtoEnum(Name=@"RESOURCE_CUBE_IS_NOT_ENOUGH", Value=7)]
      RESOURCE_CUBE_IS_NOT_ENOUGH = 7,
            
      [global::ProtoBuf.ProtoEnum(Name=@"UNSUPPORTED_RESOURCE_TYPE", Value=8)]
      UNSUPPORTED_RESOURCE_TYPE = 8,
            
      [global::ProtoBuf.ProtoEnum(Name=@"ONGOING_PRODUCE_EXIST", Value=9)]
      ONGOING_PRODUCE_EXIST = 9,
            
      [global::ProtoBuf.ProtoEnum(Name=@"TARGET_RESOURCE_NOT_IN_PRODUCE_LIST", Value=10)]
      TARGET_RESOURCE_NOT_IN_PRODUCE_LIST = 10,
            
      /// <summary>
      /// Values 11 to 14 share one naming pattern and are separate codes, each with its own number.
      /// </summary>
      [global::ProtoBuf.ProtoEnum(Name=@"UPDATE_PRODUCE_STATUS_DB_ERROR_SE", Value=11)]
      UPDATE_PRODUCE_STATUS_DB_ERROR_SE = 11,
            
      [global::ProtoBuf.ProtoEnum(Name=@"UPDATE_USER_MONEY_DB_ERROR_SE", Value=12)]
      UPDATE_USER_MONEY_DB_ERROR_SE = 12,
            
      [global::ProtoBuf.ProtoEnum(Name=@"UPDATE_USER_CUBE_DB_ERROR_SE", Value=13)]
      UPDATE_USER_CUBE_DB_ERROR_SE = 13,
            
      [global::ProtoBuf.ProtoEnum(Name=@"UPDATE_USER_INVENTORY_DB_ERROR_SE", Value=14)]
      UPDATE_USER_INVENTORY_DB_ERROR_SE = 14
    }
  
    /// <summary>
    /// Required code, written on every encode.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"code", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public ZalteNo.ProduceInManufactureProtoResponse.ResponseCode code
    {
      get { return _code; }
      set { _code = value; }
    }
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"prodDueTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(long))]
    public long prodDueTime
    {
      get { return _prodDueTime; }
      set { _prodDueTime = value; }
    }
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"prodTotalTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(long))]
    public long prodTotalTime
    {
      get { return _prodTotalTime; }
      set { _prodTotalTime = value; }
    }
    [global::ProtoBuf.ProtoMember(4, Name=@"userProp", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public List<ZalteNo.PropInfoProto> userProp
    {
      get { return _userProp; }
    }
  
    /// <summary>
    /// Long total on optional tag 5; copying it into an int can overflow.
    /// </summary>
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"userMoney", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(long))]
    public long userMoney
    {
      get { return _userMoney; }
      set { _userMoney = value; }
    }
    /// <summary>
    /// Optional int on tag 6, default 0.
    /// </summary>
    [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"userCube", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int userCube
    {
      get { return _userCube; }
      set { _userCube = value; }
    }
    /// <summary>
    /// Optional here with default 0, so a response can leave this field out and the receiver reads
    /// 0.
    /// </summary>
    [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"resourceId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int resourceId
    {
      get { return _resourceId; }
      set { _resourceId = value; }
    }
    /// <summary>
    /// Unknown-field store, allocated lazily through GetExtensionObject.
    /// </summary>
    private ProtoBuf.IExtension extensionObject;

    ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  /// <summary>
  /// Pairs a required int on tag 1 with a required nested PropInfoProto on tag 2.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ProductionInfoProto")]
  public class ProductionInfoProto : global::ProtoBuf.IExtensible
  {
    private int _workbenchLevel;
    /// <summary>
    /// Null until assigned; the constructor does not create a PropInfoProto.
    /// </summary>
    private ZalteNo.PropInfoProto _prop;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"workbenchLevel", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int workbenchLevel
    {
      get { return _workbenchLevel; }
      set { _workbenchLevel = value; }
    }

    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"prop", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public ZalteNo.PropInfoProto prop
    {
      get { return _prop; }
      set { _prop = value; }
    }
    private ProtoBuf.IExtension extensionObject;

    ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  /// <summary>
  /// Two-int record reused by the lists in three response classes and by ProductionInfoProto.prop;
  /// both fields are required.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PropInfoProto")]
  public class PropInfoProto : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// Required int, so 0 is still written.
    /// </summary>
    private int _propId;
    private int _propCount;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"propId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int propId
    {
      get { return _propId; }
      set { _propId = value; }
    }

    /// <summary>
    /// Plain varint: a negative count would take ten bytes on the wire.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"propCount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int propCount
    {
      get { return _propCount; }
      set { _propCount = value; }
    }
    private ProtoBuf.IExtension extensionObject;

    ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  /// <summary>
  /// Request with required fields on tags 1 to 6 and optional ints on tags 7 to 10 that default to
  /// 0.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PutFurnitureProtoRequest")]
  public class PutFurnitureProtoRequest : global::ProtoBuf.IExtensible
  {
    private string _userId;
    private int _id;
    private int _x;
    private int _z;
    private int _r;
    private int _buildingType;
    private int _regionIndex;
    private int _blockId;
    private int _brickX;
    private int _brickZ;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"userId", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string userId
    {
      get { return _userId; }
      set { _userId = value; }
    }

    /// <summary>
    /// Required int on tag 2, written even when 0.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int id
    {
      get { return _id; }
      set { _id = value; }
    }

    /// <summary>
    /// x, z and r are required ints on tags 3 to 5, so each is always written.
    /// </summary>
    [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"x", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int x
    {
      get { return _x; }
      set { _x = value; }
    }

    [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name=@"z", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int z
    {
      get { return _z; }
      set { _z = value; }
    }

    [global::ProtoBuf.ProtoMember(5, IsRequired = true, Name=@"r", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int r
    {
      get { return _r; }
      set { _r = value; }
    }

    /// <summary>
    /// Required here, as in ProduceInManufactureProtoRequest, though at tag 6 instead of tag 2.
    /// </summary>
    [global::ProtoBuf.ProtoMember(6, IsRequired = true, Name=@"buildingType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int buildingType
    {
      get { return _buildingType; }
      set { _buildingType = value; }
    }
    /// <summary>
    /// Same four optional ints as ProduceInManufactureProtoRequest but on tags 7 to 10 instead of 3
    /// to 6, so code that copies between the two classes must go by property name.
    /// </summary>
    [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"regionIndex", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int regionIndex
    {
      get { return _regionIndex; }
      set { _regionIndex = value; }
    }
    [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"blockId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int blockId
    {
      get { return _blockId; }
      set { _blockId = value; }
    }
    [global::ProtoBuf.ProtoMember(9, IsRequired = false, Name=@"brickX", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int brickX
    {
      get { return _brickX; }
      set { _brickX = value; }
    }
    /// <summary>
    /// Optional with default 0; a zero is omitted and a missing field reads back as 0.
    /// </summary>
    [global::ProtoBuf.ProtoMember(10, IsRequired = false, Name=@"brickZ", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int brickZ
    {
      get { return _brickZ; }
      set { _brickZ = value; }
    }
    /// <summary>
    /// Unknown-field store for this request; it stays null unless the library asks for it with
    /// createIfMissing set.
    /// </summary>
    private ProtoBuf.IExtension extensionObject;

    ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}
