/*
 * Request message with two required strings, userId and targetUserId, under tags 1 and 2. Both are
 * written on every serialization.
 */
namespace ZalteNo
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"QueryUserLoLaProtoRequest")]
  public partial class QueryUserLoLaProtoRequest : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// Neither string has an initializer, so a new request holds null in each until it is set.
    /// </summary>
    private string _userId;
    private string _targetUserId;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"userId", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string userId
    {
      get { return _userId; }
      set { _userId = value; }
    }
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"targetUserId", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string targetUserId
    {
      get { return _targetUserId; }
      set { _targetUserId = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;

    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }
  
}
