/*
 * A request saves the step a user has reached in the guide as a single int, and the reply returns
 * only a result code. The guide step and the guide flags are saved by separate requests in this
 * namespace. Nothing in these messages keeps the two in agreement.
 */
using System;
using ProtoBuf;

namespace ZalteNo
{
    /// <summary>
    /// Saves the user's guide step.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = "UploadUserGuideStepProtoRequest")]
    public class UploadUserGuideStepProtoRequest : global::ProtoBuf.IExtensible
    {
        public UploadUserGuideStepProtoRequest() {}

        private string _userId;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = "userId", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string userId
        {
            get { return _userId; }
            set { _userId = value; }
        }
        private int _guideStep;
        /// <summary>
        /// Required and sent as a varint: steps 0 to 127 take one byte, and step 0 is still
        /// written.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name = "guideStep", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int guideStep
        {
            get { return _guideStep; }
            set { _guideStep = value; }
        }

        /// <summary>
        /// The extension store is created only when protobuf-net passes createIfMissing as true.
        /// </summary>
        private IExtension extensionObject;
        IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Carries only the outcome.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = "UploadUserGuideStepProtoResponse")]
    public class UploadUserGuideStepProtoResponse : global::ProtoBuf.IExtensible
    {
        public UploadUserGuideStepProtoResponse() {}

        private UploadUserGuideStepProtoResponse.ResponseCode _code;
        /// <summary>
        /// default(ResponseCode) is 0, which is neither NONE nor SUCCESS.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = "code", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public UploadUserGuideStepProtoResponse.ResponseCode code
        {
            get { return _code; }
            set { _code = value; }
        }

        /// <summary>
        /// Wire values equal the C# values, 1 and 2.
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
