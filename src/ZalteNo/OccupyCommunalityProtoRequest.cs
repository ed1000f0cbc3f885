/*
 * Builds a protobuf-net request that names a user and a guild, a target spot by block id, brick X
 * and Z and region index, a building type, and a list of followers given as PropInfoProto items.
 * The position and type are required and always written; guild is optional and dropped when empty;
 * the follower list is repeated, so zero followers means tag 8 never appears.
 */
using System.Collections.Generic;
using ProtoBuf;

namespace ZalteNo
{
    /// <summary>
    /// Sends followers (parters) to occupy a communal building for the guild; the reply is
    /// OccupyCommunalityProtoResponse.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = "OccupyCommunalityProtoRequest")]
    public class OccupyCommunalityProtoRequest : global::ProtoBuf.IExtensible
    {
        private string _userId;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = "userId", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string userId
        {
            get { return _userId; }
            set { _userId = value; }
        }
        /// <summary>
        /// An empty guild is left off the wire and reads back as "".
        /// </summary>
        private string _guild = string.Empty;
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = "guild", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string guild
        {
            get { return _guild; }
            set { _guild = value; }
        }
        /// <summary>
        /// Required with no DefaultValue, so block 0 and brick 0 are still sent and the receiver
        /// never meets a missing coordinate.
        /// </summary>
        private int _blockId;
        [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name = "blockId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int blockId
        {
            get { return _blockId; }
            set { _blockId = value; }
        }
        private int _brickX;
        [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name = "brickX", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int brickX
        {
            get { return _brickX; }
            set { _brickX = value; }
        }
        private int _brickZ;
        [global::ProtoBuf.ProtoMember(5, IsRequired = true, Name = "brickZ", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int brickZ
        {
            get { return _brickZ; }
            set { _brickZ = value; }
        }
        private int _regionIndex;
        [global::ProtoBuf.ProtoMember(6, IsRequired = true, Name = "regionIndex", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int regionIndex
        {
            get { return _regionIndex; }
            set { _regionIndex = value; }
        }
        private int _buildingType;
        [global::ProtoBuf.ProtoMember(7, IsRequired = true, Name = "buildingType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int buildingType
        {
            get { return _buildingType; }
            set { _buildingType = value; }
        }
        /// <summary>
        /// Readonly and never null: callers add followers to this list rather than assign a new
        /// one, and each item goes out as its own length-prefixed PropInfoProto under tag 8, in
        /// list order.
        /// </summary>
        private readonly List<PropInfoProto> _parters = new List<PropInfoProto>();
        [global::ProtoBuf.ProtoMember(8, Name = "parters", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public List<PropInfoProto> parters
        {
            get { return _parters; }
        }

        private IExtension extensionObject;
        IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
