/*
 * Request message with a single required string, userId, under tag 1. protobuf-net writes it on
 * every serialization, and any unknown fields read in are kept in extensionObject so they can be
 * written back out.
 */
namespace ZalteNo
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"QueryUserInventoryProtoRequest")]
  public partial class QueryUserInventoryProtoRequest : global::ProtoBuf.IExtensible
  {
    private string _userId;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"userId", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string userId
    {
      get { return _userId; }
      set { _userId = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;

    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }
  
}
