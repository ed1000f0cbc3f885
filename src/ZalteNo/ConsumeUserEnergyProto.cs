/*
 * Asks for a user's energy to be reduced by a given amount and carries back the outcome: a
 * required status code plus an optional energy value, last update time and countdown. The request
 * has exactly two fields, both required. Every reply field except code is optional with a
 * DefaultValue, so zeros and the empty string are not sent and read back as those defaults.
 */
namespace ZalteNo {
  using System;
  using System.ComponentModel;
  using ProtoBuf = global::ProtoBuf;
  
  [global::System.Serializable, ProtoBuf.ProtoContract(Name=@"ConsumeUserEnergyProtoRequest")]
  public class ConsumeUserEnergyProtoRequest : ProtoBuf.IExtensible {
    public ConsumeUserEnergyProtoRequest() {}
    
    private string _userId;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"userId", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string userId
    {
      get { return _userId; }
      set { _userId = value; }
    }
    /// <summary>
    /// A signed int sent as a TwosComplement varint, so a negative amount encodes without error but
    /// costs ten bytes. Nothing here limits its range.
    /// </summary>
    private int _consumedEnergy;
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"consumedEnergy", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int consumedEnergy
    {
      get { return _consumedEnergy; }
      set { _consumedEnergy = value; }
    }
    private ProtoBuf.IExtension extensionObject;
    ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  [global::System.Serializable, ProtoBuf.ProtoContract(Name=@"ConsumeUserEnergyProtoResponse")]
  public class ConsumeUserEnergyProtoResponse : ProtoBuf.IExtensible {
    public ConsumeUserEnergyProtoResponse() {}
    
    private ConsumeUserEnergyProtoResponse.ResponseCode _code;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"code", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public ConsumeUserEnergyProtoResponse.ResponseCode code
    {
      get { return _code; }
      set { _code = value; }
    }
    /// <summary>
    /// Starts as "" rather than null, so a reader that never received tag 2 still gets a non-null
    /// string. An empty userId is omitted when writing.
    /// </summary>
    private string _userId = "";
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"userId", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string userId
    {
      get { return _userId; }
      set { _userId = value; }
    }
    private int _energy = default(int);
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"energy", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int energy
    {
      get { return _energy; }
      set { _energy = value; }
    }
    /// <summary>
    /// A 64-bit value with default 0, so an update time of 0 cannot be told apart on the wire from
    /// an absent field.
    /// </summary>
    private long _energyUpdateTime = default(long);
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"energyUpdateTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(long))]
    public long energyUpdateTime
    {
      get { return _energyUpdateTime; }
      set { _energyUpdateTime = value; }
    }
    /// <summary>
    /// Follows the same default rule: a countdown of 0 is not written, and a reply without tag 5
    /// reads as 0.
    /// </summary>
    private int _curEnergyCountDown = default(int);
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"curEnergyCountDown", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int curEnergyCountDown
    {
      get { return _curEnergyCountDown; }
      set { _curEnergyCountDown = value; }
    }
    private ProtoBuf.IExtension extensionObject;
    ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }

    [global::ProtoBuf.ProtoContract(Name=@"ResponseCode")]
    public enum ResponseCode
    {
            
      [global::ProtoBuf.ProtoEnum(Name=@"NONE", Value=1)]
      NONE = 1,
            
      [global::ProtoBuf.ProtoEnum(Name=@"SUCCESS", Value=2)]
      SUCCESS = 2,
            
      [global::ProtoBuf.ProtoEnum(Name=@"FAILED_QUERY_USERENERGY", Value=3)]
      FAILED_QUERY_USERENERGY = 3,
            
      [global::ProtoBuf.ProtoEnum(Name=@"LAST_ENERGY_UPDATE_TIMESPAN_ERROR", Value=4)]
      LAST_ENERGY_UPDATE_TIMESPAN_ERROR = 4,
            
      [global::ProtoBuf.ProtoEnum(Name=@"NOT_ENOUGH_ENERGY", Value=5)]
      NOT_ENOUGH_ENERGY = 5
    }
    
  }

}
