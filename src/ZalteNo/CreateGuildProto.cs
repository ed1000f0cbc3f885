/*
 * Carries a guild-creation call. The request names the user and the guild, both required. The
 * reply returns a required status code, the user's money afterwards and the created guild's
 * details. The guild field is a nested message that defaults to null, so a reply without tag 3
 * leaves it null and callers must check for that before reading it.
 */
namespace ZalteNo {
  using System;
  using System.ComponentModel;
  using ProtoBuf = global::ProtoBuf;
  
  [global::System.Serializable, ProtoBuf.ProtoContract(Name=@"CreateGuildProtoRequest")]
  public class CreateGuildProtoRequest : ProtoBuf.IExtensible {
    public CreateGuildProtoRequest() {}
    
    private string _userId;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"userId", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string userId
    {
      get { return _userId; }
      set { _userId = value; }
    }
    /// <summary>
    /// A required string with no initializer, so it is null until set. It is sent as UTF-8 bytes
    /// under key byte 0x12.
    /// </summary>
    private string _name;
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"name", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string name
    {
      get { return _name; }
      set { _name = value; }
    }
    private ProtoBuf.IExtension extensionObject;
    ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  [global::System.Serializable, ProtoBuf.ProtoContract(Name=@"CreateGuildProtoResponse")]
  public class CreateGuildProtoResponse : ProtoBuf.IExtensible {
    public CreateGuildProtoResponse() {}
    
    private CreateGuildProtoResponse.ResponseCode _code;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"code", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public CreateGuildProtoResponse.ResponseCode code
    {
      get { return _code; }
      set { _code = value; }
    }
    /// <summary>
    /// With DefaultValue 0, a zero balance is omitted and reads back as 0, the same as when the
    /// field is absent.
    /// </summary>
    private long _userMoney = default(long);
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"userMoney", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(long))]
    public long userMoney
    {
      get { return _userMoney; }
      set { _userMoney = value; }
    }
    /// <summary>
    /// DefaultValue(null) on a reference field means a null guild is not written. On reading, an
    /// absent tag 3 leaves this null rather than creating an empty GuildInfoProto.
    /// </summary>
    private GuildInfoProto _guild = null;
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"guild", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public GuildInfoProto guild
    {
      get { return _guild; }
      set { _guild = value; }
    }
    private ProtoBuf.IExtension extensionObject;
    ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }

    /// <summary>
    /// Values 3 to 12 each name a distinct rejection. They are mapped by number, so the member
    /// order in the source does not matter but the Value numbers do.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name=@"ResponseCode")]
    public enum ResponseCode
    {
            
      [global::ProtoBuf.ProtoEnum(Name=@"NONE", Value=1)]
      NONE = 1,
            
      [global::ProtoBuf.ProtoEnum(Name=@"SUCCESS", Value=2)]
      SUCCESS = 2,
            
      [global::ProtoBuf.ProtoEnum(Name=@"GUILD_NAME_ALREADY_EXIST", Value=3)]
      GUILD_NAME_ALREADY_EXIST = 3,
            
      [global::ProtoBuf.ProtoEnum(Name=@"USER_NOT_EXIST", Value=4)]
      USER_NOT_EXIST = 4,
            
      [global::ProtoBuf.ProtoEnum(Name=@"USER_ALREADY_IN_ONE_GUILD", Value=5)]
      USER_ALREADY_IN_ONE_GUILD = 5,
            
      [global::ProtoBuf.ProtoEnum(Name=@"CREATE_GUILD_DB_ERROR_SE", Value=6)]
      CREATE_GUILD_DB_ERROR_SE = 6,
            
      [global::ProtoBuf.ProtoEnum(Name=@"UPDATE_USER_GUILD_INFO_DB_ERROR_SE", Value=7)]
      UPDATE_USER_GUILD_INFO_DB_ERROR_SE = 7,
            
      [global::ProtoBuf.ProtoEnum(Name=@"UPDATE_USER_GUILD_PRICE_DB_ERROR_SE", Value=8)]
      UPDATE_USER_GUILD_PRICE_DB_ERROR_SE = 8,
            
      [global::ProtoBuf.ProtoEnum(Name=@"QUERY_JUDGE_INFO_ERROR_SE", Value=9)]
      QUERY_JUDGE_INFO_ERROR_SE = 9,
            
      [global::ProtoBuf.ProtoEnum(Name=@"NOT_ENOUGH_PRICE", Value=10)]
      NOT_ENOUGH_PRICE = 10,
            
      [global::ProtoBuf.ProtoEnum(Name=@"NOT_ENOUGH_USER_LEVEL", Value=11)]
      NOT_ENOUGH_USER_LEVEL = 11,
            
      [global::ProtoBuf.ProtoEnum(Name=@"EMPTY_GUILD_NAME", Value=12)]
      EMPTY_GUILD_NAME = 12
    }
    
  }

}
