/*
 * Reply to the exterior purchase request: a required ResponseCode and an optional diamond count
 * that is dropped from the wire when zero. Unlike the other purchase replies here, it carries no
 * prop list and no money balance.
 */
using ProtoBuf;
using System;
using System.ComponentModel;

namespace ZalteNo
{
	[Serializable, ProtoContract(Name="BuyUserHomeExteriorProtoResponse")]
	public class BuyUserHomeExteriorProtoResponse: IExtensible
	{
		/// <summary>
		/// Twelve members pinned from NONE = 1 to NOT_ENOUGH_DIAMOND = 12. DB_NOT_ENOUGH_DIAMOND
		/// (4) and NOT_ENOUGH_DIAMOND (12) are distinct values, so a check for one does not match
		/// the other.
		/// </summary>
		[ProtoContract(Name="ResponseCode")]
		public enum ResponseCode
		{
			[ProtoEnum(Name="NONE", Value=1)]
			NONE = 1,
			[ProtoEnum(Name="SUCCESS", Value=2)]
			SUCCESS,
			[ProtoEnum(Name="GENERAL_DB_ERROR", Value=3)]
			GENERAL_DB_ERROR,
			[ProtoEnum(Name="DB_NOT_ENOUGH_DIAMOND", Value=4)]
			DB_NOT_ENOUGH_DIAMOND,
			[ProtoEnum(Name="QUERY_USER_EXTERIOR_JUDGE_INFO_ERROR", Value=5)]
			QUERY_USER_EXTERIOR_JUDGE_INFO_ERROR,
			[ProtoEnum(Name="QUERY_USER_EXTERIOR_JUDGE_INFO_NULL_ERROR", Value=6)]
			QUERY_USER_EXTERIOR_JUDGE_INFO_NULL_ERROR,
			[ProtoEnum(Name="QUERY_EXTERIOR_PRICE_ERROR", Value=7)]
			QUERY_EXTERIOR_PRICE_ERROR,
			[ProtoEnum(Name="UNKNOWN_REQUEST_TYPE", Value=8)]
			UNKNOWN_REQUEST_TYPE,
			[ProtoEnum(Name="UNKNOWN_CHANGING_BRICK_TYPE", Value=9)]
			UNKNOWN_CHANGING_BRICK_TYPE,
			[ProtoEnum(Name="BRICK_COUNT_BELOW_ZERO", Value=10)]
			BRICK_COUNT_BELOW_ZERO,
			[ProtoEnum(Name="DOOR_CANNOT_BE_CHANGED", Value=11)]
			DOOR_CANNOT_BE_CHANGED,
			[ProtoEnum(Name="NOT_ENOUGH_DIAMOND", Value=12)]
			NOT_ENOUGH_DIAMOND
		}

		/// <summary>
		/// No member has the value 0, so a fresh instance's code matches no ResponseCode until it
		/// is assigned.
		/// </summary>
		private BuyUserHomeExteriorProtoResponse.ResponseCode _code;

		private int _diamond;

		private IExtension extensionObject;

		[ProtoMember(1, IsRequired=true, Name="code", DataFormat=DataFormat.TwosComplement)]
		public BuyUserHomeExteriorProtoResponse.ResponseCode code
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
		/// Omitted on write when 0, so a reader cannot tell a zero balance from an absent field.
		/// </summary>
		[DefaultValue(0), ProtoMember(2, IsRequired=false, Name="diamond", DataFormat=DataFormat.TwosComplement)]
		public int diamond
		{
			get
			{
				return this._diamond;
			}
			set
			{
				this._diamond = value;
			}
		}

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
		}
	}
}
