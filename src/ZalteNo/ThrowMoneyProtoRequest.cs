/*
 * Defines the wire messages for a money-throwing exchange. The request names the thrower, the
 * skill, the money, the region and three target lists; the response returns a code, the outcome
 * for each target, an optional prop, the thrower's totals and their props. All of these types,
 * including the nested target types, are protobuf-net contracts, so the field numbers, not the
 * property names, decide the wire layout. User hits and world boss hits share one nested type in
 * each direction: before the throw it carries an id and an amount, and after the throw it adds the
 * amount taken and miss and critical flags. Enemies use EnemyInfoProto in both messages.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;

namespace ZalteNo
{
    /// <summary>
    /// One money-throwing skill and the users, world bosses and enemies it hit.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = "ThrowMoneyProtoRequest")]
    public class ThrowMoneyProtoRequest : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// protobuf-net uses this public parameterless constructor to create the instance before it
        /// fills the fields from the stream.
        /// </summary>
        public ThrowMoneyProtoRequest() {}

        private string _userId;
        /// <summary>
        /// IsRequired makes protobuf-net write this field even when it holds its default value.
        /// When reading, protobuf-net rejects a message that lacks the field. Fields 2 to 4 follow
        /// the same rule.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = "userId", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string userId
        {
            get { return _userId; }
            set { _userId = value; }
        }
        private int _skillIdx;
        /// <summary>
        /// TwosComplement encodes the int as a plain varint. A small non-negative index takes one
        /// byte, but a negative value takes ten bytes because it is sign-extended to 64 bits.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name = "skillIdx", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int skillIdx
        {
            get { return _skillIdx; }
            set { _skillIdx = value; }
        }
        private long _money;
        [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name = "money", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public long money
        {
            get { return _money; }
            set { _money = value; }
        }
        private int _regionIndex;
        [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name = "regionIndex", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int regionIndex
        {
            get { return _regionIndex; }
            set { _regionIndex = value; }
        }
        /// <summary>
        /// The list is created once and has no setter. protobuf-net adds decoded items to this same
        /// list, so deserializing into an instance that already holds items appends to them instead
        /// of replacing them. An empty list writes nothing. Each element is written as its own
        /// length-prefixed field-5 entry, in list order.
        /// </summary>
        private readonly List<ThrownTargetInfoBeforeThrowProto> _targetUserIds = new List<ThrownTargetInfoBeforeThrowProto>();
        [global::ProtoBuf.ProtoMember(5, Name = "targetUserIds", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public List<ThrownTargetInfoBeforeThrowProto> targetUserIds
        {
            get { return _targetUserIds; }
        }
        /// <summary>
        /// Uses the same nested type as targetUserIds. Only the field number, 6, tells a reader
        /// that an entry is a world boss and not a user.
        /// </summary>
        private readonly List<ThrownTargetInfoBeforeThrowProto> _targetWorldBoss = new List<ThrownTargetInfoBeforeThrowProto>();
        [global::ProtoBuf.ProtoMember(6, Name = "targetWorldBoss", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public List<ThrownTargetInfoBeforeThrowProto> targetWorldBoss
        {
            get { return _targetWorldBoss; }
        }
        /// <summary>
        /// Enemies use a different type under field 7. The response carries the same type, so enemy
        /// entries have one shape in both directions.
        /// </summary>
        private readonly List<EnemyInfoProto> _targetEnemy = new List<EnemyInfoProto>();
        [global::ProtoBuf.ProtoMember(7, Name = "targetEnemy", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public List<EnemyInfoProto> targetEnemy
        {
            get { return _targetEnemy; }
        }

        /// <summary>
        /// A user or world boss hit, with the money the hit would take.
        /// </summary>
        [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = "ThrownTargetInfoBeforeThrowProto")]
        public class ThrownTargetInfoBeforeThrowProto : global::ProtoBuf.IExtensible
        {
            public ThrownTargetInfoBeforeThrowProto() {}

            /// <summary>
            /// Both members of the nested type are required, so every target entry must carry an id
            /// and an amount.
            /// </summary>
            private string _targetId;
            [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = "targetId", DataFormat = global::ProtoBuf.DataFormat.Default)]
            public string targetId
            {
                get { return _targetId; }
                set { _targetId = value; }
            }
            private long _money;
            [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name = "money", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            public long money
            {
                get { return _money; }
                set { _money = value; }
            }

            /// <summary>
            /// Holds any fields from the stream that no member maps to. protobuf-net stores them
            /// here and writes them back when the object is serialized again, so unknown fields
            /// survive a round trip.
            /// </summary>
            private IExtension extensionObject;
            /// <summary>
            /// This is an explicit implementation, so it can be called only through IExtensible.
            /// The extension store is created lazily, and only when createIfMissing is true;
            /// otherwise the call can return null.
            /// </summary>
            IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
        }

        private IExtension extensionObject;
        IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// What each hit really did, an optional prop found, and the thrower's state afterwards.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = "ThrowMoneyProtoResponse")]
    public class ThrowMoneyProtoResponse : global::ProtoBuf.IExtensible
    {
        public ThrowMoneyProtoResponse() {}

        /// <summary>
        /// code is required, yet a new instance holds 0, which names no ResponseCode member. Set
        /// code before writing the response.
        /// </summary>
        private ThrowMoneyProtoResponse.ResponseCode _code;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = "code", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public ThrowMoneyProtoResponse.ResponseCode code
        {
            get { return _code; }
            set { _code = value; }
        }
        /// <summary>
        /// Users are field 2 and world bosses are field 3 here, while the request uses 5 and 6. The
        /// two messages therefore cannot share field-number assumptions.
        /// </summary>
        private readonly List<ThrownTargetInfoAfterThrowProto> _targetUserIds = new List<ThrownTargetInfoAfterThrowProto>();
        [global::ProtoBuf.ProtoMember(2, Name = "targetUserIds", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public List<ThrownTargetInfoAfterThrowProto> targetUserIds
        {
            get { return _targetUserIds; }
        }
        private readonly List<ThrownTargetInfoAfterThrowProto> _targetWorldBoss = new List<ThrownTargetInfoAfterThrowProto>();
        [global::ProtoBuf.ProtoMember(3, Name = "targetWorldBoss", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public List<ThrownTargetInfoAfterThrowProto> targetWorldBoss
        {
            get { return _targetWorldBoss; }
        }
        private readonly List<EnemyInfoProto> _targetEnemy = new List<EnemyInfoProto>();
        [global::ProtoBuf.ProtoMember(4, Name = "targetEnemy", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public List<EnemyInfoProto> targetEnemy
        {
            get { return _targetEnemy; }
        }
        /// <summary>
        /// Optional and null by default. protobuf-net writes nothing for a null member, so a reader
        /// sees null when the response carries no prop.
        /// </summary>
        private PropInfoProto _propReward = null;
        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name = "propReward", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public PropInfoProto propReward
        {
            get { return _propReward; }
            set { _propReward = value; }
        }
        /// <summary>
        /// Like fields 7 to 11, this field is optional with a DefaultValue of 0. protobuf-net skips
        /// any value equal to that default, so a zero total and an unset total read back the same.
        /// Check code before trusting these numbers.
        /// </summary>
        private long _money = default(long);
        [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name = "money", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(long))]
        public long money
        {
            get { return _money; }
            set { _money = value; }
        }
        private int _cube = default(int);
        [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name = "cube", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int cube
        {
            get { return _cube; }
            set { _cube = value; }
        }
        private int _diamond = default(int);
        [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name = "diamond", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int diamond
        {
            get { return _diamond; }
            set { _diamond = value; }
        }
        private int _level = default(int);
        [global::ProtoBuf.ProtoMember(9, IsRequired = false, Name = "level", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int level
        {
            get { return _level; }
            set { _level = value; }
        }
        private int _exp = default(int);
        [global::ProtoBuf.ProtoMember(10, IsRequired = false, Name = "exp", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int exp
        {
            get { return _exp; }
            set { _exp = value; }
        }
        /// <summary>
        /// An int in TwosComplement form, so a negative delta can be encoded, but it takes ten
        /// bytes on the wire.
        /// </summary>
        private int _deltaExp = default(int);
        [global::ProtoBuf.ProtoMember(11, IsRequired = false, Name = "deltaExp", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int deltaExp
        {
            get { return _deltaExp; }
            set { _deltaExp = value; }
        }
        /// <summary>
        /// Unlike propReward, which is a single optional item, this is a repeated read-only list
        /// that deserialization appends to.
        /// </summary>
        private readonly List<PropInfoProto> _userProp = new List<PropInfoProto>();
        [global::ProtoBuf.ProtoMember(12, Name = "userProp", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public List<PropInfoProto> userProp
        {
            get { return _userProp; }
        }

        /// <summary>
        /// The money a hit took from a user or world boss, and whether it missed or was critical.
        /// </summary>
        [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = "ThrownTargetInfoAfterThrowProto")]
        public class ThrownTargetInfoAfterThrowProto : global::ProtoBuf.IExtensible
        {
            public ThrownTargetInfoAfterThrowProto() {}

            /// <summary>
            /// Starts as string.Empty to match DefaultValue(""). An entry that never sets an id
            /// writes no field 1 and reads back as an empty string, not null.
            /// </summary>
            private string _targetId = string.Empty;
            [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = "targetId", DataFormat = global::ProtoBuf.DataFormat.Default)]
            [global::System.ComponentModel.DefaultValue("")]
            public string targetId
            {
                get { return _targetId; }
                set { _targetId = value; }
            }
            /// <summary>
            /// Optional with a default of 0, so a hit that takes nothing omits the field and reads
            /// back as 0. Example: an entry with an id, miss true and diffMoney 0 encodes only
            /// fields 1 and 3.
            /// </summary>
            private long _diffMoney = default(long);
            [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = "diffMoney", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            [global::System.ComponentModel.DefaultValue(default(long))]
            public long diffMoney
            {
                get { return _diffMoney; }
                set { _diffMoney = value; }
            }
            /// <summary>
            /// false is the default for miss and critical, so only a flag set to true reaches the
            /// wire.
            /// </summary>
            private bool _miss = default(bool);
            [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = "miss", DataFormat = global::ProtoBuf.DataFormat.Default)]
            [global::System.ComponentModel.DefaultValue(default(bool))]
            public bool miss
            {
                get { return _miss; }
                set { _miss = value; }
            }
            private bool _critical = default(bool);
            [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name = "critical", DataFormat = global::ProtoBuf.DataFormat.Default)]
            [global::System.ComponentModel.DefaultValue(default(bool))]
            public bool critical
            {
                get { return _critical; }
                set { _critical = value; }
            }

            private IExtension extensionObject;
            IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
        }

        /// <summary>
        /// The values start at 1, so 0 names no member.
        /// </summary>
        [global::ProtoBuf.ProtoContract(Name = "ResponseCode")]
        public enum ResponseCode
        {
            [global::ProtoBuf.ProtoEnum(Name = "NONE", Value = 1)]
            NONE = 1,

            [global::ProtoBuf.ProtoEnum(Name = "SUCCESS", Value = 2)]
            SUCCESS = 2,

            /// <summary>
            /// NOT_ENOUGH_MONEY is the only failure code defined for this exchange.
            /// </summary>
            [global::ProtoBuf.ProtoEnum(Name = "NOT_ENOUGH_MONEY", Value = 3)]
            NOT_ENOUGH_MONEY = 3
        }

        private IExtension extensionObject;
        IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
