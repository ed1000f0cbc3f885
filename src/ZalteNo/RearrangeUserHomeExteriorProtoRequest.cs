/*
 * Defines the protobuf-net request that replaces a home exterior in one call, and its code-only
 * reply. The request packs the brick list together with the region, block and brick X/Z
 * coordinates that place it. The reply only reports the outcome. Both classes only hold data, and
 * the tag numbers are what the peer relies on.
 */
using System.Collections.Generic;
using ProtoBuf;

namespace ZalteNo
{
    /// <summary>
    /// Uploads the whole exterior of a home at once, one brick per box.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = "RearrangeUserHomeExteriorProtoRequest")]
    public class RearrangeUserHomeExteriorProtoRequest : global::ProtoBuf.IExtensible
    {
        private string _userId;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = "userId", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string userId
        {
            get { return _userId; }
            set { _userId = value; }
        }
        /// <summary>
        /// Each brick is a nested BuildingBrickProtoResponse message written as its own tag-2
        /// entry, so the upload grows with the brick count. An empty list sends no entries at all.
        /// </summary>
        private readonly List<BuildingBrickProtoResponse> _userExteriorBricks = new List<BuildingBrickProtoResponse>();
        [global::ProtoBuf.ProtoMember(2, Name = "userExteriorBricks", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public List<BuildingBrickProtoResponse> userExteriorBricks
        {
            get { return _userExteriorBricks; }
        }
        /// <summary>
        /// regionIndex, blockId, brickX and brickZ are all required, so they are sent even when 0;
        /// a brickX of 0 still goes out as key 28 then 00.
        /// </summary>
        private int _regionIndex;
        [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name = "regionIndex", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int regionIndex
        {
            get { return _regionIndex; }
            set { _regionIndex = value; }
        }
        private int _blockId;
        [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name = "blockId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int blockId
        {
            get { return _blockId; }
            set { _blockId = value; }
        }
        /// <summary>
        /// The coordinates use TwosComplement varints, so a negative brickX or brickZ costs ten
        /// bytes on the wire.
        /// </summary>
        private int _brickX;
        [global::ProtoBuf.ProtoMember(5, IsRequired = true, Name = "brickX", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int brickX
        {
            get { return _brickX; }
            set { _brickX = value; }
        }
        private int _brickZ;
        [global::ProtoBuf.ProtoMember(6, IsRequired = true, Name = "brickZ", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int brickZ
        {
            get { return _brickZ; }
            set { _brickZ = value; }
        }

        private IExtension extensionObject;
        IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Reply to the upload; only the code is read.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = "RearrangeUserHomeExteriorProtoResponse")]
    public class RearrangeUserHomeExteriorProtoResponse : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// Outcome of the upload: NONE is 1 and SUCCESS is 2 on the wire, under key 08.
        /// </summary>
        private RearrangeUserHomeExteriorProtoResponse.ResponseCode _code;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = "code", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public RearrangeUserHomeExteriorProtoResponse.ResponseCode code
        {
            get { return _code; }
            set { _code = value; }
        }

        [global::ProtoBuf.ProtoContract(Name = "ResponseCode")]
        public enum ResponseCode
        {
            [global::ProtoBuf.ProtoEnum(Name = "NONE", Value = 1)]
            NONE = 1,

            [global::ProtoBuf.ProtoEnum(Name = "SUCCESS", Value = 2)]
            SUCCESS = 2
        }

        /// <summary>
        /// Retains unrecognized fields read from the peer, so serializing the reply again keeps
        /// them.
        /// </summary>
        private IExtension extensionObject;
        IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
