/*
 * Request message for a user's list of goods to hand in, carrying just the required user id under
 * tag 1.
 */
using System;
using ProtoBuf;

namespace ZalteNo
{
  [global::ProtoBuf.ProtoContract(Name="QueryUserHandInNpcGoodListProtoRequest")]
  [global::System.Serializable]
  public class QueryUserHandInNpcGoodListProtoRequest : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// Stays null until assigned, as nothing initialises it.
    /// </summary>
    private string _userId;
    private global::ProtoBuf.IExtension extensionObject;
    public QueryUserHandInNpcGoodListProtoRequest() {}
    
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name="userId", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string userId
    {
      get { return _userId; }
      set { _userId = value; }
    }
    /// <summary>
    /// Returns the extension holder, creating it only when createIfMissing is true.
    /// </summary>
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
    {
      return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
  }
  
}
