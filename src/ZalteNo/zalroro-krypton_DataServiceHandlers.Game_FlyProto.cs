/*
 * Declares the protobuf-net contract pair FlyProtoRequest and FlyProtoResponse. The request
 * carries five required fields (user id, region index, a FlyOption, and the offset and freeWing
 * flags) and six optional ones. The optional fields describe a destination in three forms: a
 * target user id, a block id with brick X and Y, and a lo and la pair. FlyOption has members named
 * after each of these forms, but nothing in these classes ties an option to its fields or checks
 * that they are set. The response returns a ResponseCode and, optionally, a nested PropInfoProto
 * message.
 */
using System;
using ProtoBuf;
namespace ZalteNo
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"FlyProtoRequest")]
  public partial class FlyProtoRequest : global::ProtoBuf.IExtensible
  {
    public FlyProtoRequest() {}
    
    /// <summary>
    /// Required string field 1, null until assigned.
    /// </summary>
    private string _userId;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"userId", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string userId
    {
      get { return _userId; }
      set { _userId = value; }
    }
    /// <summary>
    /// Required here, unlike the optional regionIndex in FinishUpgradeWorkbenchProtoRequest, so an
    /// index of 0 is still sent.
    /// </summary>
    private int _regionIndex;
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"regionIndex", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int regionIndex
    {
      get { return _regionIndex; }
      set { _regionIndex = value; }
    }
    /// <summary>
    /// Required enum field 3. A fresh request holds 0, which FlyOption does not define, so set
    /// option before sending.
    /// </summary>
    private ZalteNo.FlyProtoRequest.FlyOption _option;
    [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"option", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public ZalteNo.FlyProtoRequest.FlyOption option
    {
      get { return _option; }
      set { _option = value; }
    }
    /// <summary>
    /// Fields 4 and 5 are required bools, each written as a varint 0 or 1 even when false.
    /// </summary>
    private bool _offset;
    [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name=@"offset", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public bool offset
    {
      get { return _offset; }
      set { _offset = value; }
    }
    private bool _freeWing;
    [global::ProtoBuf.ProtoMember(5, IsRequired = true, Name=@"freeWing", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public bool freeWing
    {
      get { return _freeWing; }
      set { _freeWing = value; }
    }
    /// <summary>
    /// Starts as the empty string rather than null. Because the default is "", an empty id is not
    /// written, and a reader that finds no field 6 keeps the empty string, so an absent target
    /// arrives as "".
    /// </summary>
    private string _targetUserId = string.Empty;
    [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"targetUserId", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string targetUserId
    {
      get { return _targetUserId; }
      set { _targetUserId = value; }
    }
    /// <summary>
    /// Fields 7 to 9 are optional ints that default to 0 and are skipped on the wire when they are
    /// 0.
    /// </summary>
    private int _blockId = default(int);
    [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"blockId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int blockId
    {
      get { return _blockId; }
      set { _blockId = value; }
    }
    private int _brickX = default(int);
    [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"brickX", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int brickX
    {
      get { return _brickX; }
      set { _brickX = value; }
    }
    private int _brickY = default(int);
    [global::ProtoBuf.ProtoMember(9, IsRequired = false, Name=@"brickY", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int brickY
    {
      get { return _brickY; }
      set { _brickY = value; }
    }
    /// <summary>
    /// Optional doubles in fields 10 and 11 with default 0.0. A value of exactly 0.0 is omitted, so
    /// a point at 0, 0 decodes the same as no point at all.
    /// </summary>
    private double _lo = default(double);
    [global::ProtoBuf.ProtoMember(10, IsRequired = false, Name=@"lo", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(double))]
    public double lo
    {
      get { return _lo; }
      set { _lo = value; }
    }
    private double _la = default(double);
    [global::ProtoBuf.ProtoMember(11, IsRequired = false, Name=@"la", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(double))]
    public double la
    {
      get { return _la; }
      set { _la = value; }
    }
    /// <summary>
    /// Keeps unknown wire fields so that a read-then-write round trip does not drop them.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    /// <summary>
    /// The numbers are 1, 8, 9 and 10, with a gap after 1. Only these Values travel on the wire, so
    /// they must stay as they are even though the members sit next to each other here.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name=@"FlyOption")]
    public enum FlyOption
    {
            
      [global::ProtoBuf.ProtoEnum(Name=@"RANDOM_IN_SAME_REGION", Value=1)]
      RANDOM_IN_SAME_REGION = 1,
            
      [global::ProtoBuf.ProtoEnum(Name=@"TARGET_USER_POSITION", Value=8)]
      TARGET_USER_POSITION = 8,
            
      [global::ProtoBuf.ProtoEnum(Name=@"TARGET_UNIQUE_POS", Value=9)]
      TARGET_UNIQUE_POS = 9,
            
      [global::ProtoBuf.ProtoEnum(Name=@"TARGET_LOLA", Value=10)]
      TARGET_LOLA = 10
    }
  
  }
  
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"FlyProtoResponse")]
  public partial class FlyProtoResponse : global::ProtoBuf.IExtensible
  {
    public FlyProtoResponse() {}
    
    private ZalteNo.FlyProtoResponse.ResponseCode _code;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"code", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public ZalteNo.FlyProtoResponse.ResponseCode code
    {
      get { return _code; }
      set { _code = value; }
    }
    /// <summary>
    /// Optional nested message in field 2, null by default. When it is null nothing is written, and
    /// a reader that finds no field 2 leaves it null, so check for null before use.
    /// </summary>
    private ZalteNo.PropInfoProto _wingResource = null;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"wingResource", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public ZalteNo.PropInfoProto wingResource
    {
      get { return _wingResource; }
      set { _wingResource = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    /// <summary>
    /// Response codes are numbered 1 to 11 without gaps, and 0 is not a member.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name=@"ResponseCode")]
    public enum ResponseCode
    {
            
      [global::ProtoBuf.ProtoEnum(Name=@"NONE", Value=1)]
      NONE = 1,
            
      [global::ProtoBuf.ProtoEnum(Name=@"SUCCESS", Value=2)]
      SUCCESS = 2,
            
      [global::ProtoBuf.ProtoEnum(Name=@"UNSUPPORTED_REGION_NAME", Value=3)]
      UNSUPPORTED_REGION_NAME = 3,
            
      [global::ProtoBuf.ProtoEnum(Name=@"INVALID_USERID_WHEN_UPDATE", Value=4)]
      INVALID_USERID_WHEN_UPDATE = 4,
            
      [global::ProtoBuf.ProtoEnum(Name=@"TARGET_USER_VILLA_NOT_EXIST", Value=5)]
      TARGET_USER_VILLA_NOT_EXIST = 5,
            
      [global::ProtoBuf.ProtoEnum(Name=@"UPDATE_FLOWERBED_RESOURCE_ERROR_SE", Value=6)]
      UPDATE_FLOWERBED_RESOURCE_ERROR_SE = 6,
            
      [global::ProtoBuf.ProtoEnum(Name=@"UPDATE_BUTTERFLY_RESOURCE_ERROR_SE", Value=7)]
      UPDATE_BUTTERFLY_RESOURCE_ERROR_SE = 7,
            
      [global::ProtoBuf.ProtoEnum(Name=@"QUERY_FLY_JUDGE_INFO_ERROR_SE", Value=8)]
      QUERY_FLY_JUDGE_INFO_ERROR_SE = 8,
            
      [global::ProtoBuf.ProtoEnum(Name=@"NOT_ENOUGH_WING_RESOURCE", Value=9)]
      NOT_ENOUGH_WING_RESOURCE = 9,
            
      [global::ProtoBuf.ProtoEnum(Name=@"MISSING_TARGET_USER", Value=10)]
      MISSING_TARGET_USER = 10,
            
      [global::ProtoBuf.ProtoEnum(Name=@"MISSING_BUILDING_INFO", Value=11)]
      MISSING_BUILDING_INFO = 11
    }
  
  }
  
}
