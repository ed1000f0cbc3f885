/*
 * Holds the server's answer to a workbench query: a required code and an optional nested
 * WorkbenchInfoProto. The nested message is written only when it is set, so a reply without it
 * decodes with workbench null.
 */
using ProtoBuf;

namespace ZalteNo
{
    /// <summary>
    /// Reply to QueryWorkbenchProtoRequest: the state of the workbench.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = "QueryWorkbenchProtoResponse")]
    public class QueryWorkbenchProtoResponse : global::ProtoBuf.IExtensible
    {
        private QueryWorkbenchProtoResponse.ResponseCode _code;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = "code", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public QueryWorkbenchProtoResponse.ResponseCode code
        {
            get { return _code; }
            set { _code = value; }
        }
        /// <summary>
        /// Null by default; expect null here whenever the server sent no workbench, whatever the
        /// code says.
        /// </summary>
        private WorkbenchInfoProto _workbench = null;
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = "workbench", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public WorkbenchInfoProto workbench
        {
            get { return _workbench; }
            set { _workbench = value; }
        }

        /// <summary>
        /// Values start at 1, so the 0 that a new instance holds in _code is not a member.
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
