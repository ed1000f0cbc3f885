/*
 * Defines the request and reply for refreshing a user's daily data, serialized with protobuf-net.
 * The request carries only userId. The reply brings back a code, the completed quest count, the
 * guild daily reward flag and a list of QuestInfoProto daily quests. Each class has an explicit
 * public parameterless constructor that protobuf-net can use to create it while reading.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;

namespace ZalteNo
{
    /// <summary>
    /// Asks for the user's daily data after the day turns.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = "RefreshUserDailyDataProtoRequest")]
    public class RefreshUserDailyDataProtoRequest : global::ProtoBuf.IExtensible
    {
        public RefreshUserDailyDataProtoRequest() {}

        private string _userId;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = "userId", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string userId
        {
            get { return _userId; }
            set { _userId = value; }
        }

        private IExtension extensionObject;
        IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// The day's completed quest count, whether the guild daily reward is open, and the new daily quests.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = "RefreshUserDailyDataProtoResponse")]
    public class RefreshUserDailyDataProtoResponse : global::ProtoBuf.IExtensible
    {
        public RefreshUserDailyDataProtoResponse() {}

        /// <summary>
        /// code is required, so it is always part of the reply, even when every other field is left
        /// at its default.
        /// </summary>
        private RefreshUserDailyDataProtoResponse.ResponseCode _code;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = "code", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public RefreshUserDailyDataProtoResponse.ResponseCode code
        {
            get { return _code; }
            set { _code = value; }
        }
        /// <summary>
        /// completedQuestCnt is optional with default 0. A count of 0 is omitted, and a count of 3
        /// is carried as 10 03.
        /// </summary>
        private int _completedQuestCnt = default(int);
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = "completedQuestCnt", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int completedQuestCnt
        {
            get { return _completedQuestCnt; }
            set { _completedQuestCnt = value; }
        }
        /// <summary>
        /// guildCanGetDailyReward is only written when true, as 18 01. When the field is missing,
        /// the value stays false.
        /// </summary>
        private bool _guildCanGetDailyReward = default(bool);
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = "guildCanGetDailyReward", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(default(bool))]
        public bool guildCanGetDailyReward
        {
            get { return _guildCanGetDailyReward; }
            set { _guildCanGetDailyReward = value; }
        }
        /// <summary>
        /// Each daily quest is a nested QuestInfoProto under tag 4. Inside it, an ACCEPTED status
        /// and an empty extra are omitted, so an accepted quest with no extra costs only its
        /// questId bytes.
        /// </summary>
        private readonly List<QuestInfoProto> _dailyQuest = new List<QuestInfoProto>();
        [global::ProtoBuf.ProtoMember(4, Name = "dailyQuest", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public List<QuestInfoProto> dailyQuest
        {
            get { return _dailyQuest; }
        }

        [global::ProtoBuf.ProtoContract(Name = "ResponseCode")]
        public enum ResponseCode
        {
            [global::ProtoBuf.ProtoEnum(Name = "NONE", Value = 1)]
            NONE = 1,

            [global::ProtoBuf.ProtoEnum(Name = "SUCCESS", Value = 2)]
            SUCCESS = 2
        }

        /// <summary>
        /// Holds unknown fields met while reading, so they survive a second serialization.
        /// </summary>
        private IExtension extensionObject;
        IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
