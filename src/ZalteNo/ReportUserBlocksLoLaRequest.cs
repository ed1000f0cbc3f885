/*
 * Defines the protobuf-net pair for reporting the viewed map area. The request gives the user, a
 * region index and two opposite corners as four doubles, and the response returns only a status
 * code. The four corner values are independent fields, so nothing in the contract makes the
 * leftBottom values lie below or to the left of the rightTop ones. Any ordering check falls to the
 * code that builds or reads the message.
 */
using System;
using ProtoBuf;

namespace ZalteNo
{
    /// <summary>
    /// Reports the corners of the map area the user is looking at.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = "ReportUserBlocksLoLaRequest")]
    public class ReportUserBlocksLoLaRequest : global::ProtoBuf.IExtensible
    {
        public ReportUserBlocksLoLaRequest() {}

        private string _userId;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = "userId", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string userId
        {
            get { return _userId; }
            set { _userId = value; }
        }
        private int _regionIndex;
        /// <summary>
        /// regionIndex is required and written as a varint, so region 0 is still sent rather than
        /// omitted, and a negative index would take ten bytes.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name = "regionIndex", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int regionIndex
        {
            get { return _regionIndex; }
            set { _regionIndex = value; }
        }
        private double _leftBottomLo;
        /// <summary>
        /// Tags 3 to 6 fix the corner order on the wire: 3 and 4 are the left-bottom Lo and la
        /// values, and 5 and 6 are the right-top ones. Swapping tags would silently swap corners
        /// for any peer built from the same schema.
        /// </summary>
        [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name = "leftBottomLo", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public double leftBottomLo
        {
            get { return _leftBottomLo; }
            set { _leftBottomLo = value; }
        }
        private double _leftBottomla;
        /// <summary>
        /// The lowercase la in this name and in rightTopla is the spelling the Name attribute
        /// records. protobuf-net matches members by tag number, so a rename that keeps tag 4 leaves
        /// the wire format unchanged.
        /// </summary>
        [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name = "leftBottomla", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public double leftBottomla
        {
            get { return _leftBottomla; }
            set { _leftBottomla = value; }
        }
        private double _rightTopLo;
        [global::ProtoBuf.ProtoMember(5, IsRequired = true, Name = "rightTopLo", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public double rightTopLo
        {
            get { return _rightTopLo; }
            set { _rightTopLo = value; }
        }
        private double _rightTopla;
        [global::ProtoBuf.ProtoMember(6, IsRequired = true, Name = "rightTopla", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public double rightTopla
        {
            get { return _rightTopla; }
            set { _rightTopla = value; }
        }

        private IExtension extensionObject;
        IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Carries only the outcome.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = "ReportUserBlocksLoLaResponse")]
    public class ReportUserBlocksLoLaResponse : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// The constructor leaves code at 0, which names no ResponseCode member until NONE or
        /// SUCCESS is assigned.
        /// </summary>
        public ReportUserBlocksLoLaResponse() {}

        private ReportUserBlocksLoLaResponse.ResponseCode _code;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = "code", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public ReportUserBlocksLoLaResponse.ResponseCode code
        {
            get { return _code; }
            set { _code = value; }
        }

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
