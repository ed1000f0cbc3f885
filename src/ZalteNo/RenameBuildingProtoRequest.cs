/*
 * Defines the protobuf-net contract pair for renaming a building. The request names the user,
 * locates the building by region, block and brick coordinates, and then gives the new name. The
 * response returns a single status code. Both classes keep a private extension slot, so fields
 * they do not declare survive a read and re-write.
 */
using System;
using ProtoBuf;

namespace ZalteNo
{
    /// <summary>
    /// Renames the building at a brick; the brick row travels as brickY.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = "RenameBuildingProtoRequest")]
    public class RenameBuildingProtoRequest : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// The parameterless constructor lets the serializer create an instance before it fills the
        /// fields, and every field keeps its type default until it is set.
        /// </summary>
        public RenameBuildingProtoRequest() {}

        private string _userId;
        /// <summary>
        /// IsRequired makes the serializer write this member even when it equals its default, and
        /// the same holds for all six request members here.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = "userId", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string userId
        {
            get { return _userId; }
            set { _userId = value; }
        }
        private int _regionIndex;
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name = "regionIndex", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int regionIndex
        {
            get { return _regionIndex; }
            set { _regionIndex = value; }
        }
        private int _blockId;
        [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name = "blockId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int blockId
        {
            get { return _blockId; }
            set { _blockId = value; }
        }
        private int _brickX;
        /// <summary>
        /// TwosComplement writes the int as a plain varint, so a negative coordinate costs ten
        /// bytes on the wire. For example, brickX = 5 takes one byte, while brickX = -1 takes ten
        /// because the sign is extended to 64 bits.
        /// </summary>
        [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name = "brickX", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int brickX
        {
            get { return _brickX; }
            set { _brickX = value; }
        }
        private int _brickY;
        [global::ProtoBuf.ProtoMember(5, IsRequired = true, Name = "brickY", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int brickY
        {
            get { return _brickY; }
            set { _brickY = value; }
        }
        private string _name;
        [global::ProtoBuf.ProtoMember(6, IsRequired = true, Name = "name", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string name
        {
            get { return _name; }
            set { _name = value; }
        }

        /// <summary>
        /// Holds fields read from the wire that match no member here. It is created only when
        /// GetExtensionObject is called with createIfMissing true. The serializer writes these
        /// fields back out, so extra fields from a newer sender pass through.
        /// </summary>
        private IExtension extensionObject;
        IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Carries only the outcome.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = "RenameBuildingProtoResponse")]
    public class RenameBuildingProtoResponse : global::ProtoBuf.IExtensible
    {
        public RenameBuildingProtoResponse() {}

        private RenameBuildingProtoResponse.ResponseCode _code;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = "code", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public RenameBuildingProtoResponse.ResponseCode code
        {
            get { return _code; }
            set { _code = value; }
        }

        /// <summary>
        /// The values start at 1 and there is no zero member, so code on a fresh instance is 0 and
        /// matches neither NONE nor SUCCESS until it is assigned.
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
