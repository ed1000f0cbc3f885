/*
 * A kick request and its reply: KickGuildProtoRequest names the caller, the guild and the target
 * by string ids, and KickGuildProtoResponse answers with a code of NONE or SUCCESS and nothing
 * else. Both are protobuf-net contracts keyed by tag number, and both keep unknown fields through
 * IExtensible.
 */
using ProtoBuf;

namespace ZalteNo
{
    /// <summary>
    /// Removes targetUserId from the guild; with the own id as target it is leaving the guild.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = "KickGuildProtoRequest")]
    public class KickGuildProtoRequest : global::ProtoBuf.IExtensible
    {
        private string _userId;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = "userId", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string userId
        {
            get { return _userId; }
            set { _userId = value; }
        }
        /// <summary>
        /// Optional with default "": when guild is empty it is not written at all, so the server
        /// reads it as empty whether it was sent blank or left out.
        /// </summary>
        private string _guild = string.Empty;
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = "guild", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string guild
        {
            get { return _guild; }
            set { _guild = value; }
        }
        /// <summary>
        /// An empty target is left off the wire, like guild. There is no separate flag for leaving,
        /// so the choice between a kick and a leave rests only on which id goes here.
        /// </summary>
        private string _targetUserId = string.Empty;
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = "targetUserId", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string targetUserId
        {
            get { return _targetUserId; }
            set { _targetUserId = value; }
        }

        private IExtension extensionObject;
        IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Reply to a kick or a leave; only the code is read.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = "KickGuildProtoResponse")]
    public class KickGuildProtoResponse : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// Required tag 1; a fresh instance holds 0, which is neither NONE nor SUCCESS until it is
        /// assigned or deserialized.
        /// </summary>
        private KickGuildProtoResponse.ResponseCode _code;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = "code", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public KickGuildProtoResponse.ResponseCode code
        {
            get { return _code; }
            set { _code = value; }
        }

        [global::ProtoBuf.ProtoContract(Name = "ResponseCode")]
        public enum ResponseCode
        {
            [global::ProtoBuf.ProtoEnum(Name = "NONE", Value = 1)]
            NONE = 1,

            [global::ProtoBuf.ProtoEnum(Name = "SUCCESS", Value = 2)]
            SUCCESS = 2
        }

        private IExtension extensionObject;
        IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
