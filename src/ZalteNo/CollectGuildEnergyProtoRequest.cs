/*
 * Carries a claim of a guild's energy: the request has the required user id and an optional guild
 * string, and the reply returns a required code with two repeated lists of PropInfoProto.
 * System.Collections.Generic is imported for those lists. protobuf-net fills them item by item as
 * it reads each entry under tags 2 and 3.
 */
using System.Collections.Generic;
using ProtoBuf;

namespace ZalteNo
{
    /// <summary>
    /// Collects the upgrade energy of the given guild.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = "CollectGuildEnergyProtoRequest")]
    public class CollectGuildEnergyProtoRequest : global::ProtoBuf.IExtensible
    {
        private string _userId;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = "userId", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string userId
        {
            get { return _userId; }
            set { _userId = value; }
        }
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
    /// userProp is the whole inventory after collecting, deltaProp what was gained.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = "CollectGuildEnergyProtoResponse")]
    public class CollectGuildEnergyProtoResponse : global::ProtoBuf.IExtensible
    {
        private CollectGuildEnergyProtoResponse.ResponseCode _code;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = "code", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public CollectGuildEnergyProtoResponse.ResponseCode code
        {
            get { return _code; }
            set { _code = value; }
        }
        /// <summary>
        /// Readonly and getter-only, so protobuf-net adds decoded items to this existing list
        /// instead of replacing it; reading into an instance that already holds items appends to
        /// them. An empty list writes nothing, and the reader then sees an empty list, never null.
        /// </summary>
        private readonly List<PropInfoProto> _userProp = new List<PropInfoProto>();
        [global::ProtoBuf.ProtoMember(2, Name = "userProp", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public List<PropInfoProto> userProp
        {
            get { return _userProp; }
        }
        /// <summary>
        /// Each PropInfoProto in deltaProp is written as its own tag 3 entry, so two gains of the
        /// same prop arrive as two entries unless the sender merges them.
        /// </summary>
        private readonly List<PropInfoProto> _deltaProp = new List<PropInfoProto>();
        [global::ProtoBuf.ProtoMember(3, Name = "deltaProp", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public List<PropInfoProto> deltaProp
        {
            get { return _deltaProp; }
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
            /// Codes travel as varints of these numbers; a reply that carries a number missing
            /// here, such as 5, has no member in this enum to map onto.
            /// </summary>
            [global::ProtoBuf.ProtoEnum(Name = "CANT_COLLECT_ENERGY", Value = 4)]
            CANT_COLLECT_ENERGY = 4
        }

        private IExtension extensionObject;
        IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
