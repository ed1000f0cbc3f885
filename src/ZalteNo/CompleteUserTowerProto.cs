/*
 * Defines a protobuf-net request and reply pair for completing a tower stage. The request's three
 * fields are all required; they identify the user and give the stage as a mainStage and subStage
 * pair. The reply returns a required status code, optional updated currency totals and a repeated
 * list of prop entries. Both types implement IExtensible, so unrecognised fields read from the
 * wire are kept rather than dropped.
 */
namespace ZalteNo {
  using System;
  using System.Collections.Generic;
  using System.ComponentModel;
  using ProtoBuf = global::ProtoBuf;
  
  [global::System.Serializable, ProtoBuf.ProtoContract(Name=@"CompleteUserTowerProtoRequest")]
  public class CompleteUserTowerProtoRequest : ProtoBuf.IExtensible {
    public CompleteUserTowerProtoRequest() {}
    
    /// <summary>
    /// Has no initializer, so it is null until assigned even though tag 1 is marked required. The
    /// string goes out length-delimited with key byte 0x0A.
    /// </summary>
    private string _userId;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"userId", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string userId
    {
      get { return _userId; }
      set { _userId = value; }
    }
    /// <summary>
    /// The stage is addressed by two separate tags, 2 and 3, rather than one combined number, so
    /// both must be set. Each is a plain varint: mainStage 3 is key 0x10 followed by 0x03.
    /// </summary>
    private int _mainStage;
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"mainStage", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int mainStage
    {
      get { return _mainStage; }
      set { _mainStage = value; }
    }
    private int _subStage;
    [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"subStage", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int subStage
    {
      get { return _subStage; }
      set { _subStage = value; }
    }
    private ProtoBuf.IExtension extensionObject;
    ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  [global::System.Serializable, ProtoBuf.ProtoContract(Name=@"CompleteUserTowerProtoResponse")]
  public class CompleteUserTowerProtoResponse : ProtoBuf.IExtensible {
    public CompleteUserTowerProtoResponse() {}
    
    /// <summary>
    /// Starts at 0 until set, which lies outside the 1-based ResponseCode members.
    /// </summary>
    private CompleteUserTowerProtoResponse.ResponseCode _code;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"code", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public CompleteUserTowerProtoResponse.ResponseCode code
    {
      get { return _code; }
      set { _code = value; }
    }
    private long _userMoney = default(long);
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"userMoney", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(long))]
    public long userMoney
    {
      get { return _userMoney; }
      set { _userMoney = value; }
    }
    private int _userCube = default(int);
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"userCube", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int userCube
    {
      get { return _userCube; }
      set { _userCube = value; }
    }
    private int _userDiamond = default(int);
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"userDiamond", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int userDiamond
    {
      get { return _userDiamond; }
      set { _userDiamond = value; }
    }
    /// <summary>
    /// Filled in place during deserialization because there is no setter. Here it sits at tag 5,
    /// not the tag 7 used by the quest reply; tags belong to each message and are not shared.
    /// </summary>
    private readonly global::System.Collections.Generic.List<PropInfoProto> _userProp = new global::System.Collections.Generic.List<PropInfoProto>();
    [global::ProtoBuf.ProtoMember(5, Name=@"userProp", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<PropInfoProto> userProp
    {
      get { return _userProp; }
    }
  
    private ProtoBuf.IExtension extensionObject;
    ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }

    /// <summary>
    /// This nested ResponseCode is its own type, separate from the one in the quest reply. Value 6
    /// means ALREADY_COMPLETE here but QUEST_ALREADY_COMPLETE there, so each reply must be decoded
    /// with its own enum.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name=@"ResponseCode")]
    public enum ResponseCode
    {
            
      [global::ProtoBuf.ProtoEnum(Name=@"NONE", Value=1)]
      NONE = 1,
            
      [global::ProtoBuf.ProtoEnum(Name=@"SUCCESS", Value=2)]
      SUCCESS = 2,
            
      [global::ProtoBuf.ProtoEnum(Name=@"UPDATE_USER_TOWER_STAGE_DB_ERROR_SE", Value=3)]
      UPDATE_USER_TOWER_STAGE_DB_ERROR_SE = 3,
            
      [global::ProtoBuf.ProtoEnum(Name=@"UPDATE_USER_DEMAND_LIST_DB_ERROR_SE", Value=4)]
      UPDATE_USER_DEMAND_LIST_DB_ERROR_SE = 4,
            
      [global::ProtoBuf.ProtoEnum(Name=@"QUERY_JUDGE_INFO_ERROR_SE", Value=5)]
      QUERY_JUDGE_INFO_ERROR_SE = 5,
            
      [global::ProtoBuf.ProtoEnum(Name=@"ALREADY_COMPLETE", Value=6)]
      ALREADY_COMPLETE = 6,
            
      [global::ProtoBuf.ProtoEnum(Name=@"TOWER_MISMATCH", Value=7)]
      TOWER_MISMATCH = 7,
            
      [global::ProtoBuf.ProtoEnum(Name=@"NOT_ENOUGH_PROP", Value=8)]
      NOT_ENOUGH_PROP = 8
    }
    
  }

}
