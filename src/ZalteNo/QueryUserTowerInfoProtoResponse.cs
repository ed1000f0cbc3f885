/*
 * Defines a protobuf-net response message. It holds a required ResponseCode (1), a repeated list
 * of TowerStageInfoProto items (2), and the optional members complete (3), mainStage (4) and
 * subStage (5). protobuf-net fills the list by appending decoded items in wire order. Optional
 * members equal to their default are left off the wire and read back as that default.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;
namespace ZalteNo  {
  [global::System.Serializable, ProtoContract(Name=@"QueryUserTowerInfoProtoResponse")]
  public class QueryUserTowerInfoProtoResponse : IExtensible
  {
    public QueryUserTowerInfoProtoResponse() {}
    
    private ZalteNo.QueryUserTowerInfoProtoResponse.ResponseCode _code;
    [ProtoMember(1, IsRequired = true, Name=@"code", DataFormat = DataFormat.TwosComplement)]
    public ZalteNo.QueryUserTowerInfoProtoResponse.ResponseCode code
    {
      get { return _code; }
      set { _code = value; }
    }
    /// <summary>
    /// The list has a getter only, and protobuf-net adds each field-2 entry to this instance in
    /// order. An empty list writes nothing, and a reader then sees an empty list rather than null.
    /// </summary>
    private readonly List<global::ZalteNo.TowerStageInfoProto> _towerStageInfo = new List<global::ZalteNo.TowerStageInfoProto>();
    [ProtoMember(2, Name=@"towerStageInfo", DataFormat = DataFormat.Default)]
    public List<global::ZalteNo.TowerStageInfoProto> towerStageInfo
    {
      get { return _towerStageInfo; }
    }
  
    /// <summary>
    /// false is omitted as the default, as are mainStage and subStage when 0. A reply that carries
    /// none of these three reads back as false, 0 and 0.
    /// </summary>
    private bool _complete = default(bool);
    [global::System.ComponentModel.DefaultValue(default(bool))]
    [ProtoMember(3, IsRequired = false, Name=@"complete", DataFormat = DataFormat.Default)]
    public bool complete
    {
      get { return _complete; }
      set { _complete = value; }
    }
    private int _mainStage = default(int);
    [global::System.ComponentModel.DefaultValue(default(int))]
    [ProtoMember(4, IsRequired = false, Name=@"mainStage", DataFormat = DataFormat.TwosComplement)]
    public int mainStage
    {
      get { return _mainStage; }
      set { _mainStage = value; }
    }
    private int _subStage = default(int);
    [global::System.ComponentModel.DefaultValue(default(int))]
    [ProtoMember(5, IsRequired = false, Name=@"subStage", DataFormat = DataFormat.TwosComplement)]
    public int subStage
    {
      get { return _subStage; }
      set { _subStage = value; }
    }
    private IExtension extensionObject;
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
