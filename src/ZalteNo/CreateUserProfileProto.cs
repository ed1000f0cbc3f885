/*
 * Asks to create a player profile and returns the result. The request requires a user id, a name
 * and an int sex value, and may carry an invitation code. The reply returns a required status code
 * and may echo a user id. The optional strings start as "", so reading a message that lacks them
 * still yields a non-null value; the required strings stay null until assigned.
 */
namespace ZalteNo {
  using System;
  using System.ComponentModel;
  using ProtoBuf = global::ProtoBuf;
  
  [global::System.Serializable, ProtoBuf.ProtoContract(Name=@"CreateUserProfileRequest")]
  public class CreateUserProfileRequest : ProtoBuf.IExtensible {
    public CreateUserProfileRequest() {}
    
    private string _userId;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"userId", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string userId
    {
      get { return _userId; }
      set { _userId = value; }
    }
    private string _name;
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"name", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string name
    {
      get { return _name; }
      set { _name = value; }
    }
    /// <summary>
    /// Kept as a plain int rather than an enum, so any value is accepted and encoded. For example,
    /// 1 is sent as key byte 0x18 followed by 0x01.
    /// </summary>
    private int _sex;
    [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"sex", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int sex
    {
      get { return _sex; }
      set { _sex = value; }
    }
    /// <summary>
    /// An empty code equals the default and is omitted on write. A receiver therefore sees "" both
    /// when no code was supplied and when an empty one was.
    /// </summary>
    private string _invitationCode = "";
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"invitationCode", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string invitationCode
    {
      get { return _invitationCode; }
      set { _invitationCode = value; }
    }
    private ProtoBuf.IExtension extensionObject;
    ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  [global::System.Serializable, ProtoBuf.ProtoContract(Name=@"CreateUserProfileResponse")]
  public class CreateUserProfileResponse : ProtoBuf.IExtensible {
    public CreateUserProfileResponse() {}
    
    /// <summary>
    /// Required tag 1 with a starting value of 0, so it must be given a member value before the
    /// reply is written.
    /// </summary>
    private CreateUserProfileResponse.ResponseCode _code;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"code", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public CreateUserProfileResponse.ResponseCode code
    {
      get { return _code; }
      set { _code = value; }
    }
    /// <summary>
    /// Follows the same default rule: "" is not written, and an absent tag 2 reads back as "".
    /// </summary>
    private string _userId = "";
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"userId", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string userId
    {
      get { return _userId; }
      set { _userId = value; }
    }
    private ProtoBuf.IExtension extensionObject;
    ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }

    /// <summary>
    /// Numbered 1 to 11 with no gaps. What goes on the wire is the ProtoEnum Value on each member,
    /// not its position.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name=@"ResponseCode")]
    public enum ResponseCode
    {
            
      [global::ProtoBuf.ProtoEnum(Name=@"NONE", Value=1)]
      NONE = 1,
            
      [global::ProtoBuf.ProtoEnum(Name=@"SUCCESS", Value=2)]
      SUCCESS = 2,
            
      [global::ProtoBuf.ProtoEnum(Name=@"INVALID_USERID", Value=3)]
      INVALID_USERID = 3,
            
      [global::ProtoBuf.ProtoEnum(Name=@"NAME_ALREADY_EXIST", Value=4)]
      NAME_ALREADY_EXIST = 4,
            
      [global::ProtoBuf.ProtoEnum(Name=@"CHARACTER_ALREADY_EXIST", Value=5)]
      CHARACTER_ALREADY_EXIST = 5,
            
      [global::ProtoBuf.ProtoEnum(Name=@"CREATION_WITH_SKILL_FAILURE", Value=6)]
      CREATION_WITH_SKILL_FAILURE = 6,
            
      [global::ProtoBuf.ProtoEnum(Name=@"CREATION_WITH_CAREER_FAILURE", Value=7)]
      CREATION_WITH_CAREER_FAILURE = 7,
            
      [global::ProtoBuf.ProtoEnum(Name=@"CREATION_WITH_LOLA_FAILURE", Value=8)]
      CREATION_WITH_LOLA_FAILURE = 8,
            
      [global::ProtoBuf.ProtoEnum(Name=@"NAME_IN_BLACK_LIST", Value=9)]
      NAME_IN_BLACK_LIST = 9,
            
      [global::ProtoBuf.ProtoEnum(Name=@"INVITATION_CODE_NOT_EXIST", Value=10)]
      INVITATION_CODE_NOT_EXIST = 10,
            
      [global::ProtoBuf.ProtoEnum(Name=@"EXCEED_INVITATION_COUNT", Value=11)]
      EXCEED_INVITATION_COUNT = 11
    }
    
  }

}
