/*
 * Protobuf message contract for protobuf-net that carries placement (region index, block id, brick
 * X/Y, rotate), owner, size and name strings, rank, type, level, a build due time with a
 * constructing flag, a repeated list of BuildingBrickProtoResponse entries, two doubles and a
 * plate id. Each property simply reads or writes its backing field. The ProtoMember tag, not the
 * property name or its order, decides which wire field a value is matched to. Fields that no
 * member declares are kept in the extension object, so they can be written out again when the
 * message is serialized.
 */
using ProtoBuf;
using System;
using System.Collections.Generic;
using System.ComponentModel;

namespace ZalteNo
{
	[Serializable, ProtoContract(Name="BuildingInfoProtoResponse")]
	public class BuildingInfoProtoResponse: IExtensible
	{
		private int _regionIndex;

		private int _blockId;

		private int _brickX;

		private int _brickY;

		private int _rotate;

		/// <summary>
		/// Starts as string.Empty to equal its DefaultValue(""), so an owner that is never set is
		/// left out of the serialized output instead of being written as an empty string.
		/// </summary>
		private string _owner = string.Empty;

		private string _size = string.Empty;

		private int _rank;

		private string _name = string.Empty;

		private int _type;

		private int _level;

		private long _buildDueTime;

		private bool _constructing;

		/// <summary>
		/// Readonly and reached through a getter only, so protobuf-net adds decoded entries to this
		/// existing list. Deserializing into an instance that already holds entries therefore
		/// appends to them rather than replacing them.
		/// </summary>
		private readonly List<BuildingBrickProtoResponse> _component = new List<BuildingBrickProtoResponse>();

		private double _lo;

		private double _la;

		private int _plateId;

		private IExtension extensionObject;

		/// <summary>
		/// Tags 1 to 4 are IsRequired, so they are written on every serialization, even when the
		/// value is 0.
		/// </summary>
		[ProtoMember(1, IsRequired=true, Name="regionIndex", DataFormat=DataFormat.TwosComplement)]
		public int regionIndex
		{
			get
			{
				return this._regionIndex;
			}
			set
			{
				this._regionIndex = value;
			}
		}

		[ProtoMember(2, IsRequired=true, Name="blockId", DataFormat=DataFormat.TwosComplement)]
		public int blockId
		{
			get
			{
				return this._blockId;
			}
			set
			{
				this._blockId = value;
			}
		}

		[ProtoMember(3, IsRequired=true, Name="brickX", DataFormat=DataFormat.TwosComplement)]
		public int brickX
		{
			get
			{
				return this._brickX;
			}
			set
			{
				this._brickX = value;
			}
		}

		[ProtoMember(4, IsRequired=true, Name="brickY", DataFormat=DataFormat.TwosComplement)]
		public int brickY
		{
			get
			{
				return this._brickY;
			}
			set
			{
				this._brickY = value;
			}
		}

		/// <summary>
		/// Optional with DefaultValue(0): a rotate of 0 is not written, and a missing field reads
		/// back as 0, so the two cases look the same to a reader.
		/// </summary>
		[DefaultValue(0), ProtoMember(5, IsRequired=false, Name="rotate", DataFormat=DataFormat.TwosComplement)]
		public int rotate
		{
			get
			{
				return this._rotate;
			}
			set
			{
				this._rotate = value;
			}
		}

		[DefaultValue(""), ProtoMember(6, IsRequired=false, Name="owner", DataFormat=DataFormat.Default)]
		public string owner
		{
			get
			{
				return this._owner;
			}
			set
			{
				this._owner = value;
			}
		}

		[DefaultValue(""), ProtoMember(7, IsRequired=false, Name="size", DataFormat=DataFormat.Default)]
		public string size
		{
			get
			{
				return this._size;
			}
			set
			{
				this._size = value;
			}
		}

		[DefaultValue(0), ProtoMember(8, IsRequired=false, Name="rank", DataFormat=DataFormat.TwosComplement)]
		public int rank
		{
			get
			{
				return this._rank;
			}
			set
			{
				this._rank = value;
			}
		}

		[DefaultValue(""), ProtoMember(9, IsRequired=false, Name="name", DataFormat=DataFormat.Default)]
		public string name
		{
			get
			{
				return this._name;
			}
			set
			{
				this._name = value;
			}
		}

		[DefaultValue(0), ProtoMember(10, IsRequired=false, Name="type", DataFormat=DataFormat.TwosComplement)]
		public int type
		{
			get
			{
				return this._type;
			}
			set
			{
				this._type = value;
			}
		}

		[DefaultValue(0), ProtoMember(11, IsRequired=false, Name="level", DataFormat=DataFormat.TwosComplement)]
		public int level
		{
			get
			{
				return this._level;
			}
			set
			{
				this._level = value;
			}
		}

		/// <summary>
		/// Signed 64-bit varint; under TwosComplement a negative value takes ten bytes on the wire.
		/// </summary>
		[DefaultValue(0L), ProtoMember(12, IsRequired=false, Name="buildDueTime", DataFormat=DataFormat.TwosComplement)]
		public long buildDueTime
		{
			get
			{
				return this._buildDueTime;
			}
			set
			{
				this._buildDueTime = value;
			}
		}

		[DefaultValue(false), ProtoMember(13, IsRequired=false, Name="constructing", DataFormat=DataFormat.Default)]
		public bool constructing
		{
			get
			{
				return this._constructing;
			}
			set
			{
				this._constructing = value;
			}
		}

		/// <summary>
		/// Repeated field at tag 14. An empty list writes nothing, and with no setter, callers fill
		/// it through Add.
		/// </summary>
		[ProtoMember(14, Name="component", DataFormat=DataFormat.Default)]
		public List<BuildingBrickProtoResponse> component
		{
			get
			{
				return this._component;
			}
		}

		/// <summary>
		/// No member of this class uses tag 15. A field 15 that arrives on the wire binds to no
		/// property and is held in the extension object instead.
		/// </summary>
		[DefaultValue(0.0), ProtoMember(16, IsRequired=false, Name="lo", DataFormat=DataFormat.TwosComplement)]
		public double lo
		{
			get
			{
				return this._lo;
			}
			set
			{
				this._lo = value;
			}
		}

		[DefaultValue(0.0), ProtoMember(17, IsRequired=false, Name="la", DataFormat=DataFormat.TwosComplement)]
		public double la
		{
			get
			{
				return this._la;
			}
			set
			{
				this._la = value;
			}
		}

		[DefaultValue(0), ProtoMember(18, IsRequired=false, Name="plateId", DataFormat=DataFormat.TwosComplement)]
		public int plateId
		{
			get
			{
				return this._plateId;
			}
			set
			{
				this._plateId = value;
			}
		}

		/// <summary>
		/// Explicit IExtensible member called by protobuf-net. With createIfMissing true it
		/// allocates the extension store on first use and keeps it in extensionObject, so unknown
		/// fields survive a read and can be written back out.
		/// </summary>
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
		}
	}
}
