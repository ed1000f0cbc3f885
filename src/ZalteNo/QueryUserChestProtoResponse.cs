/*
 * Reply to the chest query: a required result code under tag 1 and an optional cubeMax integer
 * under tag 2, both sent as varints. Unknown fields from a newer peer are retained in the
 * extension object and written back out unchanged.
 */
using System;
using System.ComponentModel;
using ProtoBuf;

namespace ZalteNo
{
  [global::ProtoBuf.ProtoContract(Name="QueryUserChestProtoResponse")]
  [global::System.Serializable]
  public class QueryUserChestProtoResponse : global::ProtoBuf.IExtensible
  {
    private QueryUserChestProtoResponse.ResponseCode _code;
    /// <summary>
    /// Because its DefaultValue is 0, a zero is never written. A reader therefore sees 0 whether
    /// the sender set 0 or left it out.
    /// </summary>
    private int _cubeMax;
    private IExtension extensionObject;
    public QueryUserChestProtoResponse() {}
    
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name="code", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public QueryUserChestProtoResponse.ResponseCode code
    {
      get { return _code; }
      set { _code = value; }
    }
    
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name="cubeMax", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [DefaultValue(default(int))]
    public int cubeMax
    {
      get { return _cubeMax; }
      set { _cubeMax = value; }
    }
  
    /// <summary>
    /// NONE is 1 and SUCCESS is 2 on the wire, so these numbers must not change.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name="ResponseCode")]
    public enum ResponseCode
    {
            
      [global::ProtoBuf.ProtoEnum(Name="NONE", Value=1)]
      NONE = 1,
            
      [global::ProtoBuf.ProtoEnum(Name="SUCCESS", Value=2)]
      SUCCESS = 2
    }
  
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
    {
      return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
  }
  
}
