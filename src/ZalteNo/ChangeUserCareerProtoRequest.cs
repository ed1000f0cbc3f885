/*
 * Defines the protobuf request and reply for setting a user's career. The request carries userId,
 * career and careerColor, all required and written every time, and the reply holds only a
 * ResponseCode with NONE and SUCCESS.
 */
using ProtoBuf;

namespace ZalteNo
{
    /// <summary>
    /// Selects the career and its color for the user.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = "ChangeUserCareerProtoRequest")]
    public class ChangeUserCareerProtoRequest : global::ProtoBuf.IExtensible
    {
        private string _userId;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = "userId", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string userId
        {
            get { return _userId; }
            set { _userId = value; }
        }
        private int _career;
        /// <summary>
        /// career and careerColor are plain ints with no enum here, so any number is sent exactly
        /// as given.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name = "career", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int career
        {
            get { return _career; }
            set { _career = value; }
        }
        private int _careerColor;
        [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name = "careerColor", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int careerColor
        {
            get { return _careerColor; }
            set { _careerColor = value; }
        }

        private IExtension extensionObject;
        IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Reply to a career change; only the code is read.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = "ChangeUserCareerProtoResponse")]
    public class ChangeUserCareerProtoResponse : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// The reply has no failure codes, so any value other than SUCCESS, including an unset 0,
        /// has no named meaning here.
        /// </summary>
        private ChangeUserCareerProtoResponse.ResponseCode _code;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = "code", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public ChangeUserCareerProtoResponse.ResponseCode code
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

        /// <summary>
        /// Holds unknown fields from received data, as in the other messages of this namespace.
        /// </summary>
        private IExtension extensionObject;
        IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
