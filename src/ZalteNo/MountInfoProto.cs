/*
 * Pairs a mount number with a color number as a protobuf-net message of two optional ints, each
 * written as a varint only when it is not 0.
 */
using ProtoBuf;

namespace ZalteNo
{
    /// <summary>
    /// A mount and its color.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = "MountInfoProto")]
    public class MountInfoProto : global::ProtoBuf.IExtensible
    {
        private int _mount = default(int);
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = "mount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int mount
        {
            get { return _mount; }
            set { _mount = value; }
        }
        /// <summary>
        /// Independent of mount: a color of 0 is left off the wire and reads back as 0, so a reader
        /// cannot tell color 0 from a color that was never set.
        /// </summary>
        private int _mountColor = default(int);
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = "mountColor", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int mountColor
        {
            get { return _mountColor; }
            set { _mountColor = value; }
        }

        private IExtension extensionObject;
        IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
