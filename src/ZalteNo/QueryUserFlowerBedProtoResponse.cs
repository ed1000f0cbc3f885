/*
 * Reply to the flower bed query: a required result code and two optional 64-bit values,
 * wingDueTime and totalTime, under tags 2 and 3. All three members are varints. Unrecognised
 * fields are buffered in the extension object so a re-serialised reply still contains them.
 */
using System;
using System.ComponentModel;
using ProtoBuf;

namespace ZalteNo
{
  [global::ProtoBuf.ProtoContract(Name="QueryUserFlowerBedProtoResponse")]
  [global::System.Serializable]
  public class QueryUserFlowerBedProtoResponse : global::ProtoBuf.IExtensible
  {
    private QueryUserFlowerBedProtoResponse.ResponseCode _code;
    /// <summary>
    /// Both time values are longs, so they hold numbers beyond int range. A value of 0 matches
    /// DefaultValue and is omitted, so absent and zero look alike to a reader.
    /// </summary>
    private long _wingDueTime;
    private long _totalTime;
    private IExtension extensionObject;
    public QueryUserFlowerBedProtoResponse() {}
    
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name="code", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public QueryUserFlowerBedProtoResponse.ResponseCode code
    {
      get { return _code; }
      set { _code = value; }
    }
    
    /// <summary>
    /// The unit and epoch of this value are not defined here; only the caller that reads it gives
    /// the number meaning.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name="wingDueTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [DefaultValue(default(long))]
    public long wingDueTime
    {
      get { return _wingDueTime; }
      set { _wingDueTime = value; }
    }
    
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name="totalTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [DefaultValue(default(long))]
    public long totalTime
    {
      get { return _totalTime; }
      set { _totalTime = value; }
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
