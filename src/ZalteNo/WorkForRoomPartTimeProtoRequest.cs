/*
 * Asks to start a part-time job for a room. userId, buildingType and furnitureClassify are
 * required, while the room owner and the location fields regionIndex, blockId, brickX and brickZ
 * are optional; all are mapped to protocol buffers through protobuf-net attributes. The required
 * tag 8 comes after the optional tags 3 to 7, so tag order does not group the required fields
 * first.
 */
#pragma warning disable CS1591, CS0612, CS3021, IDE1006
namespace ZalteNo
{

    [global::ProtoBuf.ProtoContract(Name=@"WorkForRoomPartTimeProtoRequest")]
    [global::System.Serializable]
    public class WorkForRoomPartTimeProtoRequest : global::ProtoBuf.IExtensible
    {
        public WorkForRoomPartTimeProtoRequest() {}
        
        private string _userId;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"userId", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string userId
        {
            get { return _userId; }
            set { _userId = value; }
        }
        private int _buildingType;
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"buildingType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int buildingType
        {
            get { return _buildingType; }
            set { _buildingType = value; }
        }
        /// <summary>
        /// Starts as the empty string and declares "" as its default, so an empty owner id is not
        /// written, and a message without tag 3 reads back as "" rather than null.
        /// </summary>
        private string _roomOwnerId = string.Empty;
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"roomOwnerId", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string roomOwnerId
        {
            get { return _roomOwnerId; }
            set { _roomOwnerId = value; }
        }
        private int _regionIndex;
        /// <summary>
        /// Optional ints with a default of 0 are skipped when they are 0, so on read a missing
        /// field and an explicit 0 look the same: a regionIndex of 0 cannot be told apart from no
        /// region being sent. blockId, brickX and brickZ behave the same way.
        /// </summary>
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"regionIndex", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int regionIndex
        {
            get { return _regionIndex; }
            set { _regionIndex = value; }
        }
        private int _blockId;
        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"blockId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int blockId
        {
            get { return _blockId; }
            set { _blockId = value; }
        }
        private int _brickX;
        [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"brickX", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int brickX
        {
            get { return _brickX; }
            set { _brickX = value; }
        }
        private int _brickZ;
        [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"brickZ", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int brickZ
        {
            get { return _brickZ; }
            set { _brickZ = value; }
        }
        private int _furnitureClassify;
        /// <summary>
        /// Required, so furnitureClassify is written even when 0, unlike the optional location
        /// fields before it.
        /// </summary>
        [global::ProtoBuf.ProtoMember(8, IsRequired = true, Name=@"furnitureClassify", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int furnitureClassify
        {
            get { return _furnitureClassify; }
            set { _furnitureClassify = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

}

#pragma warning restore CS1591, CS0612, CS3021, IDE1006
