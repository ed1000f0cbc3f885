/*
 * Pairs a one-field revive request with a response whose status can report a diamond shortfall and
 * whose optional field carries the diamond balance. Both classes keep unknown fields in a private
 * extension slot.
 */
using System;
using ProtoBuf;

namespace ZalteNo
{
    /// <summary>
    /// Asks to revive the user at once, paying diamonds.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = "ReviveProtoRequest")]
    public class ReviveProtoRequest : global::ProtoBuf.IExtensible
    {
        public ReviveProtoRequest() {}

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
    /// userDiamond is the balance after paying.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = "ReviveProtoResponse")]
    public class ReviveProtoResponse : global::ProtoBuf.IExtensible
    {
        public ReviveProtoResponse() {}

        private ReviveProtoResponse.ResponseCode _code;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = "code", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public ReviveProtoResponse.ResponseCode code
        {
            get { return _code; }
            set { _code = value; }
        }
        /// <summary>
        /// userDiamond is optional with a default of 0, so it is not written when it equals 0. A
        /// reader therefore gets 0 both for a spent-down balance and for a reply that never set the
        /// field, and should check code before trusting the number. For example, a balance of 0
        /// after reviving leaves the field absent, and it deserializes as 0.
        /// </summary>
        private int _userDiamond = default(int);
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = "userDiamond", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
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
            /// NOT_ENOUGH_DIAMOND is the only failure this enum names, while NONE and SUCCESS keep
            /// the same values 1 and 2 used by the other responses here.
            /// </summary>
            [global::ProtoBuf.ProtoEnum(Name = "NOT_ENOUGH_DIAMOND", Value = 3)]
            NOT_ENOUGH_DIAMOND = 3
        }

        private IExtension extensionObject;
        IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
