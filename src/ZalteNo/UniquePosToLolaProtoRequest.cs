/*
 * Defines the request and response for turning a brick position into longitude and latitude. The
 * request locates the brick by region index, block id, and the brick's x and z, all required ints.
 * The response returns a code plus the two coordinates as doubles. Both are protobuf-net contracts
 * whose field numbers fix the wire layout, and both keep unknown fields through IExtensible.
 */
using System;
using ProtoBuf;

namespace ZalteNo
{
    /// <summary>
    /// Asks for the longitude and latitude of a brick.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = "UniquePosToLolaProtoRequest")]
    public class UniquePosToLolaProtoRequest : global::ProtoBuf.IExtensible
    {
        public UniquePosToLolaProtoRequest() {}

        private string _userId;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = "userId", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string userId
        {
            get { return _userId; }
            set { _userId = value; }
        }
        private int _regionIndex;
        /// <summary>
        /// All four position fields are required ints in TwosComplement form. Each one is written
        /// even when it is 0, and a negative value takes ten bytes.
        /// </summary>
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

        private IExtension extensionObject;
        IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// The brick's longitude and latitude.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = "UniquePosToLolaProtoResponse")]
    public class UniquePosToLolaProtoResponse : global::ProtoBuf.IExtensible
    {
        public UniquePosToLolaProtoResponse() {}

        /// <summary>
        /// A new instance holds 0, which names no ResponseCode member, so set code before writing.
        /// </summary>
        private UniquePosToLolaProtoResponse.ResponseCode _code;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = "code", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public UniquePosToLolaProtoResponse.ResponseCode code
        {
            get { return _code; }
            set { _code = value; }
        }
        /// <summary>
        /// Optional with a DefaultValue of 0. A longitude of exactly 0 is not written and reads
        /// back as 0, the same as a missing value, so only code tells a real result apart.
        /// </summary>
        private double _lo = default(double);
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = "lo", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(double))]
        public double lo
        {
            get { return _lo; }
            set { _lo = value; }
        }
        /// <summary>
        /// Follows the same rule as lo: a latitude of 0 is omitted on the wire.
        /// </summary>
        private double _la = default(double);
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = "la", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(double))]
        public double la
        {
            get { return _la; }
            set { _la = value; }
        }

        /// <summary>
        /// The values start at 1, and there is no failure member beyond NONE.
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
