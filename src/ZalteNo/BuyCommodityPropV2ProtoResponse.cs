/*
 * Reply to the commodity purchase request. It holds a required ResponseCode for the outcome, then
 * optional balances (money as a 64-bit value, cube, diamond, heart), a next price and two repeated
 * PropInfoProto lists. Only code is required. The other scalars are left off the wire when they
 * equal their default of zero, so a reader sees 0 both for a real zero and for an omitted value.
 */
using ProtoBuf;
using System;
using System.Collections.Generic;
using System.ComponentModel;

namespace ZalteNo
{
	[Serializable, ProtoContract(Name="BuyCommodityPropV2ProtoResponse")]
	public class BuyCommodityPropV2ProtoResponse: IExtensible
	{
		/// <summary>
		/// Each ProtoEnum Value pins the wire number, while the C# numbers follow implicitly from
		/// NONE = 1: SUCCESS is 2 and NOT_ENOUGH_HEART is 9. Inserting or reordering members would
		/// shift the C# numbers so they no longer equal the Value beside them.
		/// </summary>
		[ProtoContract(Name="ResponseCode")]
		public enum ResponseCode
		{
			[ProtoEnum(Name="NONE", Value=1)]
			NONE = 1,
			[ProtoEnum(Name="SUCCESS", Value=2)]
			SUCCESS,
			[ProtoEnum(Name="UPDATE_USER_COMMODITY_COUNT_DB_ERROR_SE", Value=3)]
			UPDATE_USER_COMMODITY_COUNT_DB_ERROR_SE,
			[ProtoEnum(Name="DECREASE_USER_DIAMOND_DB_ERROR_SE", Value=4)]
			DECREASE_USER_DIAMOND_DB_ERROR_SE,
			[ProtoEnum(Name="QUERY_JUDGE_INFO_ERROR_SE", Value=5)]
			QUERY_JUDGE_INFO_ERROR_SE,
			[ProtoEnum(Name="UNKNOWN_COMMODITY_ID", Value=6)]
			UNKNOWN_COMMODITY_ID,
			[ProtoEnum(Name="NOT_ENOUGH_DIAMOND", Value=7)]
			NOT_ENOUGH_DIAMOND,
			[ProtoEnum(Name="DECREASE_USER_HEART_DB_ERROR_SE", Value=8)]
			DECREASE_USER_HEART_DB_ERROR_SE,
			[ProtoEnum(Name="NOT_ENOUGH_HEART", Value=9)]
			NOT_ENOUGH_HEART
		}

		/// <summary>
		/// No ResponseCode member has the value 0, so a newly built response holds a code that
		/// matches none of them until one is assigned.
		/// </summary>
		private BuyCommodityPropV2ProtoResponse.ResponseCode _code;

		private int _nextPrice;

		private long _userMoney;

		private int _userCube;

		private int _userDiamond;

		/// <summary>
		/// Getter-only repeated field: protobuf-net appends decoded items to this existing list,
		/// and an empty list adds nothing to the output.
		/// </summary>
		private readonly List<PropInfoProto> _userProp = new List<PropInfoProto>();

		private int _userHeart;

		private readonly List<PropInfoProto> _propReward = new List<PropInfoProto>();

		private IExtension extensionObject;

		[ProtoMember(1, IsRequired=true, Name="code", DataFormat=DataFormat.TwosComplement)]
		public BuyCommodityPropV2ProtoResponse.ResponseCode code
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
		/// Optional with DefaultValue(0), so a next price of 0 is omitted on write and a missing
		/// one reads as 0.
		/// </summary>
		[DefaultValue(0), ProtoMember(2, IsRequired=false, Name="nextPrice", DataFormat=DataFormat.TwosComplement)]
		public int nextPrice
		{
			get
			{
				return this._nextPrice;
			}
			set
			{
				this._nextPrice = value;
			}
		}

		[DefaultValue(0L), ProtoMember(3, IsRequired=false, Name="userMoney", DataFormat=DataFormat.TwosComplement)]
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

		[DefaultValue(0), ProtoMember(4, IsRequired=false, Name="userCube", DataFormat=DataFormat.TwosComplement)]
		public int userCube
		{
			get
			{
				return this._userCube;
			}
			set
			{
				this._userCube = value;
			}
		}

		[DefaultValue(0), ProtoMember(5, IsRequired=false, Name="userDiamond", DataFormat=DataFormat.TwosComplement)]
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

		[ProtoMember(6, Name="userProp", DataFormat=DataFormat.Default)]
		public List<PropInfoProto> userProp
		{
			get
			{
				return this._userProp;
			}
		}

		[DefaultValue(0), ProtoMember(7, IsRequired=false, Name="userHeart", DataFormat=DataFormat.TwosComplement)]
		public int userHeart
		{
			get
			{
				return this._userHeart;
			}
			set
			{
				this._userHeart = value;
			}
		}

		/// <summary>
		/// Same append-only behaviour as userProp, but under tag 8, so the two lists stay separate
		/// on the wire.
		/// </summary>
		[ProtoMember(8, Name="propReward", DataFormat=DataFormat.Default)]
		public List<PropInfoProto> propReward
		{
			get
			{
				return this._propReward;
			}
		}

		/// <summary>
		/// Lazily creates the extension store that holds fields this contract does not declare.
		/// </summary>
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
		}
	}
}
