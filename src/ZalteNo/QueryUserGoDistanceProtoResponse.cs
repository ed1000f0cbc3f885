/*
 * Reply to the distance query: a result code, the current distance, a distanceMax value, a
 * rewardCount, and a repeated list of integer rewardPrice values. Scalars are omitted on the wire
 * when 0, and the list adds one varint entry per element under tag 5. Nothing in this type links
 * the members to each other; any relation between them is kept by whoever fills them.
 */
using System;
using System.ComponentModel;
using System.Collections.Generic;
using ProtoBuf;

namespace ZalteNo
{
  [global::ProtoBuf.ProtoContract(Name="QueryUserGoDistanceProtoResponse")]
  [global::System.Serializable]
  public class QueryUserGoDistanceProtoResponse : global::ProtoBuf.IExtensible
  {
    private QueryUserGoDistanceProtoResponse.ResponseCode _code;
    private int _distance;
    /// <summary>
    /// Nothing here checks that distance stays at or below distanceMax; both are stored as given.
    /// </summary>
    private int _distanceMax;
    /// <summary>
    /// Set independently of rewardPrice, so rewardCount need not equal rewardPrice.Count.
    /// </summary>
    private int _rewardCount;
    /// <summary>
    /// Readonly and pre-created, so the list is never null. Because no IsPacked is set, each
    /// element goes out with its own tag 5 header; for example, prices 10, 20 and 30 produce three
    /// separate tag 5 varints.
    /// </summary>
    private readonly global::System.Collections.Generic.List<int> _rewardPrice = new global::System.Collections.Generic.List<int>();
    private global::ProtoBuf.IExtension extensionObject;
    public QueryUserGoDistanceProtoResponse() {}
    
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name="code", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public QueryUserGoDistanceProtoResponse.ResponseCode code
    {
      get { return _code; }
      set { _code = value; }
    }
    
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name="distance", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [DefaultValue(default(int))]
    public int distance
    {
      get { return _distance; }
      set { _distance = value; }
    }
    
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name="distanceMax", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [DefaultValue(default(int))]
    public int distanceMax
    {
      get { return _distanceMax; }
      set { _distanceMax = value; }
    }
    
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name="rewardCount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [DefaultValue(default(int))]
    public int rewardCount
    {
      get { return _rewardCount; }
      set { _rewardCount = value; }
    }
    
    [global::ProtoBuf.ProtoMember(5, Name="rewardPrice", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public global::System.Collections.Generic.List<int> rewardPrice
    {
      get { return _rewardPrice; }
    }
  
    [global::ProtoBuf.ProtoContract(Name="ResponseCode")]
    public enum ResponseCode
    {
            
      [global::ProtoBuf.ProtoEnum(Name="NONE", Value=1)]
      NONE = 1,
            
      [global::ProtoBuf.ProtoEnum(Name="SUCCESS", Value=2)]
      SUCCESS = 2
    }
  
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
    {
      return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
  }
  
}
