/*
 * Defines a protobuf-net request message with two required members, userId (1) and buildingType
 * (2). These are followed by four optional int members, regionIndex, blockId, brickX and brickZ (3
 * to 6). Required members are always written. An optional member left at 0 is omitted, and a
 * reader then gets 0 back from the initializer.
 */
using System;
using ProtoBuf;
namespace ZalteNo  {
  [global::System.Serializable, ProtoContract(Name=@"QueryUserRoomProtoRequest")]
  public class QueryUserRoomProtoRequest : IExtensible
  {
    public QueryUserRoomProtoRequest() {}
    
    /// <summary>
    /// Unlike optional strings, this required string has no initializer, so a new instance holds
    /// null until userId is assigned.
    /// </summary>
    private string _userId;
    [ProtoMember(1, IsRequired = true, Name=@"userId", DataFormat = DataFormat.Default)]
    public string userId
    {
      get { return _userId; }
      set { _userId = value; }
    }
    private int _buildingType;
    [ProtoMember(2, IsRequired = true, Name=@"buildingType", DataFormat = DataFormat.TwosComplement)]
    public int buildingType
    {
      get { return _buildingType; }
      set { _buildingType = value; }
    }
    /// <summary>
    /// All four position members default to 0 and are omitted when 0. A request that sets none of
    /// them encodes only fields 1 and 2.
    /// </summary>
    private int _regionIndex = default(int);
    [global::System.ComponentModel.DefaultValue(default(int))]
    [ProtoMember(3, IsRequired = false, Name=@"regionIndex", DataFormat = DataFormat.TwosComplement)]
    public int regionIndex
    {
      get { return _regionIndex; }
      set { _regionIndex = value; }
    }
    private int _blockId = default(int);
    [global::System.ComponentModel.DefaultValue(default(int))]
    [ProtoMember(4, IsRequired = false, Name=@"blockId", DataFormat = DataFormat.TwosComplement)]
    public int blockId
    {
      get { return _blockId; }
      set { _blockId = value; }
    }
    private int _brickX = default(int);
    [global::System.ComponentModel.DefaultValue(default(int))]
    [ProtoMember(5, IsRequired = false, Name=@"brickX", DataFormat = DataFormat.TwosComplement)]
    public int brickX
    {
      get { return _brickX; }
      set { _brickX = value; }
    }
    private int _brickZ = default(int);
    [global::System.ComponentModel.DefaultValue(default(int))]
    [ProtoMember(6, IsRequired = false, Name=@"brickZ", DataFormat = DataFormat.TwosComplement)]
    public int brickZ
    {
      get { return _brickZ; }
      set { _brickZ = value; }
    }
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}
