/*
 * Reply message holding a status code and a list of entries, each pairing a required int id with
 * an optional flag and an optional 64-bit time value. protobuf-net serializes it by the tag
 * numbers in the ProtoMember attributes, so tags, not property names or declaration order, must
 * stay stable on both ends. The nested UserIapItem and ResponseCode types are used only inside
 * this message.
 */
namespace ZalteNo
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"QueryUserIapShopListProtoResponse")]
  public partial class QueryUserIapShopListProtoResponse : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// The enum's default is 0, which matches neither declared member, so a new instance holds an
    /// undefined code until one is assigned.
    /// </summary>
    private QueryUserIapShopListProtoResponse.ResponseCode _code;
    /// <summary>
    /// Readonly and built up front, so the list is never null. protobuf-net adds decoded entries
    /// into this same instance, and an empty list writes nothing for tag 2.
    /// </summary>
    private readonly global::System.Collections.Generic.List<QueryUserIapShopListProtoResponse.UserIapItem> _userIapItem = new global::System.Collections.Generic.List<QueryUserIapShopListProtoResponse.UserIapItem>();
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"code", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public QueryUserIapShopListProtoResponse.ResponseCode code
    {
      get { return _code; }
      set { _code = value; }
    }
    [global::ProtoBuf.ProtoMember(2, Name=@"userIapItem", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<QueryUserIapShopListProtoResponse.UserIapItem> userIapItem
    {
      get { return _userIapItem; }
    }
  
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"UserIapItem")]
    public partial class UserIapItem : global::ProtoBuf.IExtensible
    {
      /// <summary>
      /// iapId is required and always written. discount and duetime are optional with a
      /// DefaultValue of false and 0, so at those values they are left off the wire, and a missing
      /// field reads back as that value.
      /// </summary>
      private int _iapId;
      private bool _discount;
      private long _duetime;
      [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"iapId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
      public int iapId
      {
        get { return _iapId; }
        set { _iapId = value; }
      }
      [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"discount", DataFormat = global::ProtoBuf.DataFormat.Default)]
      [global::System.ComponentModel.DefaultValue(default(bool))]
      public bool discount
      {
        get { return _discount; }
        set { _discount = value; }
      }
      [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"duetime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
      [global::System.ComponentModel.DefaultValue(default(long))]
      public long duetime
      {
        get { return _duetime; }
        set { _duetime = value; }
      }
      /// <summary>
      /// Keeps fields with unknown tags found during deserialization, so they survive a round trip.
      /// GetExtensionObject creates it only when createIfMissing is true.
      /// </summary>
      private global::ProtoBuf.IExtension extensionObject;

      global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
  
    [global::ProtoBuf.ProtoContract(Name=@"ResponseCode")]
    public enum ResponseCode
    {
            
      [global::ProtoBuf.ProtoEnum(Name=@"NONE", Value=1)]
      NONE = 1,
            
      [global::ProtoBuf.ProtoEnum(Name=@"SUCCESS", Value=2)]
      SUCCESS = 2
    }
  
    /// <summary>
    /// Same role as the nested type's extension store, but for fields of the outer message.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;

    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }
  
}
