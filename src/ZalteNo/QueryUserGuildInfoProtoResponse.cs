/*
 * Reply to the guild query: a result code, a guild string, a rank, a donation amount, a
 * daily-reward flag, and an optional nested GuildInfoProto. The tags run 1 to 6 in property order,
 * which differs from the field order above. Optional members equal to their DefaultValue are not
 * written, so an empty guild string, zero ints, false, or a null userGuild all leave their tags
 * off the wire.
 */
using System;
using System.ComponentModel;
using ProtoBuf;

namespace ZalteNo
{
  [global::ProtoBuf.ProtoContract(Name="QueryUserGuildInfoProtoResponse")]
  [global::System.Serializable]
  public class QueryUserGuildInfoProtoResponse : global::ProtoBuf.IExtensible
  {
    private QueryUserGuildInfoProtoResponse.ResponseCode _code;
    private int _guildRank;
    private int _guildDonation;
    private bool _guildCanGetDailyReward;
    /// <summary>
    /// A nested message under tag 6; null means it is absent. A receiver that gets no tag 6 keeps
    /// null here, so readers check for null before use.
    /// </summary>
    private GuildInfoProto _userGuild;
    /// <summary>
    /// Starts as an empty string to match DefaultValue(""), so an unset guild is omitted rather
    /// than sent empty.
    /// </summary>
    private string _guild = "";
    private global::ProtoBuf.IExtension extensionObject;
    public QueryUserGuildInfoProtoResponse() {}
    
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name="code", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public QueryUserGuildInfoProtoResponse.ResponseCode code
    {
      get { return _code; }
      set { _code = value; }
    }
    
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name="guild", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [DefaultValue("")]
    public string guild
    {
      get { return _guild; }
      set { _guild = value; }
    }
    
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name="guildRank", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [DefaultValue(default(int))]
    public int guildRank
    {
      get { return _guildRank; }
      set { _guildRank = value; }
    }
    
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name="guildDonation", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [DefaultValue(default(int))]
    public int guildDonation
    {
      get { return _guildDonation; }
      set { _guildDonation = value; }
    }
    
    /// <summary>
    /// A bool is sent as a varint of 0 or 1, and false matches the default, so only true appears on
    /// the wire.
    /// </summary>
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name="guildCanGetDailyReward", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [DefaultValue(default(bool))]
    public bool guildCanGetDailyReward
    {
      get { return _guildCanGetDailyReward; }
      set { _guildCanGetDailyReward = value; }
    }
    
    [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name="userGuild", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [DefaultValue(null)]
    public GuildInfoProto userGuild
    {
      get { return _userGuild; }
      set { _userGuild = value; }
    }
  
    [global::ProtoBuf.ProtoContract(Name="ResponseCode")]
    public enum ResponseCode
    {
            
      [global::ProtoBuf.ProtoEnum(Name="NONE", Value=1)]
      NONE = 1,
            
      [global::ProtoBuf.ProtoEnum(Name="SUCCESS", Value=2)]
      SUCCESS = 2
    }
  
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
    {
      return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
  }
  
}
