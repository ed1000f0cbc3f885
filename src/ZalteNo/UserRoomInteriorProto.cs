/*
 * Describes the interior of a user's room: three required integers, three repeated lists of placed
 * parts and a required luxury value. Each part is a nested InteriorPartProto made of an id plus x,
 * z and r integers. protobuf-net fills the lists when reading and writes one embedded message per
 * item when writing. Nothing here checks that ids, coordinates or counts fall in any range.
 */
#pragma warning disable CS1591, CS0612, CS3021, IDE1006
namespace ZalteNo
{

    [global::ProtoBuf.ProtoContract(Name=@"UserRoomInteriorProto")]
    [global::System.Serializable]
    public class UserRoomInteriorProto : global::ProtoBuf.IExtensible
    {
        public UserRoomInteriorProto() {}
        
        private int _level;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"level", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int level
        {
            get { return _level; }
            set { _level = value; }
        }
        private int _floor;
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"floor", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int floor
        {
            get { return _floor; }
            set { _floor = value; }
        }
        private int _wall;
        [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"wall", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int wall
        {
            get { return _wall; }
            set { _wall = value; }
        }
        /// <summary>
        /// The three lists are readonly and have no setter, so deserialization adds to the existing
        /// instance; reading into an object that already holds items adds to them rather than
        /// replacing them. An empty list writes nothing, and a message without tag 4 leaves the
        /// list empty, not null.
        /// </summary>
        private readonly global::System.Collections.Generic.List<ZalteNo.UserRoomInteriorProto.InteriorPartProto> _functionalItems = new global::System.Collections.Generic.List<ZalteNo.UserRoomInteriorProto.InteriorPartProto>();
        [global::ProtoBuf.ProtoMember(4, Name=@"functionalItems", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<ZalteNo.UserRoomInteriorProto.InteriorPartProto> functionalItems
        {
            get { return _functionalItems; }
        }

        private readonly global::System.Collections.Generic.List<ZalteNo.UserRoomInteriorProto.InteriorPartProto> _decorations = new global::System.Collections.Generic.List<ZalteNo.UserRoomInteriorProto.InteriorPartProto>();
        [global::ProtoBuf.ProtoMember(5, Name=@"decorations", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<ZalteNo.UserRoomInteriorProto.InteriorPartProto> decorations
        {
            get { return _decorations; }
        }

        /// <summary>
        /// npc uses the same part type as functionalItems and decorations, so each entry has the
        /// same id, x, z and r fields; only its tag, 6, tells the three lists apart on the wire.
        /// </summary>
        private readonly global::System.Collections.Generic.List<ZalteNo.UserRoomInteriorProto.InteriorPartProto> _npc = new global::System.Collections.Generic.List<ZalteNo.UserRoomInteriorProto.InteriorPartProto>();
        [global::ProtoBuf.ProtoMember(6, Name=@"npc", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<ZalteNo.UserRoomInteriorProto.InteriorPartProto> npc
        {
            get { return _npc; }
        }

        private int _luxury;
        /// <summary>
        /// Although it is declared after the lists, luxury is required and is written even when 0;
        /// its tag 7 must stay distinct from the list tags 4 to 6.
        /// </summary>
        [global::ProtoBuf.ProtoMember(7, IsRequired = true, Name=@"luxury", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int luxury
        {
            get { return _luxury; }
            set { _luxury = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);

        [global::ProtoBuf.ProtoContract(Name=@"InteriorPartProto")]
        [global::System.Serializable]
        public class InteriorPartProto : global::ProtoBuf.IExtensible
        {
            public InteriorPartProto() {}
            
            private int _id;
            [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            public int id
            {
                get { return _id; }
                set { _id = value; }
            }
            private int _x;
            [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"x", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            public int x
            {
                get { return _x; }
                set { _x = value; }
            }
            private int _z;
            /// <summary>
            /// Each part is written as its own length-delimited message inside its list field. With
            /// z = -1, this field alone costs eleven bytes: key byte 0x18 and a ten-byte varint.
            /// </summary>
            [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"z", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            public int z
            {
                get { return _z; }
                set { _z = value; }
            }
            private int _r;
            [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name=@"r", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            public int r
            {
                get { return _r; }
                set { _r = value; }
            }
            private global::ProtoBuf.IExtension extensionObject;
            /// <summary>
            /// Each part keeps its own unknown-field store, separate from the outer room's, so
            /// unknown fields found inside a part stay with that part.
            /// </summary>
            ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
                => ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }

    }

}

#pragma warning restore CS1591, CS0612, CS3021, IDE1006
