/*
 * Request message that carries a user id, an integer x/y/z position with an r value, a model id, a
 * classify value, and a region, block and brick X/Z placement. All eleven members are required, so
 * every one is written even at 0. Each integer is a varint under TwosComplement, so a negative
 * value costs ten bytes on the wire.
 */
using ProtoBuf;
using System;

namespace ZalteNo
{
	[Serializable, ProtoContract(Name="BuyUserHomeExteriorProtoRequest")]
	public class BuyUserHomeExteriorProtoRequest: IExtensible
	{
		private string _userId;

		/// <summary>
		/// Plain ints, so tags 2 to 4 hold whole numbers only. Values are kept exactly as set, with
		/// no range check in this class.
		/// </summary>
		private int _x;

		private int _y;

		private int _z;

		/// <summary>
		/// Passed through unchanged as tag 5; this class attaches no unit or range to it.
		/// </summary>
		private int _r;

		private int _modelId;

		private int _classify;

		/// <summary>
		/// An int under tag 8, followed by blockId, brickX and brickZ at tags 9 to 11.
		/// BuyProductionInManufactureShopProtoRequest carries the same three fields at tags 5 to 7,
		/// after its regionIndex.
		/// </summary>
		private int _regionName;

		private int _blockId;

		private int _brickX;

		private int _brickZ;

		private IExtension extensionObject;

		[ProtoMember(1, IsRequired=true, Name="userId", DataFormat=DataFormat.Default)]
		public string userId
		{
			get
			{
				return this._userId;
			}
			set
			{
				this._userId = value;
			}
		}

		[ProtoMember(2, IsRequired=true, Name="x", DataFormat=DataFormat.TwosComplement)]
		public int x
		{
			get
			{
				return this._x;
			}
			set
			{
				this._x = value;
			}
		}

		[ProtoMember(3, IsRequired=true, Name="y", DataFormat=DataFormat.TwosComplement)]
		public int y
		{
			get
			{
				return this._y;
			}
			set
			{
				this._y = value;
			}
		}

		[ProtoMember(4, IsRequired=true, Name="z", DataFormat=DataFormat.TwosComplement)]
		public int z
		{
			get
			{
				return this._z;
			}
			set
			{
				this._z = value;
			}
		}

		[ProtoMember(5, IsRequired=true, Name="r", DataFormat=DataFormat.TwosComplement)]
		public int r
		{
			get
			{
				return this._r;
			}
			set
			{
				this._r = value;
			}
		}

		[ProtoMember(6, IsRequired=true, Name="modelId", DataFormat=DataFormat.TwosComplement)]
		public int modelId
		{
			get
			{
				return this._modelId;
			}
			set
			{
				this._modelId = value;
			}
		}

		[ProtoMember(7, IsRequired=true, Name="classify", DataFormat=DataFormat.TwosComplement)]
		public int classify
		{
			get
			{
				return this._classify;
			}
			set
			{
				this._classify = value;
			}
		}

		[ProtoMember(8, IsRequired=true, Name="regionName", DataFormat=DataFormat.TwosComplement)]
		public int regionName
		{
			get
			{
				return this._regionName;
			}
			set
			{
				this._regionName = value;
			}
		}

		[ProtoMember(9, IsRequired=true, Name="blockId", DataFormat=DataFormat.TwosComplement)]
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

		[ProtoMember(10, IsRequired=true, Name="brickX", DataFormat=DataFormat.TwosComplement)]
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

		[ProtoMember(11, IsRequired=true, Name="brickZ", DataFormat=DataFormat.TwosComplement)]
		public int brickZ
		{
			get
			{
				return this._brickZ;
			}
			set
			{
				this._brickZ = value;
			}
		}

		/// <summary>
		/// Lazily creates the extension store that keeps undeclared fields for reserialization.
		/// </summary>
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
		}
	}
}
