/*
 * Holds the reply to a quest-completion call as a protobuf-net message: a required status code,
 * optional refreshed player totals, a repeated list of prop entries and two follow-up quest
 * values. protobuf-net matches each property to a wire field by its ProtoMember tag, so the tag
 * numbers must stay in step with the peer, not the names or the declaration order. Optional
 * scalars carry a DefaultValue, so a zero is left off the wire and an absent field reads back as
 * zero.
 */
namespace ZalteNo {
  using System;
  using System.Collections.Generic;
  using System.ComponentModel;
  using ProtoBuf = global::ProtoBuf;
  
  [global::System.Serializable, ProtoBuf.ProtoContract(Name=@"CompleteQuestProtoResponse")]
  public class CompleteQuestProtoResponse : ProtoBuf.IExtensible {
    public CompleteQuestProtoResponse() {}
    
    /// <summary>
    /// A new instance holds 0 here. That is no ResponseCode member, since the members start at 1,
    /// so code has to be set before the message is used.
    /// </summary>
    private CompleteQuestProtoResponse.ResponseCode _code;
    /// <summary>
    /// Required, so it is written even when it equals a default. As a TwosComplement varint,
    /// SUCCESS goes out as key byte 0x08 (tag 1 shifted left three bits, wire type 0) followed by
    /// 0x02.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"code", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public CompleteQuestProtoResponse.ResponseCode code
    {
      get { return _code; }
      set { _code = value; }
    }
    private long _userMoney = default(long);
    /// <summary>
    /// Varint size grows with magnitude: 100 takes one byte, 300 takes two, and any negative value
    /// takes ten because TwosComplement sign-extends it to 64 bits. With DefaultValue 0 a zero is
    /// omitted, so the receiver cannot tell an explicit 0 from a missing field.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"userMoney", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(long))]
    public long userMoney
    {
      get { return _userMoney; }
      set { _userMoney = value; }
    }
    private int _userCube = default(int);
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"userCube", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int userCube
    {
      get { return _userCube; }
      set { _userCube = value; }
    }
    private int _userDiamond = default(int);
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"userDiamond", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int userDiamond
    {
      get { return _userDiamond; }
      set { _userDiamond = value; }
    }
    private int _userExp = default(int);
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"userExp", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int userExp
    {
      get { return _userExp; }
      set { _userExp = value; }
    }
    private int _userLevel = default(int);
    [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"userLevel", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int userLevel
    {
      get { return _userLevel; }
      set { _userLevel = value; }
    }
    /// <summary>
    /// Readonly with no setter, so deserialization adds into this existing list through the getter;
    /// callers should Add or Clear rather than replace it. Each element is written as its own
    /// length-delimited tag 7 entry with key byte 0x3A, and an empty list writes nothing.
    /// </summary>
    private readonly global::System.Collections.Generic.List<PropInfoProto> _userProp = new global::System.Collections.Generic.List<PropInfoProto>();
    [global::ProtoBuf.ProtoMember(7, Name=@"userProp", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<PropInfoProto> userProp
    {
      get { return _userProp; }
    }

    private int _nextQuestId = default(int);
    [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"nextQuestId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int nextQuestId
    {
      get { return _nextQuestId; }
      set { _nextQuestId = value; }
    }
    private int _completedQuestCnt = default(int);
    [global::ProtoBuf.ProtoMember(9, IsRequired = false, Name=@"completedQuestCnt", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int completedQuestCnt
    {
      get { return _completedQuestCnt; }
      set { _completedQuestCnt = value; }
    }
    private ProtoBuf.IExtension extensionObject;
    /// <summary>
    /// The Extensible helper creates the store only when createIfMissing is true, so
    /// extensionObject stays null for an instance that never needed one. protobuf-net keeps fields
    /// with undeclared tags there, so they survive a read and rewrite.
    /// </summary>
    ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }

    /// <summary>
    /// protobuf-net maps wire numbers to members through the ProtoEnum values, so renumbering a
    /// member breaks decoding by any peer still using the old number.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name=@"ResponseCode")]
    public enum ResponseCode
    {
            
      [global::ProtoBuf.ProtoEnum(Name=@"NONE", Value=1)]
      NONE = 1,
            
      [global::ProtoBuf.ProtoEnum(Name=@"SUCCESS", Value=2)]
      SUCCESS = 2,
            
      [global::ProtoBuf.ProtoEnum(Name=@"SET_QUEST_STATUS_DONE_ERROR_SE", Value=3)]
      SET_QUEST_STATUS_DONE_ERROR_SE = 3,
            
      [global::ProtoBuf.ProtoEnum(Name=@"SET_NPC_STATUS_DONE_ERROR_SE", Value=4)]
      SET_NPC_STATUS_DONE_ERROR_SE = 4,
            
      [global::ProtoBuf.ProtoEnum(Name=@"QUERY_COMPLETE_JUDGE_INFO_ERRER_SE", Value=5)]
      QUERY_COMPLETE_JUDGE_INFO_ERRER_SE = 5,
            
      [global::ProtoBuf.ProtoEnum(Name=@"QUEST_ALREADY_COMPLETE", Value=6)]
      QUEST_ALREADY_COMPLETE = 6,
            
      [global::ProtoBuf.ProtoEnum(Name=@"NPC_QUEST_NOT_AVAILABLE", Value=7)]
      NPC_QUEST_NOT_AVAILABLE = 7,
            
      [global::ProtoBuf.ProtoEnum(Name=@"UPDATE_USER_EXP_ERROR_SE", Value=8)]
      UPDATE_USER_EXP_ERROR_SE = 8,
            
      [global::ProtoBuf.ProtoEnum(Name=@"UPDATE_USER_CUBE_ERROR_SE", Value=9)]
      UPDATE_USER_CUBE_ERROR_SE = 9,
            
      [global::ProtoBuf.ProtoEnum(Name=@"UPDATE_USER_MONEY_ERROR_SE", Value=10)]
      UPDATE_USER_MONEY_ERROR_SE = 10,
            
      [global::ProtoBuf.ProtoEnum(Name=@"UPDATE_USER_DIAMOND_ERROR_SE", Value=11)]
      UPDATE_USER_DIAMOND_ERROR_SE = 11,
            
      [global::ProtoBuf.ProtoEnum(Name=@"UPDATE_USER_REWARD_INVENTORY_ERROR_SE", Value=12)]
      UPDATE_USER_REWARD_INVENTORY_ERROR_SE = 12,
            
      [global::ProtoBuf.ProtoEnum(Name=@"UPDATE_USER_GOAL_INVENTORY_ERROR_SE", Value=13)]
      UPDATE_USER_GOAL_INVENTORY_ERROR_SE = 13,
            
      [global::ProtoBuf.ProtoEnum(Name=@"QUEST_NOT_EXIST", Value=14)]
      QUEST_NOT_EXIST = 14,
            
      [global::ProtoBuf.ProtoEnum(Name=@"COMPLETE_EXTRA_STRING_EMPTY_ERROR", Value=15)]
      COMPLETE_EXTRA_STRING_EMPTY_ERROR = 15,
            
      [global::ProtoBuf.ProtoEnum(Name=@"QUERY_EXTRA_STRING_EMPTY_ERROR", Value=16)]
      QUERY_EXTRA_STRING_EMPTY_ERROR = 16,
            
      [global::ProtoBuf.ProtoEnum(Name=@"NOT_ENOUGH_USER_INVENTORY", Value=17)]
      NOT_ENOUGH_USER_INVENTORY = 17
    }
    
  }

}
