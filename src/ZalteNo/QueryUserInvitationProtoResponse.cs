/*
 * Reply message holding a status code, an optional invitation code string and a repeated list of
 * invitee records. Each invitee record has a required string id and three required booleans.
 * protobuf-net maps each property to its tag number, and the nested InviteeInfoProto and
 * ResponseCode types are used only inside this message. Codes 3 to 5 carry error names, so a
 * reader should check code before relying on the other fields.
 */
namespace ZalteNo
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"QueryUserInvitationProtoResponse")]
  public partial class QueryUserInvitationProtoResponse : global::ProtoBuf.IExtensible
  {
    private QueryUserInvitationProtoResponse.ResponseCode _code;
    /// <summary>
    /// Set to the empty string to match DefaultValue(""). An empty code is therefore not written,
    /// and a reply without tag 2 reads back as "" rather than null.
    /// </summary>
    private string _invitationCode = string.Empty;
    /// <summary>
    /// Readonly and built up front, so it is never null. Decoded invitees are appended in wire
    /// order.
    /// </summary>
    private readonly global::System.Collections.Generic.List<QueryUserInvitationProtoResponse.InviteeInfoProto> _invitee = new global::System.Collections.Generic.List<QueryUserInvitationProtoResponse.InviteeInfoProto>();
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"code", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public QueryUserInvitationProtoResponse.ResponseCode code
    {
      get { return _code; }
      set { _code = value; }
    }
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"invitationCode", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string invitationCode
    {
      get { return _invitationCode; }
      set { _invitationCode = value; }
    }
    [global::ProtoBuf.ProtoMember(3, Name=@"invitee", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<QueryUserInvitationProtoResponse.InviteeInfoProto> invitee
    {
      get { return _invitee; }
    }
  
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"InviteeInfoProto")]
    public partial class InviteeInfoProto : global::ProtoBuf.IExtensible
    {
      /// <summary>
      /// All four fields are required, so each boolean is written even when it is false. A new
      /// record holds null in userId and false in each flag until they are set.
      /// </summary>
      private string _userId;
      private bool _enoughLevel;
      private bool _bindPhone;
      private bool _rewarded;
      [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"userId", DataFormat = global::ProtoBuf.DataFormat.Default)]
      public string userId
      {
        get { return _userId; }
        set { _userId = value; }
      }
      [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"enoughLevel", DataFormat = global::ProtoBuf.DataFormat.Default)]
      public bool enoughLevel
      {
        get { return _enoughLevel; }
        set { _enoughLevel = value; }
      }
      [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"bindPhone", DataFormat = global::ProtoBuf.DataFormat.Default)]
      public bool bindPhone
      {
        get { return _bindPhone; }
        set { _bindPhone = value; }
      }
      [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name=@"rewarded", DataFormat = global::ProtoBuf.DataFormat.Default)]
      public bool rewarded
      {
        get { return _rewarded; }
        set { _rewarded = value; }
      }
      private global::ProtoBuf.IExtension extensionObject;

      global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
  
    /// <summary>
    /// Only the numeric Value goes on the binary wire. Renaming a member leaves the encoding
    /// unchanged, but changing a number breaks peers that still use the old one.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name=@"ResponseCode")]
    public enum ResponseCode
    {
            
      [global::ProtoBuf.ProtoEnum(Name=@"NONE", Value=1)]
      NONE = 1,
            
      [global::ProtoBuf.ProtoEnum(Name=@"SUCCESS", Value=2)]
      SUCCESS = 2,
            
      [global::ProtoBuf.ProtoEnum(Name=@"INVITATION_CODE_GENENRATION_ERROR", Value=3)]
      INVITATION_CODE_GENENRATION_ERROR = 3,
            
      [global::ProtoBuf.ProtoEnum(Name=@"UPDATE_INVITATION_CODE_DB_ERROR_SE", Value=4)]
      UPDATE_INVITATION_CODE_DB_ERROR_SE = 4,
            
      [global::ProtoBuf.ProtoEnum(Name=@"QUERY_REGISTER_LIST_ERROR", Value=5)]
      QUERY_REGISTER_LIST_ERROR = 5
    }
  
    /// <summary>
    /// Stores unknown fields of the outer message so a round trip keeps them. It is created only
    /// when createIfMissing is true.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;

    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }
  
}
