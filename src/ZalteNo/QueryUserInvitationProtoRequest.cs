/*
 * Request message with a single required string, userId, under tag 1. It is written on every
 * serialization, and unknown incoming fields are kept in extensionObject.
 */
namespace ZalteNo
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"QueryUserInvitationProtoRequest")]
  public partial class QueryUserInvitationProtoRequest : global::ProtoBuf.IExtensible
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
