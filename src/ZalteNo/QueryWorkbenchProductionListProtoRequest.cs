/*
 * Defines a protobuf-net request message with two required members, userId (1) and buildingType
 * (2). Both are written on every serialization.
 */
using System;
using ProtoBuf;
namespace ZalteNo  {
  [global::System.Serializable, ProtoContract(Name=@"QueryWorkbenchProductionListProtoRequest")]
  public class QueryWorkbenchProductionListProtoRequest : IExtensible
  {
    public QueryWorkbenchProductionListProtoRequest() {}
    
    private string _userId;
    [ProtoMember(1, IsRequired = true, Name=@"userId", DataFormat = DataFormat.Default)]
    public string userId
    {
      get { return _userId; }
      set { _userId = value; }
    }
    /// <summary>
    /// Because this int is required, a value of 0 is still encoded rather than dropped.
    /// </summary>
    private int _buildingType;
    [ProtoMember(2, IsRequired = true, Name=@"buildingType", DataFormat = DataFormat.TwosComplement)]
    public int buildingType
    {
      get { return _buildingType; }
      set { _buildingType = value; }
    }
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}
