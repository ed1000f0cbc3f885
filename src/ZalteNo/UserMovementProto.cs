#pragma warning disable CS1591, CS0612, CS3021, IDE1006
namespace ZalteNo
{

    [global::ProtoBuf.ProtoContract(Name=@"UserMovementProtoRequest")]
    [global::System.Serializable]
    public class UserMovementProtoRequest : global::ProtoBuf.IExtensible
    {
        public UserMovementProtoRequest() {}
        
        private string _userId;
        /// <summary>
        /// Tags, not property names or Name values, identify fields on the wire, so renaming userId
        /// is harmless but changing tag 1 breaks exchange with existing peers.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"userId", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string userId
        {
            get { return _userId; }
            set { _userId = value; }
        }
        private double _lo;
        /// <summary>
        /// IsRequired makes protobuf-net write lo even when it is 0.0, so a zero coordinate is
        /// still sent explicitly; la at tag 3 behaves the same.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"lo", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public double lo
        {
            get { return _lo; }
            set { _lo = value; }
        }
        private double _la;
        [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"la", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public double la
        {
            get { return _la; }
            set { _la = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        /// <summary>
        /// Holds fields with unknown tags met while reading, created only when createIfMissing is
        /// true, so data from a newer schema survives a read-and-write round trip.
        /// </summary>
        ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    [global::ProtoBuf.ProtoContract(Name=@"UserMovementProtoResponse")]
    [global::System.Serializable]
    public class UserMovementProtoResponse : global::ProtoBuf.IExtensible
    {
        public UserMovementProtoResponse() {}
        
        /// <summary>
        /// ResponseCode has no member for 0, so a freshly constructed response holds code 0, which
        /// is neither NONE nor SUCCESS, until code is assigned.
        /// </summary>
        private UserMovementProtoResponse.ResponseCode _code;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"code", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public UserMovementProtoResponse.ResponseCode code
        {
            get { return _code; }
            set { _code = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);

        [global::ProtoBuf.ProtoContract(Name=@"ResponseCode")]
        public enum ResponseCode
        {

            [global::ProtoBuf.ProtoEnum(Name=@"NONE", Value=1)]
            NONE = 1,
            [global::ProtoBuf.ProtoEnum(Name=@"SUCCESS", Value=2)]
            SUCCESS = 2
        }

    }

}

#pragma warning restore CS1591, CS0612, CS3021, IDE1006
