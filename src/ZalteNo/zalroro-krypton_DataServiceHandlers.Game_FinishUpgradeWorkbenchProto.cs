/*
 * Declares the protobuf-net contracts for one exchange. FinishUpgradeWorkbenchProtoRequest carries
 * a user id, a building type, an optional position (region index, block id, brick X and Y), a
 * workbench model id and a quickBuild flag. FinishUpgradeWorkbenchProtoResponse returns a
 * ResponseCode plus optional userDiamond, luxury and userReputation counters. Each property maps
 * to a numbered protobuf field, and the numbers, not the property names, identify fields on the
 * wire, so they must not be reused or renumbered. Fields marked IsRequired are written even when
 * they hold zero or false, while optional fields equal to their declared default are left off the
 * wire.
 */
using System;
using ProtoBuf;
namespace ZalteNo
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"FinishUpgradeWorkbenchProtoRequest")]
  public partial class FinishUpgradeWorkbenchProtoRequest : global::ProtoBuf.IExtensible
  {
    public FinishUpgradeWorkbenchProtoRequest() {}
    
    /// <summary>
    /// Field 1 is a length-prefixed string. It has no initializer, so it stays null until a caller
    /// or the deserializer assigns it.
    /// </summary>
    private string _userId;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"userId", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string userId
    {
      get { return _userId; }
      set { _userId = value; }
    }
    /// <summary>
    /// TwosComplement writes the int as a plain varint, so a negative value takes ten bytes on the
    /// wire. Because the field is required, 0 is still written.
    /// </summary>
    private int _buildingType;
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"buildingType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int buildingType
    {
      get { return _buildingType; }
      set { _buildingType = value; }
    }
    /// <summary>
    /// Optional with a default of 0. A value of 0 is not serialized, and a reader that finds no
    /// field 3 keeps 0, so an explicit 0 and an absent index look the same to the receiver.
    /// </summary>
    private int _regionIndex = default(int);
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"regionIndex", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int regionIndex
    {
      get { return _regionIndex; }
      set { _regionIndex = value; }
    }
    private int _blockId = default(int);
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"blockId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int blockId
    {
      get { return _blockId; }
      set { _blockId = value; }
    }
    /// <summary>
    /// Fields 5 and 6 follow the same optional rule as regionIndex and blockId. A brick at X 0, Y 0
    /// is sent as no fields at all and decoded back to 0, 0.
    /// </summary>
    private int _brickX = default(int);
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"brickX", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int brickX
    {
      get { return _brickX; }
      set { _brickX = value; }
    }
    private int _brickY = default(int);
    [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"brickY", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int brickY
    {
      get { return _brickY; }
      set { _brickY = value; }
    }
    /// <summary>
    /// Required like buildingType, so a model id of 0 is still transmitted.
    /// </summary>
    private int _workbenchModelId;
    [global::ProtoBuf.ProtoMember(7, IsRequired = true, Name=@"workbenchModelId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int workbenchModelId
    {
      get { return _workbenchModelId; }
      set { _workbenchModelId = value; }
    }

    /// <summary>
    /// Field 8 is written as a varint 0 or 1. Because it is required, false is transmitted rather
    /// than omitted.
    /// </summary>
    private bool _quickBuild;
    [global::ProtoBuf.ProtoMember(8, IsRequired = true, Name=@"quickBuild", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public bool quickBuild
    {
      get { return _quickBuild; }
      set { _quickBuild = value; }
    }
    /// <summary>
    /// Holds fields read from the wire that match no ProtoMember in this class, so they survive a
    /// read-then-write round trip.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    /// <summary>
    /// This explicit IExtensible member is called by protobuf-net. With createIfMissing true it
    /// lazily creates the store in extensionObject. With false it returns the current store, which
    /// is null when nothing unknown was read.
    /// </summary>
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"FinishUpgradeWorkbenchProtoResponse")]
  public partial class FinishUpgradeWorkbenchProtoResponse : global::ProtoBuf.IExtensible
  {
    public FinishUpgradeWorkbenchProtoResponse() {}
    
    /// <summary>
    /// A newly constructed response holds 0 here, a value no ResponseCode member defines, so assign
    /// code before the response is serialized.
    /// </summary>
    private ZalteNo.FinishUpgradeWorkbenchProtoResponse.ResponseCode _code;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"code", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public ZalteNo.FinishUpgradeWorkbenchProtoResponse.ResponseCode code
    {
      get { return _code; }
      set { _code = value; }
    }
    /// <summary>
    /// Optional counter with default 0. A 0 is omitted on the wire, so a receiver reading 0 cannot
    /// tell a zero balance from a response that left the field out.
    /// </summary>
    private int _userDiamond = default(int);
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"userDiamond", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int userDiamond
    {
      get { return _userDiamond; }
      set { _userDiamond = value; }
    }
    /// <summary>
    /// luxury (field 3) and userReputation (field 4) use the same omit-when-zero rule as
    /// userDiamond.
    /// </summary>
    private int _luxury = default(int);
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"luxury", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int luxury
    {
      get { return _luxury; }
      set { _luxury = value; }
    }
    private int _userReputation = default(int);
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"userReputation", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int userReputation
    {
      get { return _userReputation; }
      set { _userReputation = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    /// <summary>
    /// This nested enum is serialized by its Value numbers. Numbering starts at 1, so 0 is not a
    /// member, and any new code needs an unused number so that the existing values keep their
    /// meaning.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name=@"ResponseCode")]
    public enum ResponseCode
    {
            
      [global::ProtoBuf.ProtoEnum(Name=@"NONE", Value=1)]
      NONE = 1,
            
      [global::ProtoBuf.ProtoEnum(Name=@"SUCCESS", Value=2)]
      SUCCESS = 2,
            
      /// <summary>
      /// Each code from 3 onward is a separate outcome number. The contract does not tie
      /// userDiamond, luxury or userReputation to any particular code, so those fields may be
      /// present or absent whatever code is set.
      /// </summary>
      [global::ProtoBuf.ProtoEnum(Name=@"RESET_UPGRADE_STATUS_DB_ERROR_SE", Value=3)]
      RESET_UPGRADE_STATUS_DB_ERROR_SE = 3,
            
      [global::ProtoBuf.ProtoEnum(Name=@"UPDATE_BUILDING_INTERIOR_DB_ERROR_SE", Value=4)]
      UPDATE_BUILDING_INTERIOR_DB_ERROR_SE = 4,
            
      [global::ProtoBuf.ProtoEnum(Name=@"UPDATE_USER_DIAMOND_DB_ERROR_SE", Value=5)]
      UPDATE_USER_DIAMOND_DB_ERROR_SE = 5,
            
      [global::ProtoBuf.ProtoEnum(Name=@"QUERY_JUDGE_INFO_ERROR_SE", Value=6)]
      QUERY_JUDGE_INFO_ERROR_SE = 6,
            
      [global::ProtoBuf.ProtoEnum(Name=@"TARGET_WORKBENCH_NOT_FOUND", Value=7)]
      TARGET_WORKBENCH_NOT_FOUND = 7,
            
      [global::ProtoBuf.ProtoEnum(Name=@"NOT_NECESSARY_TO_QUICK_BUILD", Value=8)]
      NOT_NECESSARY_TO_QUICK_BUILD = 8,
            
      [global::ProtoBuf.ProtoEnum(Name=@"NOT_ENOUGH_DIAMOND", Value=9)]
      NOT_ENOUGH_DIAMOND = 9,
            
      [global::ProtoBuf.ProtoEnum(Name=@"NOT_ARRIVE_FINISH_UPGRADE_DUETIME", Value=10)]
      NOT_ARRIVE_FINISH_UPGRADE_DUETIME = 10
    }
  
  }
  
}
