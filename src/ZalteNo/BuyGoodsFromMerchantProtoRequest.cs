/*
 * Request message that names a user, a slot number and a MerchantType. All three are required, so
 * each is written even when its value is 0.
 */
using ProtoBuf;
using System;

namespace ZalteNo
{
	[Serializable, ProtoContract(Name="BuyGoodsFromMerchantProtoRequest")]
	public class BuyGoodsFromMerchantProtoRequest: IExtensible
	{
		private string _userId;

		private int _slot;

		/// <summary>
		/// Encoded under tag 3 as a varint through TwosComplement, like the integer slot under tag
		/// 2.
		/// </summary>
		private MerchantType _merchantType;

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

		[ProtoMember(2, IsRequired=true, Name="slot", DataFormat=DataFormat.TwosComplement)]
		public int slot
		{
			get
			{
				return this._slot;
			}
			set
			{
				this._slot = value;
			}
		}

		[ProtoMember(3, IsRequired=true, Name="merchantType", DataFormat=DataFormat.TwosComplement)]
		public MerchantType merchantType
		{
			get
			{
				return this._merchantType;
			}
			set
			{
				this._merchantType = value;
			}
		}

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
		}
	}
}
