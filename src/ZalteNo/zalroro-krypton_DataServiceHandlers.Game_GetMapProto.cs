/*
 * Declares the protobuf-net contract pair GetMapRequest and GetMapResponse. The request sends a
 * required longitude and latitude. The response returns a RegionIndex, optional startBlock and
 * endBlock lo and la doubles, and a repeated list of block ids. Unlike the other responses here,
 * this one has no result code. The RegionIndex value Unknown, which is 0, is also what a freshly
 * constructed response holds.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;
namespace ZalteNo
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GetMapRequest")]
  public partial class GetMapRequest : global::ProtoBuf.IExtensible
  {
    public GetMapRequest() {}
    
    /// <summary>
    /// Required doubles in fields 1 and 2, written even when 0.0.
    /// </summary>
    private double _longitude;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"longitude", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public double longitude
    {
      get { return _longitude; }
      set { _longitude = value; }
    }
    private double _latitude;
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"latitude", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public double latitude
    {
      get { return _latitude; }
      set { _latitude = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GetMapResponse")]
  public partial class GetMapResponse : global::ProtoBuf.IExtensible
  {
    public GetMapResponse() {}
    
    /// <summary>
    /// Required field 1. Because Unknown is 0, a response whose region was never set serializes as
    /// Unknown.
    /// </summary>
    private ZalteNo.GetMapResponse.RegionIndex _regionIndex;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"regionIndex", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public ZalteNo.GetMapResponse.RegionIndex regionIndex
    {
      get { return _regionIndex; }
      set { _regionIndex = value; }
    }
    /// <summary>
    /// Fields 2 to 5 are optional doubles with default 0.0, so any of them equal to 0.0 is left out
    /// and read back as 0.0.
    /// </summary>
    private double _startBlockLo = default(double);
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"startBlockLo", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(double))]
    public double startBlockLo
    {
      get { return _startBlockLo; }
      set { _startBlockLo = value; }
    }
    private double _startBlockLa = default(double);
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"startBlockLa", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(double))]
    public double startBlockLa
    {
      get { return _startBlockLa; }
      set { _startBlockLa = value; }
    }
    private double _endBlockLo = default(double);
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"endBlockLo", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(double))]
    public double endBlockLo
    {
      get { return _endBlockLo; }
      set { _endBlockLo = value; }
    }
    private double _endBlockLa = default(double);
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"endBlockLa", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(double))]
    public double endBlockLa
    {
      get { return _endBlockLa; }
      set { _endBlockLa = value; }
    }
    /// <summary>
    /// Repeated field 6 without packing, so each id is written as its own tagged entry, and an
    /// empty list writes nothing. The list is created once and has no setter, so deserialization
    /// adds to this instance and callers fill it with Add rather than replacing it.
    /// </summary>
    private readonly global::System.Collections.Generic.List<int> _blockId = new global::System.Collections.Generic.List<int>();
    [global::ProtoBuf.ProtoMember(6, Name=@"blockId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public global::System.Collections.Generic.List<int> blockId
    {
      get { return _blockId; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    /// <summary>
    /// Starts at 0 with Unknown, so an unset value maps to a named member.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name=@"RegionIndex")]
    public enum RegionIndex
    {
            
      [global::ProtoBuf.ProtoEnum(Name=@"Unknown", Value=0)]
      Unknown = 0,
            
      [global::ProtoBuf.ProtoEnum(Name=@"Shanghai", Value=1)]
      Shanghai = 1,
            
      [global::ProtoBuf.ProtoEnum(Name=@"Hongkong", Value=2)]
      Hongkong = 2,
            
      [global::ProtoBuf.ProtoEnum(Name=@"Taiwan", Value=3)]
      Taiwan = 3
    }
  
  }
  
}
