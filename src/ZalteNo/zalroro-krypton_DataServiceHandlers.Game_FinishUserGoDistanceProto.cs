/*
 * Declares the protobuf-net contract pair FinishUserGoDistanceProtoRequest and
 * FinishUserGoDistanceProtoResponse. The request holds only a user id as required field 1. The
 * response returns a required ResponseCode with optional userCube and rewardCube ints. Field
 * numbers identify the data on the wire, and the optional ints are left out whenever they equal 0.
 */
using System;
using ProtoBuf;
namespace ZalteNo
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"FinishUserGoDistanceProtoRequest")]
  public partial class FinishUserGoDistanceProtoRequest : global::ProtoBuf.IExtensible
  {
    public FinishUserGoDistanceProtoRequest() {}
    
    /// <summary>
    /// This is the only field of the request. It is required and stays null until assigned.
    /// </summary>
    private string _userId;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"userId", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string userId
    {
      get { return _userId; }
      set { _userId = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"FinishUserGoDistanceProtoResponse")]
  public partial class FinishUserGoDistanceProtoResponse : global::ProtoBuf.IExtensible
  {
    public FinishUserGoDistanceProtoResponse() {}
    
    /// <summary>
    /// Required field 1. A fresh response holds 0, which no ResponseCode member defines, so assign
    /// it before serializing.
    /// </summary>
    private ZalteNo.FinishUserGoDistanceProtoResponse.ResponseCode _code;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"code", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public ZalteNo.FinishUserGoDistanceProtoResponse.ResponseCode code
    {
      get { return _code; }
      set { _code = value; }
    }
    /// <summary>
    /// userCube and rewardCube are optional counters in fields 2 and 3. A 0 is not written, so the
    /// receiver decodes an absent value and a real 0 alike.
    /// </summary>
    private int _userCube = default(int);
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"userCube", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int userCube
    {
      get { return _userCube; }
      set { _userCube = value; }
    }
    private int _rewardCube = default(int);
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"rewardCube", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int rewardCube
    {
      get { return _rewardCube; }
      set { _rewardCube = value; }
    }
    /// <summary>
    /// Stores unknown fields seen during deserialization, so writing the object again keeps them.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    /// <summary>
    /// Values run from 1 to 7 without gaps. A new code must take 8 or above so that the existing
    /// numbers keep their meaning on the wire.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name=@"ResponseCode")]
    public enum ResponseCode
    {
            
      [global::ProtoBuf.ProtoEnum(Name=@"NONE", Value=1)]
      NONE = 1,
            
      [global::ProtoBuf.ProtoEnum(Name=@"SUCCESS", Value=2)]
      SUCCESS = 2,
            
      [global::ProtoBuf.ProtoEnum(Name=@"UPDATE_REWARD_CUBE_DB_ERROR_SE", Value=3)]
      UPDATE_REWARD_CUBE_DB_ERROR_SE = 3,
            
      [global::ProtoBuf.ProtoEnum(Name=@"UPDATE_REWARD_COUNT_DB_ERROR_SE", Value=4)]
      UPDATE_REWARD_COUNT_DB_ERROR_SE = 4,
            
      [global::ProtoBuf.ProtoEnum(Name=@"QUERY_JUDGE_INFO_ERROR_SE", Value=5)]
      QUERY_JUDGE_INFO_ERROR_SE = 5,
            
      [global::ProtoBuf.ProtoEnum(Name=@"EXCCED_REWARD_COUNT_MAX", Value=6)]
      EXCCED_REWARD_COUNT_MAX = 6,
            
      [global::ProtoBuf.ProtoEnum(Name=@"NOT_ENOUGH_DISTANCE_TO_FINISH", Value=7)]
      NOT_ENOUGH_DISTANCE_TO_FINISH = 7
    }
  
  }
  
}
