/*
 * Defines a protobuf-net request message whose single member, userId, is required in field 1 and
 * starts as null until assigned.
 */
using System;
using ProtoBuf;
namespace ZalteNo  {
  [global::System.Serializable, ProtoContract(Name=@"QueryUserTowerInfoProtoRequest")]
  public class QueryUserTowerInfoProtoRequest : IExtensible
  {
    public QueryUserTowerInfoProtoRequest() {}
    
    private string _userId;
    [ProtoMember(1, IsRequired = true, Name=@"userId", DataFormat = DataFormat.Default)]
    public string userId
    {
      get { return _userId; }
      set { _userId = value; }
    }
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}
