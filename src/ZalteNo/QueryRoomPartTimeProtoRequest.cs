/*
 * Requests part-time job information for a room, keyed by a user id and a building type, with an
 * optional owner and position. Fields 3 to 7 (roomOwnerId, regionIndex, blockId, brickX, brickZ)
 * are optional, and their defaults match their initializers. protobuf-net skips any member still
 * at its default, and the receiver reads the same default back. A caller that leaves them all
 * unset sends only fields 1 and 2.
 */
using System;
using ProtoBuf;

namespace ZalteNo
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"QueryRoomPartTimeProtoRequest")]
    public partial class QueryRoomPartTimeProtoRequest : global::ProtoBuf.IExtensible
    {
        private string _userId;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"userId", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string userId
        {
            get { return _userId; }
            set { _userId = value; }
        }

        private int _buildingType;
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name = @"buildingType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int buildingType
        {
            get { return _buildingType; }
            set { _buildingType = value; }
        }

        /// <summary>
        /// Starts as string.Empty rather than null, matching DefaultValue(""). An unset owner is
        /// therefore omitted on write and decodes as an empty string.
        /// </summary>
        private string _roomOwnerId = string.Empty;
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"roomOwnerId", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string roomOwnerId
        {
            get { return _roomOwnerId; }
            set { _roomOwnerId = value; }
        }

        /// <summary>
        /// Zero is both the default and a usable index: a regionIndex of 0 is not sent, and the
        /// receiver sees 0 either way, so it cannot tell region 0 from no region given.
        /// </summary>
        private int _regionIndex = default(int);
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name = @"regionIndex", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int regionIndex
        {
            get { return _regionIndex; }
            set { _regionIndex = value; }
        }

        private int _blockId = default(int);
        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name = @"blockId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int blockId
        {
            get { return _blockId; }
            set { _blockId = value; }
        }

        private int _brickX = default(int);
        [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name = @"brickX", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int brickX
        {
            get { return _brickX; }
            set { _brickX = value; }
        }

        /// <summary>
        /// The second coordinate here is brickZ at tag 7, whereas the single-building request uses
        /// brickY at tag 5.
        /// </summary>
        private int _brickZ = default(int);
        [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name = @"brickZ", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int brickZ
        {
            get { return _brickZ; }
            set { _brickZ = value; }
        }

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
}
