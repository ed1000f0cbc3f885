/*
 * Reply message holding a status code and two independent repeated string lists under tags 2 and
 * 3. protobuf-net writes each element as its own field occurrence, so the two lists can differ in
 * length, and the order within each list is kept.
 */
namespace ZalteNo
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"QueryUserMapPointListProtoResponse")]
  public partial class QueryUserMapPointListProtoResponse : global::ProtoBuf.IExtensible
  {
    private QueryUserMapPointListProtoResponse.ResponseCode _code;
    /// <summary>
    /// Both lists are readonly and built up front, so they are never null, and deserialization
    /// appends into them. An empty list adds nothing to the encoded message.
    /// </summary>
    private readonly global::System.Collections.Generic.List<string> _resourcePointId = new global::System.Collections.Generic.List<string>();
    private readonly global::System.Collections.Generic.List<string> _enemyPointId = new global::System.Collections.Generic.List<string>();
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"code", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public QueryUserMapPointListProtoResponse.ResponseCode code
    {
      get { return _code; }
      set { _code = value; }
    }
    [global::ProtoBuf.ProtoMember(2, Name=@"resourcePointId", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<string> resourcePointId
    {
      get { return _resourcePointId; }
    }

    [global::ProtoBuf.ProtoMember(3, Name=@"enemyPointId", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<string> enemyPointId
    {
      get { return _enemyPointId; }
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
      SUCCESS = 2
    }
  
    private global::ProtoBuf.IExtension extensionObject;

    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }
  
}
