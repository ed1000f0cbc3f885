/*
 * Defines a protobuf-net response message with a required ResponseCode in field 1 and a repeated
 * prop list of ProductionInfoProto entries in field 2. The nested enum holds the values 1 and 2.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;
namespace ZalteNo  {
  [global::System.Serializable, ProtoContract(Name=@"QueryWorkbenchProductionListProtoResponse")]
  public class QueryWorkbenchProductionListProtoResponse : IExtensible
  {
    public QueryWorkbenchProductionListProtoResponse() {}
    
    private ZalteNo.QueryWorkbenchProductionListProtoResponse.ResponseCode _code;
    [ProtoMember(1, IsRequired = true, Name=@"code", DataFormat = DataFormat.TwosComplement)]
    public ZalteNo.QueryWorkbenchProductionListProtoResponse.ResponseCode code
    {
      get { return _code; }
      set { _code = value; }
    }
    /// <summary>
    /// Each item is a length-delimited field-2 entry. protobuf-net appends decoded items to this
    /// existing list in wire order, so an empty list writes nothing and reads back empty.
    /// </summary>
    private readonly List<global::ZalteNo.ProductionInfoProto> _prop = new List<global::ZalteNo.ProductionInfoProto>();
    [ProtoMember(2, Name=@"prop", DataFormat = DataFormat.Default)]
    public List<global::ZalteNo.ProductionInfoProto> prop
    {
      get { return _prop; }
    }
  
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
      [ProtoContract(Name=@"ResponseCode")]
      public enum ResponseCode
      {
            
        [ProtoEnum(Name=@"NONE", Value=1)]
        NONE = 1,
            
        [ProtoEnum(Name=@"SUCCESS", Value=2)]
        SUCCESS = 2
      }
  
  }
  
}
