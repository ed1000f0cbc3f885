/*
 * Reply message holding a required status code, an optional flag, an optional 64-bit time and an
 * optional int. Each optional field has a DefaultValue of false or 0, so protobuf-net omits it at
 * that value, and a missing field reads back as that value. Because of this, a reader cannot tell
 * an explicit zero from an absent one.
 */
namespace ZalteNo
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"QueryUserPartTimeProtoResponse")]
  public partial class QueryUserPartTimeProtoResponse : global::ProtoBuf.IExtensible
  {
    private QueryUserPartTimeProtoResponse.ResponseCode _code;
    /// <summary>
    /// For example, a reply with working false, partTimeDueTime 0 and targetRoomLevel 0 encodes as
    /// tag 1 alone, since only the required code is written.
    /// </summary>
    private bool _working;
    private long _partTimeDueTime;
    private int _targetRoomLevel;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"code", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public QueryUserPartTimeProtoResponse.ResponseCode code
    {
      get { return _code; }
      set { _code = value; }
    }
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"working", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(default(bool))]
    public bool working
    {
      get { return _working; }
      set { _working = value; }
    }
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"partTimeDueTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(long))]
    public long partTimeDueTime
    {
      get { return _partTimeDueTime; }
      set { _partTimeDueTime = value; }
    }
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"targetRoomLevel", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int targetRoomLevel
    {
      get { return _targetRoomLevel; }
      set { _targetRoomLevel = value; }
    }
  
    /// <summary>
    /// Wire values start at 1. An unset code field holds 0, which is none of these.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name=@"ResponseCode")]
    public enum ResponseCode
    {
            
      [global::ProtoBuf.ProtoEnum(Name=@"NONE", Value=1)]
      NONE = 1,
            
      [global::ProtoBuf.ProtoEnum(Name=@"SUCCESS", Value=2)]
      SUCCESS = 2
    }
  
    private global::ProtoBuf.IExtension extensionObject;

    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }
  
}
