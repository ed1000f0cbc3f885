/*
 * Carries a rename as a request and reply pair of protobuf-net contracts. The request pairs the
 * required user id with an optional new name. The reply returns a required result code with two
 * optional fields, the name now in use and the diamond balance. The enum lists every way a rename
 * can end.
 */
using ProtoBuf;

namespace ZalteNo
{
    /// <summary>
    /// Asks to rename the user.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = "ChangeUserNameProtoRequest")]
    public class ChangeUserNameProtoRequest : global::ProtoBuf.IExtensible
    {
        private string _userId;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = "userId", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string userId
        {
            get { return _userId; }
            set { _userId = value; }
        }
        /// <summary>
        /// The initializer matches DefaultValue "", and protobuf-net skips a value equal to the
        /// default, so an empty name is not sent and the reader keeps string.Empty. If the
        /// initializer were "x" with the default still "", sending "" would write nothing and the
        /// reader would get "x".
        /// </summary>
        private string _newName = string.Empty;
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = "newName", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string newName
        {
            get { return _newName; }
            set { _newName = value; }
        }

        private IExtension extensionObject;
        IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Reply to a rename: the name now in use and the diamonds left.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = "ChangeUserNameProtoResponse")]
    public class ChangeUserNameProtoResponse : global::ProtoBuf.IExtensible
    {
        private ChangeUserNameProtoResponse.ResponseCode _code;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = "code", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public ChangeUserNameProtoResponse.ResponseCode code
        {
            get { return _code; }
            set { _code = value; }
        }
        private string _newName = string.Empty;
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = "newName", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string newName
        {
            get { return _newName; }
            set { _newName = value; }
        }
        /// <summary>
        /// The same default rule applies to the int: a balance of 0 is not written, and a reader
        /// that finds tag 3 missing keeps 0 from this initializer. A reply that reports 0 diamonds
        /// and one without the field therefore read the same.
        /// </summary>
        private int _userDiamond = default(int);
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = "userDiamond", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int userDiamond
        {
            get { return _userDiamond; }
            set { _userDiamond = value; }
        }

        [global::ProtoBuf.ProtoContract(Name = "ResponseCode")]
        public enum ResponseCode
        {
            [global::ProtoBuf.ProtoEnum(Name = "NONE", Value = 1)]
            NONE = 1,

            [global::ProtoBuf.ProtoEnum(Name = "SUCCESS", Value = 2)]
            SUCCESS = 2,

            /// <summary>
            /// Failure codes 3 to 5 follow SUCCESS, and the wire carries these Value numbers rather
            /// than the names, so renumbering a member breaks readers built on the old numbers.
            /// </summary>
            [global::ProtoBuf.ProtoEnum(Name = "NOT_ENOUGH_DIAMOND", Value = 3)]
            NOT_ENOUGH_DIAMOND = 3,

            [global::ProtoBuf.ProtoEnum(Name = "NAME_ALREADY_EXIST", Value = 4)]
            NAME_ALREADY_EXIST = 4,

            [global::ProtoBuf.ProtoEnum(Name = "NAME_IN_BLACK_LIST", Value = 5)]
            NAME_IN_BLACK_LIST = 5
        }

        private IExtension extensionObject;
        IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
