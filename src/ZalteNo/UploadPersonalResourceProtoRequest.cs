/*
 * A request uploads a user's resource as raw bytes, tagged with a resource type. The reply returns
 * a result code, the address from which the upload can be fetched and the user's diamond count.
 * The whole byte array travels inside the request as one length-prefixed field, so the full
 * resource is in memory on both sides while the message is built or read. The reply's optional
 * fields fall back to "" and 0 when absent.
 */
using System;
using ProtoBuf;

namespace ZalteNo
{
    /// <summary>
    /// Uploads a personal resource (such as a photo) as raw bytes.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = "UploadPersonalResourceProtoRequest")]
    public class UploadPersonalResourceProtoRequest : global::ProtoBuf.IExtensible
    {
        public UploadPersonalResourceProtoRequest() {}

        private string _userId;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = "userId", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string userId
        {
            get { return _userId; }
            set { _userId = value; }
        }
        private int _resourceType;
        /// <summary>
        /// resourceType travels as a required varint and is written even when 0.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name = "resourceType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int resourceType
        {
            get { return _resourceType; }
            set { _resourceType = value; }
        }
        private byte[] _resource;
        /// <summary>
        /// Tag 3 is written as a length prefix followed by the bytes. A 1,000-byte resource costs
        /// one key byte, two length bytes and the 1,000 data bytes.
        /// </summary>
        [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name = "resource", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public byte[] resource
        {
            get { return _resource; }
            set { _resource = value; }
        }

        /// <summary>
        /// Lazily holds any fields this request does not declare.
        /// </summary>
        private IExtension extensionObject;
        IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Where the upload can be fetched, and the diamonds left.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = "UploadPersonalResourceProtoResponse")]
    public class UploadPersonalResourceProtoResponse : global::ProtoBuf.IExtensible
    {
        public UploadPersonalResourceProtoResponse() {}

        private UploadPersonalResourceProtoResponse.ResponseCode _code;
        /// <summary>
        /// A fresh reply has code 0, which is neither NONE nor SUCCESS.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = "code", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public UploadPersonalResourceProtoResponse.ResponseCode code
        {
            get { return _code; }
            set { _code = value; }
        }
        private string _downloadUrl = string.Empty;
        /// <summary>
        /// An empty downloadUrl is skipped on the wire, and a reply read without tag 2 leaves it as
        /// "". Test for empty rather than only for null.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = "downloadUrl", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string downloadUrl
        {
            get { return _downloadUrl; }
            set { _downloadUrl = value; }
        }
        private int _userDiamond = default(int);
        /// <summary>
        /// A userDiamond of 0 is not sent, and a reply that omits it reads as 0 diamonds.
        /// </summary>
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = "userDiamond", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int userDiamond
        {
            get { return _userDiamond; }
            set { _userDiamond = value; }
        }

        /// <summary>
        /// Values 1 and 2 are the only named results, and each maps to the same wire number as its
        /// C# value.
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
