/*
 * Request message that pairs a user id string (tag 1) with an integer commodity id (tag 2); both
 * are required, so both are written on every serialization.
 */
using ProtoBuf;
using System;

namespace ZalteNo
{
	[Serializable, ProtoContract(Name="BuyCommodityPropV2ProtoRequest")]
	public class BuyCommodityPropV2ProtoRequest: IExtensible
	{
		/// <summary>
		/// Has no initializer, so it is null until assigned, unlike the string fields of
		/// BuildingInfoProtoResponse, which start as string.Empty.
		/// </summary>
		private string _userId;

		private int _commodity;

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

		[ProtoMember(2, IsRequired=true, Name="commodity", DataFormat=DataFormat.TwosComplement)]
		public int commodity
		{
			get
			{
				return this._commodity;
			}
			set
			{
				this._commodity = value;
			}
		}

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
		}
	}
}
