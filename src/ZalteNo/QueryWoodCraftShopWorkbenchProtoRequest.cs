/*
 * Defines a protobuf-net request message in which all seven members, fields 1 to 7, are required.
 * The two strings start as null and the five ints as 0 until assigned. Required members are
 * written on every serialization, even when 0, so the encoded request always carries the full
 * position and model id.
 */
using System;
using ProtoBuf;
namespace ZalteNo  {
  [global::System.Serializable, ProtoContract(Name=@"QueryWoodCraftShopWorkbenchProtoRequest")]
  public class QueryWoodCraftShopWorkbenchProtoRequest : IExtensible
  {
    public QueryWoodCraftShopWorkbenchProtoRequest() {}
    
    private string _userId;
    [ProtoMember(1, IsRequired = true, Name=@"userId", DataFormat = DataFormat.Default)]
    public string userId
    {
      get { return _userId; }
      set { _userId = value; }
    }
    private string _roomOwnerId;
    [ProtoMember(2, IsRequired = true, Name=@"roomOwnerId", DataFormat = DataFormat.Default)]
    public string roomOwnerId
    {
      get { return _roomOwnerId; }
      set { _roomOwnerId = value; }
    }
    /// <summary>
    /// These ints have no DefaultValue and are required, so 0 is sent explicitly here. This differs
    /// from QueryWorkbenchProtoRequest, where regionIndex through brickZ are optional and a 0 is
    /// omitted.
    /// </summary>
    private int _regionIndex;
    [ProtoMember(3, IsRequired = true, Name=@"regionIndex", DataFormat = DataFormat.TwosComplement)]
    public int regionIndex
    {
      get { return _regionIndex; }
      set { _regionIndex = value; }
    }
    private int _blockId;
    [ProtoMember(4, IsRequired = true, Name=@"blockId", DataFormat = DataFormat.TwosComplement)]
    public int blockId
    {
      get { return _blockId; }
      set { _blockId = value; }
    }
    private int _brickX;
    [ProtoMember(5, IsRequired = true, Name=@"brickX", DataFormat = DataFormat.TwosComplement)]
    public int brickX
    {
      get { return _brickX; }
      set { _brickX = value; }
    }
    private int _brickZ;
    [ProtoMember(6, IsRequired = true, Name=@"brickZ", DataFormat = DataFormat.TwosComplement)]
    public int brickZ
    {
      get { return _brickZ; }
      set { _brickZ = value; }
    }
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
