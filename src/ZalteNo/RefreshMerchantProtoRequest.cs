/*
 * Defines the paid merchant refresh as a protobuf-net request and reply. The request carries only
 * userId. The reply returns a code, the merchant goods as PropInfoProto entries, refreshDueTime,
 * refreshPrice and the diamond balance left. The reply's scalars are optional and default to 0, so
 * any one the server leaves out reads back as 0.
 */
using System.Collections.Generic;
using ProtoBuf;

namespace ZalteNo
{
    /// <summary>
    /// Pays to refresh the merchant's goods.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = "RefreshMerchantProtoRequest")]
    public class RefreshMerchantProtoRequest : global::ProtoBuf.IExtensible
    {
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
    /// The new goods, when they refresh by themselves, the price of a paid refresh and the
    /// diamonds left.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = "RefreshMerchantProtoResponse")]
    public class RefreshMerchantProtoResponse : global::ProtoBuf.IExtensible
    {
        private RefreshMerchantProtoResponse.ResponseCode _code;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = "code", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public RefreshMerchantProtoResponse.ResponseCode code
        {
            get { return _code; }
            set { _code = value; }
        }
        /// <summary>
        /// Goods are appended in wire order while reading. The getter always returns the same list,
        /// so a caller holding it sees later additions.
        /// </summary>
        private readonly List<PropInfoProto> _merchant = new List<PropInfoProto>();
        [global::ProtoBuf.ProtoMember(2, Name = "merchant", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public List<PropInfoProto> merchant
        {
            get { return _merchant; }
        }
        /// <summary>
        /// refreshDueTime is carried as a raw long varint. A value of 0 is never written, so a
        /// reply without it reads as 0.
        /// </summary>
        private long _refreshDueTime = default(long);
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = "refreshDueTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(long))]
        public long refreshDueTime
        {
            get { return _refreshDueTime; }
            set { _refreshDueTime = value; }
        }
        /// <summary>
        /// refreshPrice and userDiamond are ints sent as varints under keys 20 and 28. A price of
        /// 20 is sent as 20 14, and a zero price is left off entirely.
        /// </summary>
        private int _refreshPrice = default(int);
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name = "refreshPrice", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int refreshPrice
        {
            get { return _refreshPrice; }
            set { _refreshPrice = value; }
        }
        private int _userDiamond = default(int);
        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name = "userDiamond", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int userDiamond
        {
            get { return _userDiamond; }
            set { _userDiamond = value; }
        }

        /// <summary>
        /// Reading a reply only sets the fields present on the wire, so the required code is what
        /// marks success, not whether any goods arrived.
        /// </summary>
        [global::ProtoBuf.ProtoContract(Name = "ResponseCode")]
        public enum ResponseCode
        {
            [global::ProtoBuf.ProtoEnum(Name = "NONE", Value = 1)]
            NONE = 1,

            [global::ProtoBuf.ProtoEnum(Name = "SUCCESS", Value = 2)]
            SUCCESS = 2
        }

        /// <summary>
        /// Unknown reply fields are kept here, so the message can be written back out unchanged.
        /// </summary>
        private IExtension extensionObject;
        IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
