/*
 * Identifies one building for lookup by a user id plus a position: region index, block id and
 * brick X/Y coordinates, in fields 1 through 5. All five members are required, so each is written
 * even when it is zero or empty. Unknown incoming fields are held in extensionObject so that they
 * survive a round trip.
 */
using System;
using ProtoBuf;

namespace ZalteNo
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"QueryOneBuildingProtoRequest")]
    public class QueryOneBuildingProtoRequest : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// The backing fields are grouped here, ahead of the properties. Their declaration order
        /// has no effect on the encoding, which follows only the ProtoMember tag numbers.
        /// </summary>
        private string _userId;
        private int _regionIndex;
        private int _blockId;
        private int _brickX;
        private int _brickY;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"userId", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string userId
        {
            get { return _userId; }
            set { _userId = value; }
        }

        /// <summary>
        /// TwosComplement is the plain varint form: a region index of 3 costs one byte after the
        /// key, while -1 costs ten bytes because it is sign-extended to 64 bits.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name = @"regionIndex", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int regionIndex
        {
            get { return _regionIndex; }
            set { _regionIndex = value; }
        }

        [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name = @"blockId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int blockId
        {
            get { return _blockId; }
            set { _blockId = value; }
        }

        [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name = @"brickX", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int brickX
        {
            get { return _brickX; }
            set { _brickX = value; }
        }

        [global::ProtoBuf.ProtoMember(5, IsRequired = true, Name = @"brickY", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int brickY
        {
            get { return _brickY; }
            set { _brickY = value; }
        }

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
}
