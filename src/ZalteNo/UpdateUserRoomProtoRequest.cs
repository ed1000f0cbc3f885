/*
 * A request saves a room's interior for one user and one building type, with an optional position
 * given by region, block and brick coordinates. The reply returns only a result code. The interior
 * is a nested UserRoomInteriorProto message, written in full under tag 7. The position fields are
 * optional ints defaulting to 0, so protobuf-net leaves out any that are 0. A reader therefore
 * cannot tell an omitted position from one whose parts are all 0.
 */
using System;
using ProtoBuf;

namespace ZalteNo
{
    /// <summary>
    /// Saves the layout of a room; the position is left out when the room has none.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = "UpdateUserRoomProtoRequest")]
    public class UpdateUserRoomProtoRequest : global::ProtoBuf.IExtensible
    {
        public UpdateUserRoomProtoRequest() {}

        private string _userId;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = "userId", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string userId
        {
            get { return _userId; }
            set { _userId = value; }
        }
        private int _buildingType;
        /// <summary>
        /// buildingType is required, so it is written even when it is 0.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name = "buildingType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int buildingType
        {
            get { return _buildingType; }
            set { _buildingType = value; }
        }
        private int _regionIndex = default(int);
        /// <summary>
        /// Optional with a 0 default: protobuf-net writes this tag only when the value is not 0.
        /// For example, regionIndex 0, blockId 4, brickX 0 and brickZ 7 sends only tags 4 and 6. On
        /// the reading side, the initializers restore 0 for the others.
        /// </summary>
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = "regionIndex", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int regionIndex
        {
            get { return _regionIndex; }
            set { _regionIndex = value; }
        }
        private int _blockId = default(int);
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name = "blockId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int blockId
        {
            get { return _blockId; }
            set { _blockId = value; }
        }
        private int _brickX = default(int);
        /// <summary>
        /// The initializer and DefaultValue must stay equal. Otherwise a 0 that was skipped when
        /// writing would read back as the initializer's value instead.
        /// </summary>
        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name = "brickX", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int brickX
        {
            get { return _brickX; }
            set { _brickX = value; }
        }
        private int _brickZ = default(int);
        /// <summary>
        /// brickX and brickZ are sent as varints, so a negative brick coordinate such as -1 costs
        /// ten bytes instead of one.
        /// </summary>
        [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name = "brickZ", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int brickZ
        {
            get { return _brickZ; }
            set { _brickZ = value; }
        }
        private UserRoomInteriorProto _userRoomInterior;
        /// <summary>
        /// The whole interior is written as a length-prefixed sub-message under tag 7. Its contents
        /// follow UserRoomInteriorProto's own tags.
        /// </summary>
        [global::ProtoBuf.ProtoMember(7, IsRequired = true, Name = "userRoomInterior", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public UserRoomInteriorProto userRoomInterior
        {
            get { return _userRoomInterior; }
            set { _userRoomInterior = value; }
        }

        /// <summary>
        /// Keeps unrecognized request fields so a round trip does not drop them.
        /// </summary>
        private IExtension extensionObject;
        IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Carries only the outcome.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = "UpdateUserRoomProtoResponse")]
    public class UpdateUserRoomProtoResponse : global::ProtoBuf.IExtensible
    {
        public UpdateUserRoomProtoResponse() {}

        /// <summary>
        /// Until assigned, code is 0, which is neither NONE nor SUCCESS.
        /// </summary>
        private UpdateUserRoomProtoResponse.ResponseCode _code;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = "code", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public UpdateUserRoomProtoResponse.ResponseCode code
        {
            get { return _code; }
            set { _code = value; }
        }

        /// <summary>
        /// A distinct nested type; values compare to other ResponseCode enums only through a cast.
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
