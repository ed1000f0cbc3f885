/*
 * A request reports a user's position twice, once as a game position and once as a device
 * position, together with a road name. The matching reply returns only a result code. Every
 * request field is required, so protobuf-net writes all six tags on each send, including
 * coordinates that are exactly zero. lo/la and deviceLo/deviceLa are four separate double tags. If
 * one side swaps or reorders them, values get mixed up with no type error to catch it.
 */
using System;
using ProtoBuf;

namespace ZalteNo
{
    /// <summary>
    /// Reports the user's game and device positions and the road there.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = "UpdateUserLoLaProtoRequest")]
    public class UpdateUserLoLaProtoRequest : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// protobuf-net creates instances through this parameterless constructor when
        /// deserializing. Replacing it with a constructor that takes arguments would stop the
        /// message from being read.
        /// </summary>
        public UpdateUserLoLaProtoRequest() {}

        private string _userId;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = "userId", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string userId
        {
            get { return _userId; }
            set { _userId = value; }
        }
        private double _lo;
        /// <summary>
        /// The lo/la pair is independent of deviceLo/deviceLa. Nothing here keeps the two positions
        /// consistent, so each pair must be filled on its own.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name = "lo", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public double lo
        {
            get { return _lo; }
            set { _lo = value; }
        }
        private double _la;
        [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name = "la", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public double la
        {
            get { return _la; }
            set { _la = value; }
        }
        private double _deviceLo;
        [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name = "deviceLo", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public double deviceLo
        {
            get { return _deviceLo; }
            set { _deviceLo = value; }
        }
        private double _deviceLa;
        [global::ProtoBuf.ProtoMember(5, IsRequired = true, Name = "deviceLa", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public double deviceLa
        {
            get { return _deviceLa; }
            set { _deviceLa = value; }
        }
        private string _roadName;
        /// <summary>
        /// Because roadName is required, an empty road name is still sent, as a zero-length field,
        /// rather than being skipped.
        /// </summary>
        [global::ProtoBuf.ProtoMember(6, IsRequired = true, Name = "roadName", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string roadName
        {
            get { return _roadName; }
            set { _roadName = value; }
        }

        /// <summary>
        /// Stores fields with undeclared tags so they are not lost when the message is read and
        /// written again.
        /// </summary>
        private IExtension extensionObject;
        IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Carries only the outcome.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = "UpdateUserLoLaProtoResponse")]
    public class UpdateUserLoLaProtoResponse : global::ProtoBuf.IExtensible
    {
        public UpdateUserLoLaProtoResponse() {}

        /// <summary>
        /// default(ResponseCode) is 0, which matches no named member here. A reply built without
        /// assigning code carries that 0.
        /// </summary>
        private UpdateUserLoLaProtoResponse.ResponseCode _code;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = "code", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public UpdateUserLoLaProtoResponse.ResponseCode code
        {
            get { return _code; }
            set { _code = value; }
        }

        /// <summary>
        /// This enum is nested in its own class, so it is a separate type from every other
        /// ResponseCode in the namespace, even where names and values match. Comparing values
        /// across them needs a cast.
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
