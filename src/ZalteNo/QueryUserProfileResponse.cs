/*
 * Defines a protobuf-net message contract with one required member, the result code in field 1.
 * The code is followed by optional scalar, string and nested-message members and four repeated
 * lists, numbered up to 36 with 21 unused. protobuf-net does all reading and writing from the
 * ProtoMember attributes; the class only holds backing fields. An optional member equal to its
 * DefaultValue is left off the wire, so a reader sees the field initializer's value in its place.
 * Incoming fields that no member claims are kept in the extension object.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;
namespace ZalteNo  {
  /// <summary>
  /// The ProtoContract name is the message name protobuf-net uses for this contract. The wire
  /// itself carries only the field numbers below, so renaming C# properties does not change the
  /// encoded bytes, but renumbering does.
  /// </summary>
  [global::System.Serializable, ProtoContract(Name=@"QueryUserProfileResponse")]
  public class QueryUserProfileResponse : IExtensible
  {
    /// <summary>
    /// protobuf-net builds instances through this parameterless constructor before assigning the
    /// fields it reads. Each initializer therefore supplies the value of any field absent from the
    /// data.
    /// </summary>
    public QueryUserProfileResponse() {}
    
    /// <summary>
    /// With no initializer a new instance holds 0 here, which matches none of the ResponseCode
    /// values because they start at 1. Since the member is required, whatever value it holds is
    /// always written; for example SUCCESS goes out as the bytes 0x08 0x02 (tag for field 1, then
    /// varint 2).
    /// </summary>
    private ZalteNo.QueryUserProfileResponse.ResponseCode _code;
    [ProtoMember(1, IsRequired = true, Name=@"code", DataFormat = DataFormat.TwosComplement)]
    public ZalteNo.QueryUserProfileResponse.ResponseCode code
    {
      get { return _code; }
      set { _code = value; }
    }
    /// <summary>
    /// Optional strings start as empty rather than null. With DefaultValue("") an empty string is
    /// not written, and a reader that finds no field 2 keeps the empty initializer, so an empty
    /// value and an absent value are indistinguishable.
    /// </summary>
    private string _userId = string.Empty;
    [global::System.ComponentModel.DefaultValue("")]
    [ProtoMember(2, IsRequired = false, Name=@"userId", DataFormat = DataFormat.Default)]
    public string userId
    {
      get { return _userId; }
      set { _userId = value; }
    }
    private string _name = string.Empty;
    [global::System.ComponentModel.DefaultValue("")]
    [ProtoMember(3, IsRequired = false, Name=@"name", DataFormat = DataFormat.Default)]
    public string name
    {
      get { return _name; }
      set { _name = value; }
    }
    /// <summary>
    /// TwosComplement is the plain varint encoding: 300 takes two bytes (0xAC 0x02), while any
    /// negative int is sign-extended and takes ten. A value of 0 equals the DefaultValue and is
    /// omitted; the same holds for every int and long member below.
    /// </summary>
    private int _sex = default(int);
    [global::System.ComponentModel.DefaultValue(default(int))]
    [ProtoMember(4, IsRequired = false, Name=@"sex", DataFormat = DataFormat.TwosComplement)]
    public int sex
    {
      get { return _sex; }
      set { _sex = value; }
    }
    /// <summary>
    /// Stored as a 64-bit varint. Nothing in this class relates it to moneyMax in field 14; the two
    /// are separate values.
    /// </summary>
    private long _money = default(long);
    [global::System.ComponentModel.DefaultValue(default(long))]
    [ProtoMember(5, IsRequired = false, Name=@"money", DataFormat = DataFormat.TwosComplement)]
    public long money
    {
      get { return _money; }
      set { _money = value; }
    }
    private int _cube = default(int);
    [global::System.ComponentModel.DefaultValue(default(int))]
    [ProtoMember(6, IsRequired = false, Name=@"cube", DataFormat = DataFormat.TwosComplement)]
    public int cube
    {
      get { return _cube; }
      set { _cube = value; }
    }
    private int _diamond = default(int);
    [global::System.ComponentModel.DefaultValue(default(int))]
    [ProtoMember(7, IsRequired = false, Name=@"diamond", DataFormat = DataFormat.TwosComplement)]
    public int diamond
    {
      get { return _diamond; }
      set { _diamond = value; }
    }
    private int _energy = default(int);
    [global::System.ComponentModel.DefaultValue(default(int))]
    [ProtoMember(8, IsRequired = false, Name=@"energy", DataFormat = DataFormat.TwosComplement)]
    public int energy
    {
      get { return _energy; }
      set { _energy = value; }
    }
    private int _reputation = default(int);
    [global::System.ComponentModel.DefaultValue(default(int))]
    [ProtoMember(9, IsRequired = false, Name=@"reputation", DataFormat = DataFormat.TwosComplement)]
    public int reputation
    {
      get { return _reputation; }
      set { _reputation = value; }
    }
    private int _level = default(int);
    [global::System.ComponentModel.DefaultValue(default(int))]
    [ProtoMember(10, IsRequired = false, Name=@"level", DataFormat = DataFormat.TwosComplement)]
    public int level
    {
      get { return _level; }
      set { _level = value; }
    }
    private int _exp = default(int);
    [global::System.ComponentModel.DefaultValue(default(int))]
    [ProtoMember(11, IsRequired = false, Name=@"exp", DataFormat = DataFormat.TwosComplement)]
    public int exp
    {
      get { return _exp; }
      set { _exp = value; }
    }
    /// <summary>
    /// A nested message is written as a length-delimited embedded message only when non-null. A
    /// reader that gets no field 12 leaves it null, and the same applies to mount, userGuild and
    /// userPet.
    /// </summary>
    private CareerInfoProto _career = null;
    [global::System.ComponentModel.DefaultValue(null)]
    [ProtoMember(12, IsRequired = false, Name=@"career", DataFormat = DataFormat.Default)]
    public CareerInfoProto career
    {
      get { return _career; }
      set { _career = value; }
    }
    private MountInfoProto _mount = null;
    [global::System.ComponentModel.DefaultValue(null)]
    [ProtoMember(13, IsRequired = false, Name=@"mount", DataFormat = DataFormat.Default)]
    public MountInfoProto mount
    {
      get { return _mount; }
      set { _mount = value; }
    }
    private long _moneyMax = default(long);
    [global::System.ComponentModel.DefaultValue(default(long))]
    [ProtoMember(14, IsRequired = false, Name=@"moneyMax", DataFormat = DataFormat.TwosComplement)]
    public long moneyMax
    {
      get { return _moneyMax; }
      set { _moneyMax = value; }
    }
    private int _cubeMax = default(int);
    [global::System.ComponentModel.DefaultValue(default(int))]
    [ProtoMember(15, IsRequired = false, Name=@"cubeMax", DataFormat = DataFormat.TwosComplement)]
    public int cubeMax
    {
      get { return _cubeMax; }
      set { _cubeMax = value; }
    }
    private string _auctionKey = string.Empty;
    [global::System.ComponentModel.DefaultValue("")]
    [ProtoMember(16, IsRequired = false, Name=@"auctionKey", DataFormat = DataFormat.Default)]
    public string auctionKey
    {
      get { return _auctionKey; }
      set { _auctionKey = value; }
    }
    private long _reviveDueTime = default(long);
    [global::System.ComponentModel.DefaultValue(default(long))]
    [ProtoMember(17, IsRequired = false, Name=@"reviveDueTime", DataFormat = DataFormat.TwosComplement)]
    public long reviveDueTime
    {
      get { return _reviveDueTime; }
      set { _reviveDueTime = value; }
    }
    private GuildInfoProto _userGuild = null;
    [global::System.ComponentModel.DefaultValue(null)]
    [ProtoMember(18, IsRequired = false, Name=@"userGuild", DataFormat = DataFormat.Default)]
    public GuildInfoProto userGuild
    {
      get { return _userGuild; }
      set { _userGuild = value; }
    }
    /// <summary>
    /// Repeated members have no setter. protobuf-net adds each decoded item to this existing list
    /// in wire order, one field-19 entry per item, so deserializing into an instance that already
    /// has items appends to them. An empty list writes nothing.
    /// </summary>
    private readonly List<global::ZalteNo.QuestInfoProto> _userQuest = new List<global::ZalteNo.QuestInfoProto>();
    [ProtoMember(19, Name=@"userQuest", DataFormat = DataFormat.Default)]
    public List<global::ZalteNo.QuestInfoProto> userQuest
    {
      get { return _userQuest; }
    }
  
    /// <summary>
    /// Holds the same element type as userQuest, but under field 20, so the two lists stay separate
    /// on the wire.
    /// </summary>
    private readonly List<global::ZalteNo.QuestInfoProto> _dailyQuest = new List<global::ZalteNo.QuestInfoProto>();
    [ProtoMember(20, Name=@"dailyQuest", DataFormat = DataFormat.Default)]
    public List<global::ZalteNo.QuestInfoProto> dailyQuest
    {
      get { return _dailyQuest; }
    }
  
    /// <summary>
    /// The numbering jumps from 20 to 22. A field 21 in incoming data matches no member and is kept
    /// in the extension object, and giving a new member number 21 would change how such data is
    /// read.
    /// </summary>
    private long _guideFlag = default(long);
    [global::System.ComponentModel.DefaultValue(default(long))]
    [ProtoMember(22, IsRequired = false, Name=@"guideFlag", DataFormat = DataFormat.TwosComplement)]
    public long guideFlag
    {
      get { return _guideFlag; }
      set { _guideFlag = value; }
    }
    private int _guideStep = default(int);
    [global::System.ComponentModel.DefaultValue(default(int))]
    [ProtoMember(23, IsRequired = false, Name=@"guideStep", DataFormat = DataFormat.TwosComplement)]
    public int guideStep
    {
      get { return _guideStep; }
      set { _guideStep = value; }
    }
    private readonly List<global::ZalteNo.PersonalResourceProto> _personalResource = new List<global::ZalteNo.PersonalResourceProto>();
    [ProtoMember(24, Name=@"personalResource", DataFormat = DataFormat.Default)]
    public List<global::ZalteNo.PersonalResourceProto> personalResource
    {
      get { return _personalResource; }
    }
  
    private int _completedQuestCnt = default(int);
    [global::System.ComponentModel.DefaultValue(default(int))]
    [ProtoMember(25, IsRequired = false, Name=@"completedQuestCnt", DataFormat = DataFormat.TwosComplement)]
    public int completedQuestCnt
    {
      get { return _completedQuestCnt; }
      set { _completedQuestCnt = value; }
    }
    private int _buildingNumMax = default(int);
    [global::System.ComponentModel.DefaultValue(default(int))]
    [ProtoMember(26, IsRequired = false, Name=@"buildingNumMax", DataFormat = DataFormat.TwosComplement)]
    public int buildingNumMax
    {
      get { return _buildingNumMax; }
      set { _buildingNumMax = value; }
    }
    private int _buildingNumUnlockPrice = default(int);
    [global::System.ComponentModel.DefaultValue(default(int))]
    [ProtoMember(27, IsRequired = false, Name=@"buildingNumUnlockPrice", DataFormat = DataFormat.TwosComplement)]
    public int buildingNumUnlockPrice
    {
      get { return _buildingNumUnlockPrice; }
      set { _buildingNumUnlockPrice = value; }
    }
    private int _buildingNumUnlockReputation = default(int);
    [global::System.ComponentModel.DefaultValue(default(int))]
    [ProtoMember(28, IsRequired = false, Name=@"buildingNumUnlockReputation", DataFormat = DataFormat.TwosComplement)]
    public int buildingNumUnlockReputation
    {
      get { return _buildingNumUnlockReputation; }
      set { _buildingNumUnlockReputation = value; }
    }
    private string _guild = string.Empty;
    [global::System.ComponentModel.DefaultValue("")]
    [ProtoMember(29, IsRequired = false, Name=@"guild", DataFormat = DataFormat.Default)]
    public string guild
    {
      get { return _guild; }
      set { _guild = value; }
    }
    private int _guildRank = default(int);
    [global::System.ComponentModel.DefaultValue(default(int))]
    [ProtoMember(30, IsRequired = false, Name=@"guildRank", DataFormat = DataFormat.TwosComplement)]
    public int guildRank
    {
      get { return _guildRank; }
      set { _guildRank = value; }
    }
    private int _guildDonation = default(int);
    [global::System.ComponentModel.DefaultValue(default(int))]
    [ProtoMember(31, IsRequired = false, Name=@"guildDonation", DataFormat = DataFormat.TwosComplement)]
    public int guildDonation
    {
      get { return _guildDonation; }
      set { _guildDonation = value; }
    }
    /// <summary>
    /// A bool travels as a varint 0 or 1; false equals the default and is omitted, as for isSuper.
    /// </summary>
    private bool _guildCanGetDailyReward = default(bool);
    [global::System.ComponentModel.DefaultValue(default(bool))]
    [ProtoMember(32, IsRequired = false, Name=@"guildCanGetDailyReward", DataFormat = DataFormat.Default)]
    public bool guildCanGetDailyReward
    {
      get { return _guildCanGetDailyReward; }
      set { _guildCanGetDailyReward = value; }
    }
    private bool _isSuper = default(bool);
    [global::System.ComponentModel.DefaultValue(default(bool))]
    [ProtoMember(33, IsRequired = false, Name=@"isSuper", DataFormat = DataFormat.Default)]
    public bool isSuper
    {
      get { return _isSuper; }
      set { _isSuper = value; }
    }
    /// <summary>
    /// Not marked packed, so each int gets its own field-34 tag. For example, [3, 0, 5] becomes
    /// three entries, including the 0, because list elements are not dropped for being default.
    /// </summary>
    private readonly List<int> _buyDiscountCount = new List<int>();
    [ProtoMember(34, Name=@"buyDiscountCount", DataFormat = DataFormat.TwosComplement)]
    public List<int> buyDiscountCount
    {
      get { return _buyDiscountCount; }
    }
  
    private PetInfoProto _userPet = null;
    [global::System.ComponentModel.DefaultValue(null)]
    [ProtoMember(35, IsRequired = false, Name=@"userPet", DataFormat = DataFormat.Default)]
    public PetInfoProto userPet
    {
      get { return _userPet; }
      set { _userPet = value; }
    }
    private int _heart = default(int);
    [global::System.ComponentModel.DefaultValue(default(int))]
    [ProtoMember(36, IsRequired = false, Name=@"heart", DataFormat = DataFormat.TwosComplement)]
    public int heart
    {
      get { return _heart; }
      set { _heart = value; }
    }
    /// <summary>
    /// Holds fields read from the wire that no ProtoMember here claims, so they can be written back
    /// out when the message is re-serialized.
    /// </summary>
    private IExtension extensionObject;
    /// <summary>
    /// Passing createIfMissing as true makes Extensible create the extension object on first use;
    /// passing false returns the current one, which stays null until something has been stored.
    /// </summary>
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
      /// <summary>
      /// Each ProtoEnum Value fixes the wire number of a member, here 1 to 4. Renaming a member
      /// leaves the encoding unchanged, but changing a Value alters what existing data decodes to.
      /// </summary>
      [ProtoContract(Name=@"ResponseCode")]
      public enum ResponseCode
      {
            
        [ProtoEnum(Name=@"NONE", Value=1)]
        NONE = 1,
            
        [ProtoEnum(Name=@"SUCCESS", Value=2)]
        SUCCESS = 2,
                  
        [ProtoEnum(Name=@"INVALID_USERID", Value=3)]
        INVALID_USERID = 3,
                  
        [ProtoEnum(Name=@"FORBIDDEN_STATUS", Value=4)]
        FORBIDDEN_STATUS = 4
      }
  
  }
  
}
