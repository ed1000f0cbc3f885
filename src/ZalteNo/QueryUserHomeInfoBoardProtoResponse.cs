/*
 * Reply to the home info board query: a required result code followed by nine optional numbers
 * under tags 2 to 10. These are five buff values, a moneyCatDailyRate, moneyMax, cubeMax and
 * timeToCollectWingInMinute. Every optional member is a varint and is omitted when it equals 0. A
 * reader therefore gets 0 for any value that was absent. Unknown fields are preserved in the
 * extension object.
 */
using System;
using System.ComponentModel;
using ProtoBuf;

namespace ZalteNo
{
  [global::ProtoBuf.ProtoContract(Name="QueryUserHomeInfoBoardProtoResponse")]
  [global::System.Serializable]
  public class QueryUserHomeInfoBoardProtoResponse : global::ProtoBuf.IExtensible
  {
    private QueryUserHomeInfoBoardProtoResponse.ResponseCode _code;
    /// <summary>
    /// The five buff fields are plain ints with no range check here; any scaling or unit is decided
    /// by the code that reads them.
    /// </summary>
    private int _altarBuff;
    private int _luxuryBuff;
    private int _vaultBuff;
    private int _treasuryBuff;
    private int _gardenBuff;
    private int _moneyCatDailyRate;
    /// <summary>
    /// The only 64-bit member in this message, so it can carry amounts above int.MaxValue. Like the
    /// others, 0 is left off the wire.
    /// </summary>
    private long _moneyMax;
    private int _cubeMax;
    private int _timeToCollectWingInMinute;
    private global::ProtoBuf.IExtension extensionObject;
    public QueryUserHomeInfoBoardProtoResponse() {}
    
    /// <summary>
    /// Required, so tag 1 is written even when its value is 0.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name="code", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public QueryUserHomeInfoBoardProtoResponse.ResponseCode code
    {
      get { return _code; }
      set { _code = value; }
    }
    
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name="altarBuff", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [DefaultValue(default(int))]
    public int altarBuff
    {
      get { return _altarBuff; }
      set { _altarBuff = value; }
    }
    
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name="luxuryBuff", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [DefaultValue(default(int))]
    public int luxuryBuff
    {
      get { return _luxuryBuff; }
      set { _luxuryBuff = value; }
    }
    
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name="vaultBuff", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [DefaultValue(default(int))]
    public int vaultBuff
    {
      get { return _vaultBuff; }
      set { _vaultBuff = value; }
    }
    
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name="treasuryBuff", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [DefaultValue(default(int))]
    public int treasuryBuff
    {
      get { return _treasuryBuff; }
      set { _treasuryBuff = value; }
    }
    
    [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name="gardenBuff", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [DefaultValue(default(int))]
    public int gardenBuff
    {
      get { return _gardenBuff; }
      set { _gardenBuff = value; }
    }
    
    [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name="moneyCatDailyRate", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [DefaultValue(default(int))]
    public int moneyCatDailyRate
    {
      get { return _moneyCatDailyRate; }
      set { _moneyCatDailyRate = value; }
    }
    
    [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name="moneyMax", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [DefaultValue(default(long))]
    public long moneyMax
    {
      get { return _moneyMax; }
      set { _moneyMax = value; }
    }
    
    [global::ProtoBuf.ProtoMember(9, IsRequired = false, Name="cubeMax", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [DefaultValue(default(int))]
    public int cubeMax
    {
      get { return _cubeMax; }
      set { _cubeMax = value; }
    }
    
    /// <summary>
    /// Tag 10 still fits in a one-byte field header, as do all tags up to 15.
    /// </summary>
    [global::ProtoBuf.ProtoMember(10, IsRequired = false, Name="timeToCollectWingInMinute", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [DefaultValue(default(int))]
    public int timeToCollectWingInMinute
    {
      get { return _timeToCollectWingInMinute; }
      set { _timeToCollectWingInMinute = value; }
    }
  
    [global::ProtoBuf.ProtoContract(Name="ResponseCode")]
    public enum ResponseCode
    {
            
      [global::ProtoBuf.ProtoEnum(Name="NONE", Value=1)]
      NONE = 1,
            
      [global::ProtoBuf.ProtoEnum(Name="SUCCESS", Value=2)]
      SUCCESS = 2
    }
  
    /// <summary>
    /// Hands protobuf-net the extension store, creating it only if createIfMissing is true.
    /// </summary>
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
    {
      return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
  }
  
}
