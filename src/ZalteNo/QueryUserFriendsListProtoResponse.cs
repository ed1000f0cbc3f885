/*
 * Reply to the friends list query: a result code and a repeated list of friend strings under tag
 * 2. Its ResponseCode has a third value, INVALID_USERID, besides NONE and SUCCESS, so callers must
 * handle more than success or not.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;

namespace ZalteNo
{
  [global::ProtoBuf.ProtoContract(Name="QueryUserFriendsListProtoResponse")]
  [global::System.Serializable]
  public class QueryUserFriendsListProtoResponse : global::ProtoBuf.IExtensible
  {
    private QueryUserFriendsListProtoResponse.ResponseCode _code;
    /// <summary>
    /// Never null because it is readonly and initialised here. Decoding appends each incoming
    /// string, so an empty reply leaves the list empty rather than null.
    /// </summary>
    private readonly global::System.Collections.Generic.List<string> _friend = new global::System.Collections.Generic.List<string>();
    private global::ProtoBuf.IExtension extensionObject;
    public QueryUserFriendsListProtoResponse() {}
    
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name="code", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public QueryUserFriendsListProtoResponse.ResponseCode code
    {
      get { return _code; }
      set { _code = value; }
    }
    
    /// <summary>
    /// Each entry is written as its own tag 2 item, in list order. Duplicates are kept as sent.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, Name="friend", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<string> friend
    {
      get { return _friend; }
    }
  
    [global::ProtoBuf.ProtoContract(Name="ResponseCode")]
    public enum ResponseCode
    {
            
      [global::ProtoBuf.ProtoEnum(Name="NONE", Value=1)]
      NONE = 1,
            
      [global::ProtoBuf.ProtoEnum(Name="SUCCESS", Value=2)]
      SUCCESS = 2,
            
      /// <summary>
      /// Wire number 3; renumbering it would make peers decode a different code.
      /// </summary>
      [global::ProtoBuf.ProtoEnum(Name="INVALID_USERID", Value=3)]
      INVALID_USERID = 3
    }
  
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
    {
      return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
  }
  
}
