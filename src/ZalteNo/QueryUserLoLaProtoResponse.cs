/*
 * Reply message holding a required status code and three optional values: two doubles and a 64-bit
 * time. Each optional field has a DefaultValue of 0, so protobuf-net leaves it off the wire at 0.
 * A reader sees 0 whether the sender wrote 0 or nothing, which means a real 0.0 cannot be told
 * apart from an absent value.
 */
namespace ZalteNo
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"QueryUserLoLaProtoResponse")]
  public partial class QueryUserLoLaProtoResponse : global::ProtoBuf.IExtensible
  {
    private QueryUserLoLaProtoResponse.ResponseCode _code;
    private double _lo;
    private double _la;
    /// <summary>
    /// validDueTime is varint-encoded, so a negative value takes ten bytes on the wire while small
    /// positive values take few.
    /// </summary>
    private long _validDueTime;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"code", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public QueryUserLoLaProtoResponse.ResponseCode code
    {
      get { return _code; }
      set { _code = value; }
    }
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"lo", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(double))]
    public double lo
    {
      get { return _lo; }
      set { _lo = value; }
    }
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"la", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(double))]
    public double la
    {
      get { return _la; }
      set { _la = value; }
    }
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"validDueTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(long))]
    public long validDueTime
    {
      get { return _validDueTime; }
      set { _validDueTime = value; }
    }
  
    /// <summary>
    /// The values match the inventory reply's enum, but this is a separate type, so a value cannot
    /// move between the two without a cast.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name=@"ResponseCode")]
    public enum ResponseCode
    {
            
      [global::ProtoBuf.ProtoEnum(Name=@"NONE", Value=1)]
      NONE = 1,
            
      [global::ProtoBuf.ProtoEnum(Name=@"SUCCESS", Value=2)]
      SUCCESS = 2,
            
      [global::ProtoBuf.ProtoEnum(Name=@"USER_NOT_EXIST", Value=3)]
      USER_NOT_EXIST = 3
    }
  
    private global::ProtoBuf.IExtension extensionObject;

    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }
  
}
