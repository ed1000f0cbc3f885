/*
 * Request message that points at one slot of a shop. It carries the acting user, a room owner id,
 * a building type, a region index and block id, a brick position given as X and Z, and a slot id.
 * All eight members are required and written on every serialization, even when their value is 0.
 */
using ProtoBuf;
using System;

namespace ZalteNo
{
	[Serializable, ProtoContract(Name="BuyProductionInManufactureShopProtoRequest")]
	public class BuyProductionInManufactureShopProtoRequest: IExtensible
	{
		private string _userId;

		/// <summary>
		/// A second user id, separate from userId, so the acting user and the room owner are sent
		/// as two distinct values.
		/// </summary>
		private string _roomOwnerId;

		private int _buildingType;

		private int _regionIndex;

		private int _blockId;

		/// <summary>
		/// Brick position here uses X and Z under tags 6 and 7, whereas BuildingInfoProtoResponse
		/// sends brickX and brickY under tags 3 and 4.
		/// </summary>
		private int _brickX;

		private int _brickZ;

		private int _slotId;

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

		[ProtoMember(2, IsRequired=true, Name="roomOwnerId", DataFormat=DataFormat.Default)]
		public string roomOwnerId
		{
			get
			{
				return this._roomOwnerId;
			}
			set
			{
				this._roomOwnerId = value;
			}
		}

		[ProtoMember(3, IsRequired=true, Name="buildingType", DataFormat=DataFormat.TwosComplement)]
		public int buildingType
		{
			get
			{
				return this._buildingType;
			}
			set
			{
				this._buildingType = value;
			}
		}

		[ProtoMember(4, IsRequired=true, Name="regionIndex", DataFormat=DataFormat.TwosComplement)]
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

		[ProtoMember(5, IsRequired=true, Name="blockId", DataFormat=DataFormat.TwosComplement)]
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

		[ProtoMember(6, IsRequired=true, Name="brickX", DataFormat=DataFormat.TwosComplement)]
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

		[ProtoMember(7, IsRequired=true, Name="brickZ", DataFormat=DataFormat.TwosComplement)]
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

		[ProtoMember(8, IsRequired=true, Name="slotId", DataFormat=DataFormat.TwosComplement)]
		public int slotId
		{
			get
			{
				return this._slotId;
			}
			set
			{
				this._slotId = value;
			}
		}

		/// <summary>
		/// Same lazy extension store as the other messages; unknown tags are kept there on read.
		/// </summary>
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
		}
	}
}
