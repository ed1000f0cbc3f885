/*
 * Request message with a required string userId and a required int regionIndex under tags 1 and 2.
 * Both are written on every serialization.
 */
namespace ZalteNo
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"QueryUserMapPointListProtoRequest")]
  public partial class QueryUserMapPointListProtoRequest : global::ProtoBuf.IExtensible
  {
    private string _userId;
    private int _regionIndex;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"userId", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string userId
    {
      get { return _userId; }
      set { _userId = value; }
    }
    /// <summary>
    /// Written even when it is 0. As a varint, a negative index would take ten bytes.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"regionIndex", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int regionIndex
    {
      get { return _regionIndex; }
      set { _regionIndex = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;

    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }
  
}
