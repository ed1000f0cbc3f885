/*
 * A purchase round trip: the client puts its user id and the store's transaction id and receipt
 * into InAppPurchaseProtoRequest, and the server answers with InAppPurchaseProtoResponse, whose
 * code picks one outcome and whose userDiamond carries the balance. Fields are matched by tag
 * number, not by name, so renumbering a ProtoMember breaks messages already in use. Each class
 * keeps an extension object, so unknown tags from the other side are kept on a read and written
 * back.
 */
using ProtoBuf;

namespace ZalteNo
{
    /// <summary>
    /// An App Store purchase for the server to verify; receipt and transaction id as given
    /// by the store.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = "InAppPurchaseProtoRequest")]
    public class InAppPurchaseProtoRequest : global::ProtoBuf.IExtensible
    {
        private string _userId;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = "userId", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string userId
        {
            get { return _userId; }
            set { _userId = value; }
        }
        /// <summary>
        /// Starts as the empty string rather than null, and because the DefaultValue is also "", an
        /// empty id is never written; the reader then sees "" the same as if the field had been
        /// sent empty.
        /// </summary>
        private string _transactionId = string.Empty;
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = "transactionId", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string transactionId
        {
            get { return _transactionId; }
            set { _transactionId = value; }
        }
        /// <summary>
        /// Follows the same rule as transactionId: an empty receipt is left off the wire and reads
        /// back as "".
        /// </summary>
        private string _receipt = string.Empty;
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = "receipt", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string receipt
        {
            get { return _receipt; }
            set { _receipt = value; }
        }

        private IExtension extensionObject;
        IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Reply to a purchase: the diamond balance after it.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = "InAppPurchaseProtoResponse")]
    public class InAppPurchaseProtoResponse : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// Required, so it is always written; a new instance holds 0 here, which matches none of
        /// the ResponseCode members below until it is set or read.
        /// </summary>
        private InAppPurchaseProtoResponse.ResponseCode _code;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = "code", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public InAppPurchaseProtoResponse.ResponseCode code
        {
            get { return _code; }
            set { _code = value; }
        }
        /// <summary>
        /// Dropped from the wire when 0, so a balance of exactly zero and a reply that leaves the
        /// field out both read back as 0.
        /// </summary>
        private int _userDiamond = default(int);
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = "userDiamond", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int userDiamond
        {
            get { return _userDiamond; }
            set { _userDiamond = value; }
        }

        /// <summary>
        /// Numbering starts at 1, leaving 0 unused; values 3 to 6 are the outcomes a purchase reply
        /// can carry beyond NONE and SUCCESS.
        /// </summary>
        [global::ProtoBuf.ProtoContract(Name = "ResponseCode")]
        public enum ResponseCode
        {
            [global::ProtoBuf.ProtoEnum(Name = "NONE", Value = 1)]
            NONE = 1,

            [global::ProtoBuf.ProtoEnum(Name = "SUCCESS", Value = 2)]
            SUCCESS = 2,

            [global::ProtoBuf.ProtoEnum(Name = "DUPLICATED_TRANSACTION", Value = 3)]
            DUPLICATED_TRANSACTION = 3,

            [global::ProtoBuf.ProtoEnum(Name = "TRANSACTION_ID_MISMATCH", Value = 4)]
            TRANSACTION_ID_MISMATCH = 4,

            [global::ProtoBuf.ProtoEnum(Name = "FAIL_TO_VERIFY_RECEIPT", Value = 5)]
            FAIL_TO_VERIFY_RECEIPT = 5,

            [global::ProtoBuf.ProtoEnum(Name = "UNKNOWN_PRODUCT_ID", Value = 6)]
            UNKNOWN_PRODUCT_ID = 6
        }

        private IExtension extensionObject;
        IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
