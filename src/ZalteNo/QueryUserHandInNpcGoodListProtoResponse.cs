/*
 * Reply to the hand-in goods query: a result code, a repeated list of nested HandInGood entries,
 * and a rewarded flag. Each HandInGood is its own small message with four required integers: slot,
 * resId, resCount and resCountMax. protobuf-net writes each element of handInGoods as a separate
 * length-delimited item under tag 2. Both the outer message and each nested item keep unknown
 * fields in their own extension object.
 */
using System;
using System.ComponentModel;
using System.Collections.Generic;
using ProtoBuf;

namespace ZalteNo
{
  [global::ProtoBuf.ProtoContract(Name="QueryUserHandInNpcGoodListProtoResponse")]
  [global::System.Serializable]
  public class QueryUserHandInNpcGoodListProtoResponse : global::ProtoBuf.IExtensible
  {
    private QueryUserHandInNpcGoodListProtoResponse.ResponseCode _code;
    /// <summary>
    /// Readonly and created here, so it is never null. Decoding appends entries in wire order, and
    /// an empty reply leaves an empty list.
    /// </summary>
    private readonly global::System.Collections.Generic.List<QueryUserHandInNpcGoodListProtoResponse.HandInGood> _handInGoods = new global::System.Collections.Generic.List<QueryUserHandInNpcGoodListProtoResponse.HandInGood>();
    /// <summary>
    /// false matches its DefaultValue and is not written, so only a true value reaches the wire.
    /// </summary>
    private bool _rewarded;
    private global::ProtoBuf.IExtension extensionObject;
    public QueryUserHandInNpcGoodListProtoResponse() {}
    
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name="code", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public QueryUserHandInNpcGoodListProtoResponse.ResponseCode code
    {
      get { return _code; }
      set { _code = value; }
    }
    
    [global::ProtoBuf.ProtoMember(2, Name="handInGoods", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<QueryUserHandInNpcGoodListProtoResponse.HandInGood> handInGoods
    {
      get { return _handInGoods; }
    }
    
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name="rewarded", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [DefaultValue(default(bool))]
    public bool rewarded
    {
      get { return _rewarded; }
      set { _rewarded = value; }
    }
  
    /// <summary>
    /// All four members are required, so every entry writes them even when they are 0. For example,
    /// slot 0 with resCount 0 still emits tags 1 and 3. Nothing here enforces resCount being at
    /// most resCountMax.
    /// </summary>
    [global::System.Serializable]
    [global::ProtoBuf.ProtoContract(Name="HandInGood")]
    public class HandInGood : global::ProtoBuf.IExtensible
    {
      private int _slot;
      private int _resId;
      private int _resCount;
      private int _resCountMax;
      private global::ProtoBuf.IExtension extensionObject;
      public HandInGood() {}
      
      [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name="slot", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
      public int slot
      {
        get { return _slot; }
        set { _slot = value; }
      }
      
      [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name="resId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
      public int resId
      {
        get { return _resId; }
        set { _resId = value; }
      }
      
      [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name="resCount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
      public int resCount
      {
        get { return _resCount; }
        set { _resCount = value; }
      }
      
      [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name="resCountMax", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
      public int resCountMax
      {
        get { return _resCountMax; }
        set { _resCountMax = value; }
      }
      /// <summary>
      /// Each HandInGood keeps its own store for unknown fields, separate from the outer message's
      /// store.
      /// </summary>
      IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      {
        return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
      }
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
