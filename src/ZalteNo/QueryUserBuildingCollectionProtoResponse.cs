/*
 * Carries the server's reply to a query for one user's building collection as a protobuf-net
 * message. It holds a required result code, the user id, a repeated list of
 * BuildingInfoProtoResponse entries, and three optional integers about the building cap and the
 * cost of unlocking more. protobuf-net matches each member by its tag number (1 to 6), not by
 * declaration order. Fields it does not recognise are kept in the extension object, so they
 * survive a read-then-write round trip.
 */
using System;
using System.ComponentModel;
using System.Collections.Generic;
using ProtoBuf;

namespace ZalteNo
{
  [global::ProtoBuf.ProtoContract(Name="QueryUserBuildingCollectionProtoResponse")]
  [global::System.Serializable]
  public class QueryUserBuildingCollectionProtoResponse : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// Starts at 0, which is neither NONE nor SUCCESS, so a fresh instance holds no named code
    /// until one is assigned.
    /// </summary>
    private QueryUserBuildingCollectionProtoResponse.ResponseCode _code;
    private int _buildingNumMax;
    private int _buildingNumUnlockPrice;
    private int _buildingNumUnlockReputation;
    /// <summary>
    /// Readonly and created up front, so the list is never null. With no setter, protobuf-net
    /// appends decoded entries to this same instance, and an empty list puts nothing under tag 3.
    /// </summary>
    private readonly global::System.Collections.Generic.List<BuildingInfoProtoResponse> _userBuildings = new global::System.Collections.Generic.List<BuildingInfoProtoResponse>();
    /// <summary>
    /// Starts as the same empty string named in DefaultValue, so an id that was never set is left
    /// off the wire.
    /// </summary>
    private string _userId = "";
    private IExtension extensionObject;
    public QueryUserBuildingCollectionProtoResponse() {}
    
    /// <summary>
    /// Required, so it is written even when it equals 0. TwosComplement sends the enum number as a
    /// plain varint.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name="code", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public QueryUserBuildingCollectionProtoResponse.ResponseCode code
    {
      get { return _code; }
      set { _code = value; }
    }
    
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name="userId", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [DefaultValue("")]
    public string userId
    {
      get { return _userId; }
      set { _userId = value; }
    }
    
    [global::ProtoBuf.ProtoMember(3, Name="userBuildings", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<BuildingInfoProtoResponse> userBuildings
    {
      get { return _userBuildings; }
    }
    
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name="buildingNumMax", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [DefaultValue(default(int))]
    public int buildingNumMax
    {
      get { return _buildingNumMax; }
      set { _buildingNumMax = value; }
    }
    
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name="buildingNumUnlockPrice", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [DefaultValue(default(int))]
    public int buildingNumUnlockPrice
    {
      get { return _buildingNumUnlockPrice; }
      set { _buildingNumUnlockPrice = value; }
    }
    
    [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name="buildingNumUnlockReputation", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [DefaultValue(default(int))]
    public int buildingNumUnlockReputation
    {
      get { return _buildingNumUnlockReputation; }
      set { _buildingNumUnlockReputation = value; }
    }
  
    [global::ProtoBuf.ProtoContract(Name="ResponseCode")]
    public enum ResponseCode
    {
            
      [global::ProtoBuf.ProtoEnum(Name="NONE", Value=1)]
      NONE = 1,
            
      [global::ProtoBuf.ProtoEnum(Name="SUCCESS", Value=2)]
      SUCCESS = 2
    }
  
    /// <summary>
    /// Gives protobuf-net the store for unknown fields. The store is created lazily, only when
    /// createIfMissing is true.
    /// </summary>
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
    {
      return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
  }
  
}
