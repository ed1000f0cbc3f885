/*
 * Defines a protobuf-net response message with a required ResponseCode in field 1 and an optional
 * long moneyMax in field 2. Unknown fields are kept through the extension object. The nested enum
 * defines only the values 1 and 2.
 */
using System;
using ProtoBuf;
namespace ZalteNo  {
  [global::System.Serializable, ProtoContract(Name=@"QueryUserSafeProtoResponse")]
  public class QueryUserSafeProtoResponse : IExtensible
  {
    public QueryUserSafeProtoResponse() {}
    
    private ZalteNo.QueryUserSafeProtoResponse.ResponseCode _code;
    [ProtoMember(1, IsRequired = true, Name=@"code", DataFormat = DataFormat.TwosComplement)]
    public ZalteNo.QueryUserSafeProtoResponse.ResponseCode code
    {
      get { return _code; }
      set { _code = value; }
    }
    /// <summary>
    /// Encoded as a 64-bit varint. A value of 0 equals the DefaultValue and is not written, and a
    /// reader then gets 0 from the initializer.
    /// </summary>
    private long _moneyMax = default(long);
    [global::System.ComponentModel.DefaultValue(default(long))]
    [ProtoMember(2, IsRequired = false, Name=@"moneyMax", DataFormat = DataFormat.TwosComplement)]
    public long moneyMax
    {
      get { return _moneyMax; }
      set { _moneyMax = value; }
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
