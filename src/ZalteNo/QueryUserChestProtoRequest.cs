/*
 * Request message asking for one user's chest data; its only member is the user id under required
 * tag 1.
 */
using System;
using ProtoBuf;

namespace ZalteNo
{
  [global::ProtoBuf.ProtoContract(Name="QueryUserChestProtoRequest")]
  [global::System.Serializable]
  public class QueryUserChestProtoRequest : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// Has no initializer, so it stays null until a caller assigns the id.
    /// </summary>
    private string _userId;
    private IExtension extensionObject;
    public QueryUserChestProtoRequest() {}
    
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name="userId", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string userId
    {
      get { return _userId; }
      set { _userId = value; }
    }
    /// <summary>
    /// Lets protobuf-net keep fields this type does not declare, creating the holder only on
    /// demand.
    /// </summary>
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
    {
      return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
  }
  
}
