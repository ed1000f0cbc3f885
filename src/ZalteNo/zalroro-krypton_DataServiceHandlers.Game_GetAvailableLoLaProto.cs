/*
 * Declares the protobuf-net contract pair GetAvailableLoLaProtoRequest and
 * GetAvailableLoLaProtoResponse. The request sends a user id and a required lo and la pair. The
 * response returns a ResponseCode and an optional lo and la pair. Because the response pair is
 * optional, a response with code SUCCESS and coordinates 0, 0 arrives without fields 2 and 3.
 */
using System;
using ProtoBuf;
namespace ZalteNo
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GetAvailableLoLaProtoRequest")]
  public partial class GetAvailableLoLaProtoRequest : global::ProtoBuf.IExtensible
  {
    public GetAvailableLoLaProtoRequest() {}
    
    private string _userId;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"userId", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string userId
    {
      get { return _userId; }
      set { _userId = value; }
    }
    /// <summary>
    /// Required doubles, so 0.0 is still written, unlike the optional pair in the response.
    /// </summary>
    private double _lo;
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"lo", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public double lo
    {
      get { return _lo; }
      set { _lo = value; }
    }
    private double _la;
    [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"la", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public double la
    {
      get { return _la; }
      set { _la = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GetAvailableLoLaProtoResponse")]
  public partial class GetAvailableLoLaProtoResponse : global::ProtoBuf.IExtensible
  {
    public GetAvailableLoLaProtoResponse() {}
    
    /// <summary>
    /// Required field 1. Its enum has only NONE (1) and SUCCESS (2), and a fresh response holds 0,
    /// which neither member uses.
    /// </summary>
    private ZalteNo.GetAvailableLoLaProtoResponse.ResponseCode _code;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"code", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public ZalteNo.GetAvailableLoLaProtoResponse.ResponseCode code
    {
      get { return _code; }
      set { _code = value; }
    }
    /// <summary>
    /// Optional with default 0.0. A reader that gets no field 2 or 3 keeps 0.0, so it cannot tell a
    /// returned 0 from a missing value.
    /// </summary>
    private double _lo = default(double);
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"lo", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(double))]
    public double lo
    {
      get { return _lo; }
      set { _lo = value; }
    }
    private double _la = default(double);
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"la", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(double))]
    public double la
    {
      get { return _la; }
      set { _la = value; }
    }
    /// <summary>
    /// Holds unknown wire fields so they are written back when this response is reserialized.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    [global::ProtoBuf.ProtoContract(Name=@"ResponseCode")]
    public enum ResponseCode
    {
            
      [global::ProtoBuf.ProtoEnum(Name=@"NONE", Value=1)]
      NONE = 1,
            
      [global::ProtoBuf.ProtoEnum(Name=@"SUCCESS", Value=2)]
      SUCCESS = 2
    }
  
  }
  
}
