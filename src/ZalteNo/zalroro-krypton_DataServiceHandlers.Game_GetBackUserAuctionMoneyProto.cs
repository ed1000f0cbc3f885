/*
 * Declares the protobuf-net contract pair GetBackUserAuctionMoneyProtoRequest and
 * GetBackUserAuctionMoneyProtoResponse. The request names a user and an auction key, both as
 * required strings. The response returns a ResponseCode and an optional long amount. The response
 * enum has one success value and six failure values, named for repeated calls, query failures,
 * timing, and auction, key or region mismatches.
 */
using System;
using ProtoBuf;
namespace ZalteNo
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GetBackUserAuctionMoneyProtoRequest")]
  public partial class GetBackUserAuctionMoneyProtoRequest : global::ProtoBuf.IExtensible
  {
    public GetBackUserAuctionMoneyProtoRequest() {}
    
    private string _userId;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"userId", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string userId
    {
      get { return _userId; }
      set { _userId = value; }
    }
    /// <summary>
    /// Field 2, required like userId. Both strings stay null until set.
    /// </summary>
    private string _auctionKey;
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"auctionKey", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string auctionKey
    {
      get { return _auctionKey; }
      set { _auctionKey = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GetBackUserAuctionMoneyProtoResponse")]
  public partial class GetBackUserAuctionMoneyProtoResponse : global::ProtoBuf.IExtensible
  {
    public GetBackUserAuctionMoneyProtoResponse() {}
    
    private ZalteNo.GetBackUserAuctionMoneyProtoResponse.ResponseCode _code;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"code", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public ZalteNo.GetBackUserAuctionMoneyProtoResponse.ResponseCode code
    {
      get { return _code; }
      set { _code = value; }
    }
    /// <summary>
    /// A long, so it can hold values beyond the int range used for the counters in the other
    /// messages. As an optional field with default 0 it is omitted when 0, so a zero amount and an
    /// absent one decode the same.
    /// </summary>
    private long _userMoneyAfterGetBack = default(long);
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"userMoneyAfterGetBack", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(long))]
    public long userMoneyAfterGetBack
    {
      get { return _userMoneyAfterGetBack; }
      set { _userMoneyAfterGetBack = value; }
    }
    /// <summary>
    /// Keeps unknown wire fields for a lossless read-then-write round trip.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    /// <summary>
    /// Wire numbers run from 1 to 8. A new code needs an unused number so that the existing ones
    /// keep their meaning.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name=@"ResponseCode")]
    public enum ResponseCode
    {
            
      [global::ProtoBuf.ProtoEnum(Name=@"NONE", Value=1)]
      NONE = 1,
            
      [global::ProtoBuf.ProtoEnum(Name=@"SUCCESS", Value=2)]
      SUCCESS = 2,
            
      [global::ProtoBuf.ProtoEnum(Name=@"REPEATED_GETBACK_ERROR", Value=3)]
      REPEATED_GETBACK_ERROR = 3,
            
      [global::ProtoBuf.ProtoEnum(Name=@"FAILURE_QUERY_GETBACK_INFO", Value=4)]
      FAILURE_QUERY_GETBACK_INFO = 4,
            
      [global::ProtoBuf.ProtoEnum(Name=@"GETBACK_BEFORE_DUETIME", Value=5)]
      GETBACK_BEFORE_DUETIME = 5,
            
      [global::ProtoBuf.ProtoEnum(Name=@"CURRENT_AUCTION_MISMATCH", Value=6)]
      CURRENT_AUCTION_MISMATCH = 6,
            
      [global::ProtoBuf.ProtoEnum(Name=@"WRONG_AUCTION_KEY", Value=7)]
      WRONG_AUCTION_KEY = 7,
            
      [global::ProtoBuf.ProtoEnum(Name=@"WRONG_REGION_NAME", Value=8)]
      WRONG_REGION_NAME = 8
    }
  
  }
  
}
