/*
 * Carries a claim of a guild's daily reward: a request with a required user id and an optional
 * guild string, and a reply whose required code is followed by two optional money fields. The
 * reply keeps the new balance as a long and the amount added as an int. Tags 2 and 3 are left out
 * whenever they equal 0, so a reply that leaves them unset carries only the code.
 */
using ProtoBuf;

namespace ZalteNo
{
    /// <summary>
    /// Collects the daily reward of the given guild.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = "CollectGuildDailyRewardProtoRequest")]
    public class CollectGuildDailyRewardProtoRequest : global::ProtoBuf.IExtensible
    {
        private string _userId;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = "userId", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string userId
        {
            get { return _userId; }
            set { _userId = value; }
        }
        /// <summary>
        /// Optional with DefaultValue "", so an empty guild is not written, and the receiver cannot
        /// tell an empty string from a missing field.
        /// </summary>
        private string _guild = string.Empty;
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = "guild", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string guild
        {
            get { return _guild; }
            set { _guild = value; }
        }

        private IExtension extensionObject;
        IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// userMoney is the balance after collecting, collectMoney the amount added.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = "CollectGuildDailyRewardProtoResponse")]
    public class CollectGuildDailyRewardProtoResponse : global::ProtoBuf.IExtensible
    {
        private CollectGuildDailyRewardProtoResponse.ResponseCode _code;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = "code", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public CollectGuildDailyRewardProtoResponse.ResponseCode code
        {
            get { return _code; }
            set { _code = value; }
        }
        /// <summary>
        /// As a long, this holds balances above 2,147,483,647, which collectMoney as an int cannot.
        /// Int and long share the varint encoding, so the two types read each other's values
        /// unchanged within range.
        /// </summary>
        private long _userMoney = default(long);
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = "userMoney", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(long))]
        public long userMoney
        {
            get { return _userMoney; }
            set { _userMoney = value; }
        }
        /// <summary>
        /// Example: a balance of 1,000 and a reward of 250 give userMoney 1,250 and collectMoney
        /// 250 in the same reply.
        /// </summary>
        private int _collectMoney = default(int);
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = "collectMoney", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int collectMoney
        {
            get { return _collectMoney; }
            set { _collectMoney = value; }
        }

        [global::ProtoBuf.ProtoContract(Name = "ResponseCode")]
        public enum ResponseCode
        {
            [global::ProtoBuf.ProtoEnum(Name = "NONE", Value = 1)]
            NONE = 1,

            [global::ProtoBuf.ProtoEnum(Name = "SUCCESS", Value = 2)]
            SUCCESS = 2,

            [global::ProtoBuf.ProtoEnum(Name = "GUILD_INFO_ERROR", Value = 3)]
            GUILD_INFO_ERROR = 3,

            /// <summary>
            /// ALREADY_COLLECT_ERROR (4) sits beside GUILD_INFO_ERROR (3); the values must stay as
            /// set, since the wire carries the number, not the name.
            /// </summary>
            [global::ProtoBuf.ProtoEnum(Name = "ALREADY_COLLECT_ERROR", Value = 4)]
            ALREADY_COLLECT_ERROR = 4
        }

        private IExtension extensionObject;
        IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
