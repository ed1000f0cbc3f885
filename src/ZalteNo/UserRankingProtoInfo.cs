/*
 * Carries one entry of a user ranking, with the user's id, display name and reputation score under
 * required tags 1 to 3. It is mapped to protocol buffers through protobuf-net attributes and has
 * no logic of its own.
 */
#pragma warning disable CS1591, CS0612, CS3021, IDE1006
namespace ZalteNo
{

    [global::ProtoBuf.ProtoContract(Name=@"UserRankingProtoInfo")]
    [global::System.Serializable]
    public class UserRankingProtoInfo : global::ProtoBuf.IExtensible
    {
        public UserRankingProtoInfo() {}
        
        private string _userId;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"userId", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string userId
        {
            get { return _userId; }
            set { _userId = value; }
        }
        private string _name;
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"name", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string name
        {
            get { return _name; }
            set { _name = value; }
        }
        private int _reputation;
        /// <summary>
        /// Encoded as a varint: a reputation of 300 takes key byte 0x18 plus two bytes, 0xAC 0x02,
        /// while any negative value takes ten bytes.
        /// </summary>
        [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"reputation", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int reputation
        {
            get { return _reputation; }
            set { _reputation = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

}

#pragma warning restore CS1591, CS0612, CS3021, IDE1006
