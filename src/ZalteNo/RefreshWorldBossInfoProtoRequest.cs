/*
 * Defines a protobuf-net request that asks for one world boss by bossId, and the reply that
 * carries a code and that boss. The request's single field is the required string bossId. The
 * reply holds at most one WorldBossInfoProto, where the region query returns a list.
 */
using System;
using ProtoBuf;

namespace ZalteNo
{
    /// <summary>
    /// Asks for the current state of one world boss; it carries no user id.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = "RefreshWorldBossInfoProtoRequest")]
    public class RefreshWorldBossInfoProtoRequest : global::ProtoBuf.IExtensible
    {
        public RefreshWorldBossInfoProtoRequest() {}

        /// <summary>
        /// bossId is a string, not a number, so an id "b1" is written as 0A 02 62 31.
        /// </summary>
        private string _bossId;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = "bossId", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string bossId
        {
            get { return _bossId; }
            set { _bossId = value; }
        }

        private IExtension extensionObject;
        IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// The boss named in the request, as it stands now.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = "RefreshWorldBossInfoProtoResponse")]
    public class RefreshWorldBossInfoProtoResponse : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// The public parameterless constructor lets protobuf-net build the reply before it fills
        /// the fields.
        /// </summary>
        public RefreshWorldBossInfoProtoResponse() {}

        private RefreshWorldBossInfoProtoResponse.ResponseCode _code;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = "code", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public RefreshWorldBossInfoProtoResponse.ResponseCode code
        {
            get { return _code; }
            set { _code = value; }
        }
        /// <summary>
        /// worldBoss defaults to null and is skipped when null, so a reader has to handle a reply
        /// whose worldBoss stays null. When set, it travels as one nested message under key 12.
        /// </summary>
        private WorldBossInfoProto _worldBoss = null;
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = "worldBoss", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public WorldBossInfoProto worldBoss
        {
            get { return _worldBoss; }
            set { _worldBoss = value; }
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
        /// Unknown fields from the peer are kept here from a read through to the next write.
        /// </summary>
        private IExtension extensionObject;
        IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
