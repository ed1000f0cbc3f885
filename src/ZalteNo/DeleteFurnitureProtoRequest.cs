/*
 * Describes a request to delete one placed furniture item. The item is identified by user, item
 * id, position, rotation and building type, all required, plus four optional location fields that
 * default to 0.
 */
namespace ZalteNo {
  using System;
  using System.ComponentModel;
  using ProtoBuf = global::ProtoBuf;
  
  [global::System.Serializable, ProtoBuf.ProtoContract(Name=@"DeleteFurnitureProtoRequest")]
  public class DeleteFurnitureProtoRequest : ProtoBuf.IExtensible {
    public DeleteFurnitureProtoRequest() {}
    
    private string _userId;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"userId", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string userId
    {
      get { return _userId; }
      set { _userId = value; }
    }
    private int _id;
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int id
    {
      get { return _id; }
      set { _id = value; }
    }
    /// <summary>
    /// x, z and r are required ints, so each is written even when 0. A negative coordinate such as
    /// -1 costs ten bytes as a TwosComplement varint.
    /// </summary>
    private int _x;
    [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"x", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int x
    {
      get { return _x; }
      set { _x = value; }
    }
    private int _z;
    [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name=@"z", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int z
    {
      get { return _z; }
      set { _z = value; }
    }
    private int _r;
    [global::ProtoBuf.ProtoMember(5, IsRequired = true, Name=@"r", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int r
    {
      get { return _r; }
      set { _r = value; }
    }
    private int _buildingType;
    [global::ProtoBuf.ProtoMember(6, IsRequired = true, Name=@"buildingType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int buildingType
    {
      get { return _buildingType; }
      set { _buildingType = value; }
    }
    /// <summary>
    /// regionIndex, blockId, brickX and brickZ share one rule: a value of 0 is dropped on write and
    /// a missing tag reads back as 0. Index 0 therefore cannot be told apart from no value.
    /// </summary>
    private int _regionIndex = default(int);
    [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"regionIndex", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int regionIndex
    {
      get { return _regionIndex; }
      set { _regionIndex = value; }
    }
    private int _blockId = default(int);
    [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"blockId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int blockId
    {
      get { return _blockId; }
      set { _blockId = value; }
    }
    private int _brickX = default(int);
    [global::ProtoBuf.ProtoMember(9, IsRequired = false, Name=@"brickX", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int brickX
    {
      get { return _brickX; }
      set { _brickX = value; }
    }
    /// <summary>
    /// Tag 10 is the first two-digit tag here, but its key still fits in one byte: (10 &lt;&lt; 3)
    /// | 0 is 80, or 0x50. Keys need a second byte only from tag 16 upward.
    /// </summary>
    private int _brickZ = default(int);
    [global::ProtoBuf.ProtoMember(10, IsRequired = false, Name=@"brickZ", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int brickZ
    {
      get { return _brickZ; }
      set { _brickZ = value; }
    }
    private ProtoBuf.IExtension extensionObject;
    ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

}
