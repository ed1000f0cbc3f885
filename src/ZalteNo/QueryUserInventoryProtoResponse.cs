/*
 * Reply message holding a status code and a repeated list of PropInfoProto entries, serialized by
 * protobuf-net under tags 1 and 2. Its ResponseCode enum adds a third value, 3, beyond NONE and
 * SUCCESS.
 */
namespace ZalteNo
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"QueryUserInventoryProtoResponse")]
  public partial class QueryUserInventoryProtoResponse : global::ProtoBuf.IExtensible
  {
    private QueryUserInventoryProtoResponse.ResponseCode _code;
    /// <summary>
    /// Getter-only and built up front. Deserialization appends into it, and it is empty rather than
    /// null when the reply holds no entries.
    /// </summary>
    private readonly global::System.Collections.Generic.List<PropInfoProto> _userProp = new global::System.Collections.Generic.List<PropInfoProto>();
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"code", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public QueryUserInventoryProtoResponse.ResponseCode code
    {
      get { return _code; }
      set { _code = value; }
    }
    [global::ProtoBuf.ProtoMember(2, Name=@"userProp", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<PropInfoProto> userProp
    {
      get { return _userProp; }
    }
  
    /// <summary>
    /// Wire values start at 1. An unset code field holds 0, which is none of these.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name=@"ResponseCode")]
    public enum ResponseCode
    {
            
      [global::ProtoBuf.ProtoEnum(Name=@"NONE", Value=1)]
      NONE = 1,
            
      [global::ProtoBuf.ProtoEnum(Name=@"SUCCESS", Value=2)]
      SUCCESS = 2,
            
      [global::ProtoBuf.ProtoEnum(Name=@"USER_NOT_EXIST", Value=3)]
      USER_NOT_EXIST = 3
    }
  
    private global::ProtoBuf.IExtension extensionObject;

    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }
  
}
