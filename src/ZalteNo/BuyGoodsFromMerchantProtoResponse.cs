/*
 * Reply to the merchant purchase request: a required ResponseCode, then an optional 64-bit money
 * balance and diamond count that are omitted when zero, and a repeated PropInfoProto list. The
 * enum defines only NONE and SUCCESS, so code can express no other outcome.
 */
using ProtoBuf;
using System;
using System.Collections.Generic;
using System.ComponentModel;

namespace ZalteNo
{
	[Serializable, ProtoContract(Name="BuyGoodsFromMerchantProtoResponse")]
	public class BuyGoodsFromMerchantProtoResponse: IExtensible
	{
		/// <summary>
		/// NONE is 1 and SUCCESS is 2. The field's initial 0 equals neither, so code names no
		/// member until it is set.
		/// </summary>
		[ProtoContract(Name="ResponseCode")]
		public enum ResponseCode
		{
			[ProtoEnum(Name="NONE", Value=1)]
			NONE = 1,
			[ProtoEnum(Name="SUCCESS", Value=2)]
			SUCCESS
		}

		private BuyGoodsFromMerchantProtoResponse.ResponseCode _code;

		private long _userMoney;

		private int _userDiamond;

		private readonly List<PropInfoProto> _userProp = new List<PropInfoProto>();

		private IExtension extensionObject;

		[ProtoMember(1, IsRequired=true, Name="code", DataFormat=DataFormat.TwosComplement)]
		public BuyGoodsFromMerchantProtoResponse.ResponseCode code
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

		[DefaultValue(0), ProtoMember(3, IsRequired=false, Name="userDiamond", DataFormat=DataFormat.TwosComplement)]
		public int userDiamond
		{
			get
			{
				return this._userDiamond;
			}
			set
			{
				this._userDiamond = value;
			}
		}

		/// <summary>
		/// Filled by appending, since there is no setter to swap in a new list.
		/// </summary>
		[ProtoMember(4, Name="userProp", DataFormat=DataFormat.Default)]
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
