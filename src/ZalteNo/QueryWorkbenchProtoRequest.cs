/*
 * Defines a protobuf-net request message. userId (1), buildingType (2) and workbenchModelId (7)
 * are required. The four int members regionIndex, blockId, brickX and brickZ (3 to 6) are
 * optional. Required members are always written. An optional member left at 0 is omitted, and a
 * reader then gets 0 back from the initializer.
 */
using System;
using ProtoBuf;
namespace ZalteNo  {
  [global::System.Serializable, ProtoContract(Name=@"QueryWorkbenchProtoRequest")]
  public class QueryWorkbenchProtoRequest : IExtensible
  {
    public QueryWorkbenchProtoRequest() {}
    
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
    /// These position members are optional with a default of 0, so a 0 is not sent and the reader
    /// cannot tell it from an unset value.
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
    /// <summary>
    /// Required even though it sits after optional members; the order of members in the class has
    /// no effect on the wire, only the field number does. A value of 0 is still written.
    /// </summary>
    private int _workbenchModelId;
    [ProtoMember(7, IsRequired = true, Name=@"workbenchModelId", DataFormat = DataFormat.TwosComplement)]
    public int workbenchModelId
    {
      get { return _workbenchModelId; }
      set { _workbenchModelId = value; }
    }
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}
