/*
 * Wire contract for turning pet pieces into a medal. The request sends the user id and an optional
 * pet description, and the response returns a result code with the user's props. Both are
 * protobuf-net messages keyed by fixed tag numbers, and each keeps an extension object for fields
 * it does not recognise.
 */
using System.Collections.Generic;
using ProtoBuf;

namespace ZalteNo
{
    /// <summary>
    /// Combines pet pieces into the medal of the given pet.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = "CombinePetMedalProtoRequest")]
    public class CombinePetMedalProtoRequest : global::ProtoBuf.IExtensible
    {
        private string _userId;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = "userId", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string userId
        {
            get { return _userId; }
            set { _userId = value; }
        }
        /// <summary>
        /// Optional and null by default. A null petInfo is left off the wire, and a message without
        /// tag 2 reads back with it still null, so readers check it before use.
        /// </summary>
        private PetInfoProto _petInfo = null;
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = "petInfo", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public PetInfoProto petInfo
        {
            get { return _petInfo; }
            set { _petInfo = value; }
        }

        private IExtension extensionObject;
        IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// userProto is the whole inventory after the pieces are used up.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = "CombinePetMedalProtoResponse")]
    public class CombinePetMedalProtoResponse : global::ProtoBuf.IExtensible
    {
        private CombinePetMedalProtoResponse.ResponseCode _code;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = "code", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public CombinePetMedalProtoResponse.ResponseCode code
        {
            get { return _code; }
            set { _code = value; }
        }
        /// <summary>
        /// Readonly and created up front, because deserialization adds entries into this same list.
        /// It is therefore never null, and a reply without tag 2 gives an empty list.
        /// </summary>
        private readonly List<PropInfoProto> _userProto = new List<PropInfoProto>();
        [global::ProtoBuf.ProtoMember(2, Name = "userProto", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public List<PropInfoProto> userProto
        {
            get { return _userProto; }
        }

        /// <summary>
        /// PIECE_IS_NOT_ENOUGH is the only failure value besides NONE. These numbers are the values
        /// sent on the wire, so renumbering them would break agreement with the peer.
        /// </summary>
        [global::ProtoBuf.ProtoContract(Name = "ResponseCode")]
        public enum ResponseCode
        {
            [global::ProtoBuf.ProtoEnum(Name = "NONE", Value = 1)]
            NONE = 1,

            [global::ProtoBuf.ProtoEnum(Name = "SUCCESS", Value = 2)]
            SUCCESS = 2,

            [global::ProtoBuf.ProtoEnum(Name = "PIECE_IS_NOT_ENOUGH", Value = 3)]
            PIECE_IS_NOT_ENOUGH = 3
        }

        private IExtension extensionObject;
        IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
