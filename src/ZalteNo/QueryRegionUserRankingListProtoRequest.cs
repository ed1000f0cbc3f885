/*
 * Asks for a region's user ranking list on behalf of a user. The region index is required and rank
 * is optional. rank is left off the wire while it is 0, and a reader that sees no rank field keeps
 * 0, so 0 also stands for 'not supplied'.
 */
using System;
using ProtoBuf;

namespace ZalteNo
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"QueryRegionUserRankingListProtoRequest")]
    public partial class QueryRegionUserRankingListProtoRequest : global::ProtoBuf.IExtensible
    {
        private string _userId;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"userId", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string userId
        {
            get { return _userId; }
            set { _userId = value; }
        }

        private int _regionIndex;
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name = @"regionIndex", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int regionIndex
        {
            get { return _regionIndex; }
            set { _regionIndex = value; }
        }

        /// <summary>
        /// The initializer and DefaultValue both say 0, and they must agree; otherwise a value
        /// omitted on write would come back as the initializer's value on read.
        /// </summary>
        private int _rank = default(int);
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"rank", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int rank
        {
            get { return _rank; }
            set { _rank = value; }
        }

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
}
