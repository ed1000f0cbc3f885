/*
 * A request starts a workbench upgrade for one user and building type, with an optional region,
 * block and brick position and a required workbench model id. The reply returns a result code, the
 * upgrade's due time and total time, and the user's money and cube balances. Request tags 1 to 6
 * use the same numbers and types as the room-update request in this namespace. The two are still
 * separate contracts, so a change to one does not carry over to the other. Every reply field after
 * code is optional and is skipped when it is 0.
 */
using System;
using ProtoBuf;

namespace ZalteNo
{
    /// <summary>
    /// Starts upgrading a workbench; the position is left out when the building has none.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = "UpgradeWorkbenchProtoRequest")]
    public class UpgradeWorkbenchProtoRequest : global::ProtoBuf.IExtensible
    {
        public UpgradeWorkbenchProtoRequest() {}

        private string _userId;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = "userId", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string userId
        {
            get { return _userId; }
            set { _userId = value; }
        }
        /// <summary>
        /// Required, so a building type of 0 is still written.
        /// </summary>
        private int _buildingType;
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name = "buildingType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int buildingType
        {
            get { return _buildingType; }
            set { _buildingType = value; }
        }
        private int _regionIndex = default(int);
        /// <summary>
        /// Left out on the wire when 0, like blockId, brickX and brickZ. A building at region 0,
        /// block 0, brick (0, 0) is sent with no position tags at all.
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
        /// A negative brick coordinate is a ten-byte varint; 0 costs nothing because it is not
        /// written.
        /// </summary>
        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name = "brickX", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int brickX
        {
            get { return _brickX; }
            set { _brickX = value; }
        }
        private int _brickZ = default(int);
        [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name = "brickZ", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int brickZ
        {
            get { return _brickZ; }
            set { _brickZ = value; }
        }
        private int _workbenchModelId;
        /// <summary>
        /// Unlike the position fields, workbenchModelId is required and so is written even when it
        /// is 0.
        /// </summary>
        [global::ProtoBuf.ProtoMember(7, IsRequired = true, Name = "workbenchModelId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int workbenchModelId
        {
            get { return _workbenchModelId; }
            set { _workbenchModelId = value; }
        }

        /// <summary>
        /// Preserves fields this request does not declare across a read-and-write round trip.
        /// </summary>
        private IExtension extensionObject;
        IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// When the upgrade ends, how long it takes, and the balances after paying.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = "UpgradeWorkbenchProtoResponse")]
    public class UpgradeWorkbenchProtoResponse : global::ProtoBuf.IExtensible
    {
        public UpgradeWorkbenchProtoResponse() {}

        private UpgradeWorkbenchProtoResponse.ResponseCode _code;
        /// <summary>
        /// default(ResponseCode) is 0, which matches no member here, so code must be assigned
        /// before the reply means anything.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = "code", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public UpgradeWorkbenchProtoResponse.ResponseCode code
        {
            get { return _code; }
            set { _code = value; }
        }
        private long _upgradeDueTime = default(long);
        /// <summary>
        /// upgradeDueTime is a long and upgradeTotalTime an int, both plain varints. A due time of
        /// 0 is not sent and reads back as 0, the same as a reply that never set it.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = "upgradeDueTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(long))]
        public long upgradeDueTime
        {
            get { return _upgradeDueTime; }
            set { _upgradeDueTime = value; }
        }
        private int _upgradeTotalTime = default(int);
        /// <summary>
        /// As a varint, a total time up to 127 takes one byte, and 128 to 16383 takes two.
        /// </summary>
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = "upgradeTotalTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int upgradeTotalTime
        {
            get { return _upgradeTotalTime; }
            set { _upgradeTotalTime = value; }
        }
        private long _userMoney = default(long);
        /// <summary>
        /// A balance of 0 is skipped on the wire and restored to 0 by the initializer on read, so 0
        /// and absent look the same.
        /// </summary>
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name = "userMoney", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(long))]
        public long userMoney
        {
            get { return _userMoney; }
            set { _userMoney = value; }
        }
        private int _userCube = default(int);
        /// <summary>
        /// userCube is an int while userMoney is a long, so the two balances do not share a range.
        /// </summary>
        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name = "userCube", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int userCube
        {
            get { return _userCube; }
            set { _userCube = value; }
        }

        /// <summary>
        /// Unlike the functional-item reply, this enum has no failure reasons. Any value other than
        /// 1 or 2 matches no member.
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
