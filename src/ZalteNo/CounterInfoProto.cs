/*
 * Describes one counter as a protobuf-net message: a required model id, a repeated list of career
 * entries, one required career entry for sale, and two required counts.
 */
namespace ZalteNo {
  using System;
  using System.Collections.Generic;
  using ProtoBuf = global::ProtoBuf;
  
  [global::System.Serializable, ProtoBuf.ProtoContract(Name=@"CounterInfoProto")]
  public class CounterInfoProto : ProtoBuf.IExtensible {
    public CounterInfoProto() {}
    
    private int _modelId;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"modelId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int modelId
    {
      get { return _modelId; }
      set { _modelId = value; }
    }
    /// <summary>
    /// There is no setter, so deserialization appends to this existing list. With no entries, tag 2
    /// is absent from the wire.
    /// </summary>
    private readonly global::System.Collections.Generic.List<CareerInfoProto> _careerProduction = new global::System.Collections.Generic.List<CareerInfoProto>();
    [global::ProtoBuf.ProtoMember(2, Name=@"careerProduction", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<CareerInfoProto> careerProduction
    {
      get { return _careerProduction; }
    }
  
    /// <summary>
    /// Required but with no initializer, so it is null on a new instance until a CareerInfoProto is
    /// assigned. Once set, it is written as a nested length-delimited message under key byte 0x1A.
    /// </summary>
    private CareerInfoProto _careerForSale;
    [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"careerForSale", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public CareerInfoProto careerForSale
    {
      get { return _careerForSale; }
      set { _careerForSale = value; }
    }
    private int _onsellCount;
    [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name=@"onsellCount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int onsellCount
    {
      get { return _onsellCount; }
      set { _onsellCount = value; }
    }
    private int _earnings;
    [global::ProtoBuf.ProtoMember(5, IsRequired = true, Name=@"earnings", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int earnings
    {
      get { return _earnings; }
      set { _earnings = value; }
    }
    private ProtoBuf.IExtension extensionObject;
    ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

}
