/*
 * Declares the protobuf-net message GetMapWithDirectionRequest, which sends a required block id
 * and a required Direction.
 */
using System;
using ProtoBuf;
namespace ZalteNo
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GetMapWithDirectionRequest")]
  public partial class GetMapWithDirectionRequest : global::ProtoBuf.IExtensible
  {
    public GetMapWithDirectionRequest() {}
    
    /// <summary>
    /// Required field 1, written as a varint even when 0.
    /// </summary>
    private int _blockid;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"blockid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int blockid
    {
      get { return _blockid; }
      set { _blockid = value; }
    }
    /// <summary>
    /// Required enum field 2. Direction starts at 0, so a fresh request already holds Up and
    /// serializes as Up if never set.
    /// </summary>
    private ZalteNo.GetMapWithDirectionRequest.Direction _direction;
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"direction", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public ZalteNo.GetMapWithDirectionRequest.Direction direction
    {
      get { return _direction; }
      set { _direction = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    /// <summary>
    /// Four values, 0 to 3, go on the wire. The C# order matches the numbers, but only the Value
    /// attributes count.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name=@"Direction")]
    public enum Direction
    {
            
      [global::ProtoBuf.ProtoEnum(Name=@"Up", Value=0)]
      Up = 0,
            
      [global::ProtoBuf.ProtoEnum(Name=@"Down", Value=1)]
      Down = 1,
            
      [global::ProtoBuf.ProtoEnum(Name=@"Left", Value=2)]
      Left = 2,
            
      [global::ProtoBuf.ProtoEnum(Name=@"Right", Value=3)]
      Right = 3
    }
  
  }
  
}
