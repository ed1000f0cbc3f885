/*
 * Asks for the list of other users in one block, given a user id and four double bounds named
 * startlo, endlo, startla and endla at fields 2 to 5. Every member is required, so each bound is
 * written even at 0.0. The pairs travel exactly as set; nothing here orders a start bound against
 * its end bound.
 */
using System;
using ProtoBuf;

namespace ZalteNo
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"QueryOtherUserListInOneBlockRequest")]
    public partial class QueryOtherUserListInOneBlockRequest : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// The binary encoding identifies this member by tag 1, not by the userid spelling, which
        /// differs from the userId used by other requests.
        /// </summary>
        private string _userid;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"userid", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string userid
        {
            get { return _userid; }
            set { _userid = value; }
        }

        /// <summary>
        /// The four doubles occupy tags 2 to 5; changing a tag number makes already-encoded
        /// messages decode into the wrong member or not at all.
        /// </summary>
        private double _startlo;
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name = @"startlo", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public double startlo
        {
            get { return _startlo; }
            set { _startlo = value; }
        }

        private double _endlo;
        [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name = @"endlo", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public double endlo
        {
            get { return _endlo; }
            set { _endlo = value; }
        }

        private double _startla;
        [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name = @"startla", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public double startla
        {
            get { return _startla; }
            set { _startla = value; }
        }

        private double _endla;
        [global::ProtoBuf.ProtoMember(5, IsRequired = true, Name = @"endla", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public double endla
        {
            get { return _endla; }
            set { _endla = value; }
        }

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
}
