/*
 * Defines a protobuf-net response message: a required ResponseCode in field 1 and an optional
 * nested userRoomInterior message in field 2. The class's own ResponseCode enum has the values 1
 * to 3.
 */
using System;
using ProtoBuf;
namespace ZalteNo  {
  [global::System.Serializable, ProtoContract(Name=@"QueryUserRoomProtoResponse")]
  public class QueryUserRoomProtoResponse : IExtensible
  {
    public QueryUserRoomProtoResponse() {}
    
    private ZalteNo.QueryUserRoomProtoResponse.ResponseCode _code;
    [ProtoMember(1, IsRequired = true, Name=@"code", DataFormat = DataFormat.TwosComplement)]
    public ZalteNo.QueryUserRoomProtoResponse.ResponseCode code
    {
      get { return _code; }
      set { _code = value; }
    }
    /// <summary>
    /// Written only when non-null. If the data has no field 2, a reader sees null, so consumers
    /// cannot assume this member is filled even when code is SUCCESS.
    /// </summary>
    private UserRoomInteriorProto _userRoomInterior = null;
    [global::System.ComponentModel.DefaultValue(null)]
    [ProtoMember(2, IsRequired = false, Name=@"userRoomInterior", DataFormat = DataFormat.Default)]
    public UserRoomInteriorProto userRoomInterior
    {
      get { return _userRoomInterior; }
      set { _userRoomInterior = value; }
    }
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
      [ProtoContract(Name=@"ResponseCode")]
      public enum ResponseCode
      {
            
        [ProtoEnum(Name=@"NONE", Value=1)]
        NONE = 1,
            
        [ProtoEnum(Name=@"SUCCESS", Value=2)]
        SUCCESS = 2,
                  
        [ProtoEnum(Name=@"INVALID_USERID", Value=3)]
        INVALID_USERID = 3
      }
  
  }
  
}
