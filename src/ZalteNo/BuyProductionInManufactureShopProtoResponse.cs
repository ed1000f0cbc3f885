/*
 * Reply to the manufacture-shop purchase request: a required ResponseCode, an optional 64-bit
 * money balance and a repeated PropInfoProto list. The ResponseCode members run from NONE (1) to
 * NULL_INGREDIENT_ERROR_SE (10), with names for update errors and for rejections such as a locked
 * or empty slot or too little money.
 */
using ProtoBuf;
using System;
using System.Collections.Generic;
using System.ComponentModel;

namespace ZalteNo
{
	[Serializable, ProtoContract(Name="BuyProductionInManufactureShopProtoResponse")]
	public class BuyProductionInManufactureShopProtoResponse: IExtensible
	{
		/// <summary>
		/// ProtoEnum values equal the implicit C# values: counting from NONE = 1 gives
		/// SHOP_SLOT_IS_EMPTY = 8 and NULL_INGREDIENT_ERROR_SE = 10. Any inserted member has to
		/// keep both numbers in step.
		/// </summary>
		[ProtoContract(Name="ResponseCode")]
		public enum ResponseCode
		{
			[ProtoEnum(Name="NONE", Value=1)]
			NONE = 1,
			[ProtoEnum(Name="SUCCESS", Value=2)]
			SUCCESS,
			[ProtoEnum(Name="UPDATE_SHOP_SLOT_DB_ERROR_SE", Value=3)]
			UPDATE_SHOP_SLOT_DB_ERROR_SE,
			[ProtoEnum(Name="UPDATE_USER_INVENTORY_DB_ERROR_SE", Value=4)]
			UPDATE_USER_INVENTORY_DB_ERROR_SE,
			[ProtoEnum(Name="UPDATE_USER_PROFILE_MONEY_DB_ERROR_SE", Value=5)]
			UPDATE_USER_PROFILE_MONEY_DB_ERROR_SE,
			[ProtoEnum(Name="QUERY_JUDGE_INFO_ERROR_SE", Value=6)]
			QUERY_JUDGE_INFO_ERROR_SE,
			[ProtoEnum(Name="SHOP_SLOT_IS_LOCKED", Value=7)]
			SHOP_SLOT_IS_LOCKED,
			[ProtoEnum(Name="SHOP_SLOT_IS_EMPTY", Value=8)]
			SHOP_SLOT_IS_EMPTY,
			[ProtoEnum(Name="NOT_ENOUGH_USER_MONEY", Value=9)]
			NOT_ENOUGH_USER_MONEY,
			[ProtoEnum(Name="NULL_INGREDIENT_ERROR_SE", Value=10)]
			NULL_INGREDIENT_ERROR_SE
		}

		private BuyProductionInManufactureShopProtoResponse.ResponseCode _code;

		private long _userMoney;

		private readonly List<PropInfoProto> _userProp = new List<PropInfoProto>();

		private IExtension extensionObject;

		[ProtoMember(1, IsRequired=true, Name="code", DataFormat=DataFormat.TwosComplement)]
		public BuyProductionInManufactureShopProtoResponse.ResponseCode code
		{
			get
			{
				return this._code;
			}
			set
			{
				this._code = value;
			}
		}

		/// <summary>
		/// DefaultValue(0L) means a balance of exactly 0 is omitted on write and reads back as 0.
		/// </summary>
		[DefaultValue(0L), ProtoMember(2, IsRequired=false, Name="userMoney", DataFormat=DataFormat.TwosComplement)]
		public long userMoney
		{
			get
			{
				return this._userMoney;
			}
			set
			{
				this._userMoney = value;
			}
		}

		/// <summary>
		/// Getter-only repeated field; decoded entries are appended to the existing list.
		/// </summary>
		[ProtoMember(3, Name="userProp", DataFormat=DataFormat.Default)]
		public List<PropInfoProto> userProp
		{
			get
			{
				return this._userProp;
			}
		}

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
		}
	}
}
