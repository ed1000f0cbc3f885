/*
 * Defines the request and response for selling props back to the game. The request names a user
 * and one PropInfoProto whose id and count pick what is sold. The response returns a code, the
 * user's money after the sale and the sold prop's remaining state. Both are protobuf-net contracts
 * that keep unknown fields through IExtensible.
 */
using System;
using ProtoBuf;

namespace ZalteNo
{
    /// <summary>
    /// Sells goods.propCount of goods.propId to the game.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = "TradeUserInventoryProtoRequest")]
    public class TradeUserInventoryProtoRequest : global::ProtoBuf.IExtensible
    {
        public TradeUserInventoryProtoRequest() {}

        private string _userId;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = "userId", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string userId
        {
            get { return _userId; }
            set { _userId = value; }
        }
        private PropInfoProto _goods;
        /// <summary>
        /// goods is a required nested message, written as a length-prefixed field 2. A message that
        /// lacks it is rejected on reading.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name = "goods", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public PropInfoProto goods
        {
            get { return _goods; }
            set { _goods = value; }
        }

        private IExtension extensionObject;
        IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// userMoney after the sale and what is left of the sold prop.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = "TradeUserInventoryProtoResponse")]
    public class TradeUserInventoryProtoResponse : global::ProtoBuf.IExtensible
    {
        public TradeUserInventoryProtoResponse() {}

        /// <summary>
        /// A new instance holds 0, which names no ResponseCode member, so set code before writing.
        /// </summary>
        private TradeUserInventoryProtoResponse.ResponseCode _code;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = "code", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public TradeUserInventoryProtoResponse.ResponseCode code
        {
            get { return _code; }
            set { _code = value; }
        }
        /// <summary>
        /// Optional with a default of 0. protobuf-net omits a zero value, so a zero balance and an
        /// unset balance read back alike.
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
        /// Null by default, and a null value is not written. A reader gets null when the response
        /// carries no prop.
        /// </summary>
        private PropInfoProto _userProp = null;
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = "userProp", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public PropInfoProto userProp
        {
            get { return _userProp; }
            set { _userProp = value; }
        }

        /// <summary>
        /// Only NONE and SUCCESS are defined, so this code cannot carry a failure reason.
        /// </summary>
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
