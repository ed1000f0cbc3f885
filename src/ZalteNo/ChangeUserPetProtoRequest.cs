/*
 * Carries a pet change: the request holds the required user id and an optional nested
 * PetInfoProto, and the reply returns only a required result code. The nested message is written
 * as a length-prefixed sub-message under tag 2, so its own contract decides which of its fields
 * travel.
 */
using ProtoBuf;

namespace ZalteNo
{
    /// <summary>
    /// Selects the pet the user takes along; only id and level are filled.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = "ChangeUserPetProtoRequest")]
    public class ChangeUserPetProtoRequest : global::ProtoBuf.IExtensible
    {
        private string _userId;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = "userId", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string userId
        {
            get { return _userId; }
            set { _userId = value; }
        }
        /// <summary>
        /// Starts null, and a null value is not written; a reader that finds no tag 2 leaves
        /// petInfo null, so code that handles the request must check for null before reading the
        /// pet.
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
    /// Reply to a pet change; only the code is read.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = "ChangeUserPetProtoResponse")]
    public class ChangeUserPetProtoResponse : global::ProtoBuf.IExtensible
    {
        private ChangeUserPetProtoResponse.ResponseCode _code;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = "code", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public ChangeUserPetProtoResponse.ResponseCode code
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
            SUCCESS = 2,

            /// <summary>
            /// Codes 3 and 4 report refusals; 0 is no member, so a new response must have code set
            /// before it is serialized.
            /// </summary>
            [global::ProtoBuf.ProtoEnum(Name = "REQUIRED_PET_NOT_ENABLED", Value = 3)]
            REQUIRED_PET_NOT_ENABLED = 3,

            [global::ProtoBuf.ProtoEnum(Name = "CAN_NOT_CHANGE_TO_CURRENT_PET", Value = 4)]
            CAN_NOT_CHANGE_TO_CURRENT_PET = 4
        }

        /// <summary>
        /// Unknown fields read from the wire are kept here and written back when the message is
        /// serialized again.
        /// </summary>
        private IExtension extensionObject;
        IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
