/*
 * Returns the outcome of a part-time job request as a required result code and an optional due
 * time, mapped to protocol buffers through protobuf-net attributes. The nested ResponseCode enum
 * lists success plus six refusal or error reasons, numbered from 1.
 */
#pragma warning disable CS1591, CS0612, CS3021, IDE1006
namespace ZalteNo
{

    [global::ProtoBuf.ProtoContract(Name=@"WorkForRoomPartTimeProtoResponse")]
    [global::System.Serializable]
    public class WorkForRoomPartTimeProtoResponse : global::ProtoBuf.IExtensible
    {
        public WorkForRoomPartTimeProtoResponse() {}
        
        /// <summary>
        /// ResponseCode has no member for 0, so a new response holds code 0, which matches no named
        /// value, until code is set.
        /// </summary>
        private WorkForRoomPartTimeProtoResponse.ResponseCode _code;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"code", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public WorkForRoomPartTimeProtoResponse.ResponseCode code
        {
            get { return _code; }
            set { _code = value; }
        }
        private long _partTimeJobDueTime;
        /// <summary>
        /// Optional with a default of 0, so a value of 0 is not written. A reader sees 0 both when
        /// no due time was sent and when it was 0; any other long, including negatives, goes out as
        /// a varint.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"partTimeJobDueTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(long))]
        public long partTimeJobDueTime
        {
            get { return _partTimeJobDueTime; }
            set { _partTimeJobDueTime = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);

        [global::ProtoBuf.ProtoContract(Name=@"ResponseCode")]
        public enum ResponseCode
        {

            [global::ProtoBuf.ProtoEnum(Name=@"NONE", Value=1)]
            NONE = 1,
            [global::ProtoBuf.ProtoEnum(Name=@"SUCCESS", Value=2)]
            SUCCESS = 2,
            [global::ProtoBuf.ProtoEnum(Name=@"ROOM_LAST_PARTTIME_NOT_FINISH", Value=3)]
            ROOM_LAST_PARTTIME_NOT_FINISH = 3,
            [global::ProtoBuf.ProtoEnum(Name=@"USER_LAST_PARTTIME_NOT_FINISH", Value=4)]
            USER_LAST_PARTTIME_NOT_FINISH = 4,
            [global::ProtoBuf.ProtoEnum(Name=@"UNKNOWN_WORK_INDEX", Value=5)]
            UNKNOWN_WORK_INDEX = 5,
            [global::ProtoBuf.ProtoEnum(Name=@"QUERY_PARTTIME_JUDGE_INFO_ERROR", Value=6)]
            QUERY_PARTTIME_JUDGE_INFO_ERROR = 6,
            [global::ProtoBuf.ProtoEnum(Name=@"USER_STILL_IN_WORKING", Value=7)]
            USER_STILL_IN_WORKING = 7
        }

    }

}

#pragma warning restore CS1591, CS0612, CS3021, IDE1006
