/*
 * A request names a user, an item id and a functional type to upgrade. The reply gives a result
 * code and, as optional ints, the user's cube count, the room's luxury and the user's reputation.
 * The reply's enum adds two failure codes beyond NONE and SUCCESS. Each optional count is skipped
 * on the wire when it is 0, so a reply that sets only code reads back 0 for all three counts.
 */
using System;
using ProtoBuf;

namespace ZalteNo
{
    /// <summary>
    /// Upgrades the functional furniture id of the given functional type.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = "UpgradeFunctionalItemProtoRequest")]
    public class UpgradeFunctionalItemProtoRequest : global::ProtoBuf.IExtensible
    {
        public UpgradeFunctionalItemProtoRequest() {}

        private string _userId;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = "userId", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string userId
        {
            get { return _userId; }
            set { _userId = value; }
        }
        private int _id;
        /// <summary>
        /// id and type are separate required int tags, 2 and 3. Swapping them on one side only
        /// would go unnoticed, since both carry the same type.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name = "id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int id
        {
            get { return _id; }
            set { _id = value; }
        }
        private int _type;
        [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name = "type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int type
        {
            get { return _type; }
            set { _type = value; }
        }

        private IExtension extensionObject;
        IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Cubes left, the room's new luxury and the user's reputation.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = "UpgradeFunctionalItemProtoResponse")]
    public class UpgradeFunctionalItemProtoResponse : global::ProtoBuf.IExtensible
    {
        public UpgradeFunctionalItemProtoResponse() {}

        /// <summary>
        /// A new reply holds code 0, which matches none of the four named members.
        /// </summary>
        private UpgradeFunctionalItemProtoResponse.ResponseCode _code;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = "code", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public UpgradeFunctionalItemProtoResponse.ResponseCode code
        {
            get { return _code; }
            set { _code = value; }
        }
        private int _cube = default(int);
        /// <summary>
        /// The initializer and DefaultValue both equal 0, which keeps writing and reading in step:
        /// a cube count of 0 is left out, and a missing tag 2 reads back as 0. Changing only one of
        /// the two would make a missing value read differently from what was written.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = "cube", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int cube
        {
            get { return _cube; }
            set { _cube = value; }
        }
        private int _luxury = default(int);
        /// <summary>
        /// luxury and reputation follow the same rule, so a real value of 0 and an absent value
        /// cannot be told apart.
        /// </summary>
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = "luxury", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int luxury
        {
            get { return _luxury; }
            set { _luxury = value; }
        }
        private int _reputation = default(int);
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name = "reputation", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int reputation
        {
            get { return _reputation; }
            set { _reputation = value; }
        }

        /// <summary>
        /// Each reply class declares its own ResponseCode. This one has four members, while most
        /// others in the namespace stop at SUCCESS.
        /// </summary>
        [global::ProtoBuf.ProtoContract(Name = "ResponseCode")]
        public enum ResponseCode
        {
            [global::ProtoBuf.ProtoEnum(Name = "NONE", Value = 1)]
            NONE = 1,

            [global::ProtoBuf.ProtoEnum(Name = "SUCCESS", Value = 2)]
            SUCCESS = 2,

            /// <summary>
            /// Values 3 and 4 are failure results. The counts in the same reply are independent
            /// tags, so their 0 default says nothing by itself about whether the upgrade happened.
            /// </summary>
            [global::ProtoBuf.ProtoEnum(Name = "NOT_ENOUGH_CUBE", Value = 3)]
            NOT_ENOUGH_CUBE = 3,

            [global::ProtoBuf.ProtoEnum(Name = "NOT_ENOUGH_HOME_LEVEL", Value = 4)]
            NOT_ENOUGH_HOME_LEVEL = 4
        }

        private IExtension extensionObject;
        /// <summary>
        /// Creates the unknown-field store only when protobuf-net asks for it with createIfMissing
        /// set.
        /// </summary>
        IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
