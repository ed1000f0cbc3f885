/*
 * Defines protobuf-net message contracts for requests and responses that delete furniture,
 * message-board entries and home-exterior pieces, destroy a building, or build one. Each class is
 * a plain holder: every property wraps a private field, and its ProtoMember attribute fixes the
 * wire tag, the encoding, and whether the field is always written. Each response has its own
 * nested ResponseCode enum starting at NONE = 1, followed by optional result fields that are left
 * out of the stream while they equal their defaults. Each class also implements IExtensible
 * through a lazily created extension object, so unknown fields read from the stream are kept and
 * written back out rather than dropped.
 */
namespace ZalteNo
{
	using System;
    using ProtoBuf;
	using System.Collections.Generic;
	using System.ComponentModel;
	
		
	[global::ProtoBuf.ProtoContract(Name=@"DeleteFurnitureProtoResponse")]
	[global::System.Serializable]
	public partial class DeleteFurnitureProtoResponse : global::ProtoBuf.IExtensible
	{
		/// <summary>
		/// protobuf-net creates instances through this parameterless constructor and then fills
		/// fields from the stream. Any field the stream lacks keeps its initializer or the CLR
		/// default.
		/// </summary>
		public DeleteFurnitureProtoResponse() {}
		
		/// <summary>
		/// A fresh instance holds 0 here, and 0 names no ResponseCode member. A new response
		/// therefore reports neither NONE nor SUCCESS until code is assigned.
		/// </summary>
		private ZalteNo.DeleteFurnitureProtoResponse.ResponseCode _code;
		/// <summary>
		/// IsRequired = true makes protobuf-net write this field even when it equals its default.
		/// TwosComplement sends the enum's underlying int as a plain varint; for example, SUCCESS
		/// goes out as tag 1 with varint 2.
		/// </summary>
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"code", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public ZalteNo.DeleteFurnitureProtoResponse.ResponseCode code
		{
			get { return _code; }
			set { _code = value; }
		}
	
        /// <summary>
        /// The Value numbers are what travels on the wire. Renumbering or reusing a member changes
        /// how existing peers read the code, while renaming the C# identifier alone does not.
        /// </summary>
        [global::ProtoBuf.ProtoContract(Name=@"ResponseCode")]
        public enum ResponseCode 
        {
            
            [global::ProtoBuf.ProtoEnum(Name=@"NONE", Value=1)]
            NONE = 1,
            
            [global::ProtoBuf.ProtoEnum(Name=@"SUCCESS", Value=2)]
            SUCCESS = 2,
            
            [global::ProtoBuf.ProtoEnum(Name=@"UNSUPPORTED_BUILDING_TYPE", Value=3)]
            UNSUPPORTED_BUILDING_TYPE = 3,
            
            [global::ProtoBuf.ProtoEnum(Name=@"UPDATE_USER_INTERIOR_DECORATION_ERROR_SE", Value=4)]
            UPDATE_USER_INTERIOR_DECORATION_ERROR_SE = 4,
            
            [global::ProtoBuf.ProtoEnum(Name=@"UPDATE_USER_REPUTATION_ERROR_SE", Value=5)]
            UPDATE_USER_REPUTATION_ERROR_SE = 5,
            
            [global::ProtoBuf.ProtoEnum(Name=@"QUERY_JUDGE_INFO_ERROR_SE", Value=6)]
            QUERY_JUDGE_INFO_ERROR_SE = 6,
            
            [global::ProtoBuf.ProtoEnum(Name=@"CHECK_DECORATION_ERROR_SE", Value=7)]
            CHECK_DECORATION_ERROR_SE = 7
        }
	
		/// <summary>
		/// The field is optional with DefaultValue 0, so protobuf-net skips it whenever luxury is
		/// 0. The reader then keeps its own initializer of 0, so a real 0 and an absent field
		/// cannot be told apart.
		/// </summary>
		private int _luxury = default(int);
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"luxury", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValueAttribute(default(int))]
		public int luxury
		{
			get { return _luxury; }
			set { _luxury = value; }
		}
		/// <summary>
		/// This field is tag 3 and is omitted when 0, like luxury. A negative reputation still
		/// round-trips, but as a TwosComplement int32 it is sign-extended to a ten-byte varint.
		/// </summary>
		private int _reputation = default(int);
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"reputation", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValueAttribute(default(int))]
		public int reputation
		{
			get { return _reputation; }
			set { _reputation = value; }
		}
		/// <summary>
		/// The extension object stays null until protobuf-net meets unrecognized tags while
		/// reading, or until GetExtensionObject(true) is called. It stores those fields so that
		/// serializing the object again reproduces them.
		/// </summary>
		private ProtoBuf.IExtension extensionObject;
		/// <summary>
		/// This is an explicit interface implementation, reachable only through an IExtensible
		/// reference. With createIfMissing false it returns the current object, which may be null;
		/// with true, the helper allocates it into the ref field first.
		/// </summary>
		ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
		
	[global::ProtoBuf.ProtoContract(Name=@"DeleteMessageBoardProtoRequest")]
	[global::System.Serializable]
	public partial class DeleteMessageBoardProtoRequest : global::ProtoBuf.IExtensible
	{
		public DeleteMessageBoardProtoRequest() {}
		
		/// <summary>
		/// DataFormat.Default writes a string as length-delimited UTF-8. The field has no
		/// initializer, so it is null on a fresh instance, unlike optional string fields here that
		/// default to "".
		/// </summary>
		private string _userId;
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"userId", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public string userId
		{
			get { return _userId; }
			set { _userId = value; }
		}
		/// <summary>
		/// This field is required, so it is written even when id is 0. Tag 2 holds the entry's int
		/// as a varint.
		/// </summary>
		private int _id;
		[global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int id
		{
			get { return _id; }
			set { _id = value; }
		}
		private ProtoBuf.IExtension extensionObject;
		ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
		
	[global::ProtoBuf.ProtoContract(Name=@"DeleteMessageBoardProtoResponse")]
	[global::System.Serializable]
	public partial class DeleteMessageBoardProtoResponse : global::ProtoBuf.IExtensible
	{
		public DeleteMessageBoardProtoResponse() {}
		
		/// <summary>
		/// This response carries nothing but the code, so the whole outcome of the delete is this
		/// single value: NONE, SUCCESS or BOARD_MESSAGE_NOT_EXIST.
		/// </summary>
		private ZalteNo.DeleteMessageBoardProtoResponse.ResponseCode _code;
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"code", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public ZalteNo.DeleteMessageBoardProtoResponse.ResponseCode code
		{
			get { return _code; }
			set { _code = value; }
		}
	
        /// <summary>
        /// Every response in this namespace declares a nested enum named ResponseCode, but each is
        /// a separate type with its own members. Code comparing them must qualify the type, as the
        /// property type here does.
        /// </summary>
        [global::ProtoBuf.ProtoContract(Name=@"ResponseCode")]
        public enum ResponseCode 
        {
            
            [global::ProtoBuf.ProtoEnum(Name=@"NONE", Value=1)]
            NONE = 1,
            
            [global::ProtoBuf.ProtoEnum(Name=@"SUCCESS", Value=2)]
            SUCCESS = 2,
            
            /// <summary>
            /// This is the only failure value this response defines; any other outcome has to be
            /// expressed as NONE or SUCCESS.
            /// </summary>
            [global::ProtoBuf.ProtoEnum(Name=@"BOARD_MESSAGE_NOT_EXIST", Value=3)]
            BOARD_MESSAGE_NOT_EXIST = 3
        }
	
		/// <summary>
		/// Each message class holds its own extension object. Unknown fields read into one message
		/// are never shared with another instance.
		/// </summary>
		private ProtoBuf.IExtension extensionObject;
		ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
		
	[global::ProtoBuf.ProtoContract(Name=@"DeleteUserHomeExteriorProtoRequest")]
	[global::System.Serializable]
	public partial class DeleteUserHomeExteriorProtoRequest : global::ProtoBuf.IExtensible
	{
		public DeleteUserHomeExteriorProtoRequest() {}
		
		/// <summary>
		/// All eleven fields of this request are required, so every serialization writes all of
		/// them, zeros included. Every field has no initializer, and userId is null until set.
		/// </summary>
		private string _userId;
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"userId", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public string userId
		{
			get { return _userId; }
			set { _userId = value; }
		}
		/// <summary>
		/// x, y and z take tags 2 to 4 as TwosComplement ints. For example, x = 5 costs one byte
		/// after the tag, while x = -5 costs ten.
		/// </summary>
		private int _x;
		[global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"x", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int x
		{
			get { return _x; }
			set { _x = value; }
		}
		private int _y;
		[global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"y", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int y
		{
			get { return _y; }
			set { _y = value; }
		}
		private int _z;
		[global::ProtoBuf.ProtoMember(4, IsRequired = true, Name=@"z", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int z
		{
			get { return _z; }
			set { _z = value; }
		}
		/// <summary>
		/// r is tag 5 and is encoded like the coordinates. It shares their sign-extension cost for
		/// negative values.
		/// </summary>
		private int _r;
		[global::ProtoBuf.ProtoMember(5, IsRequired = true, Name=@"r", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int r
		{
			get { return _r; }
			set { _r = value; }
		}
		/// <summary>
		/// Tags 6 to 8 are plain required ints. Their meaning is set by whoever reads them, not by
		/// anything in this class.
		/// </summary>
		private int _modelId;
		[global::ProtoBuf.ProtoMember(6, IsRequired = true, Name=@"modelId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int modelId
		{
			get { return _modelId; }
			set { _modelId = value; }
		}
		private int _classify;
		[global::ProtoBuf.ProtoMember(7, IsRequired = true, Name=@"classify", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int classify
		{
			get { return _classify; }
			set { _classify = value; }
		}
		private int _regionName;
		[global::ProtoBuf.ProtoMember(8, IsRequired = true, Name=@"regionName", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int regionName
		{
			get { return _regionName; }
			set { _regionName = value; }
		}
		/// <summary>
		/// blockId, brickX and brickZ sit at tags 9 to 11 here. The same names sit at tags 3 to 5
		/// in DestroyBuildingProtoRequest, because tag numbers are scoped to each message and
		/// cannot be copied between them.
		/// </summary>
		private int _blockId;
		[global::ProtoBuf.ProtoMember(9, IsRequired = true, Name=@"blockId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int blockId
		{
			get { return _blockId; }
			set { _blockId = value; }
		}
		private int _brickX;
		[global::ProtoBuf.ProtoMember(10, IsRequired = true, Name=@"brickX", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int brickX
		{
			get { return _brickX; }
			set { _brickX = value; }
		}
		private int _brickZ;
		[global::ProtoBuf.ProtoMember(11, IsRequired = true, Name=@"brickZ", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int brickZ
		{
			get { return _brickZ; }
			set { _brickZ = value; }
		}
		/// <summary>
		/// This holds unknown fields of this request for round-tripping, in the same way as the
		/// other messages.
		/// </summary>
		private ProtoBuf.IExtension extensionObject;
		ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
		
	[global::ProtoBuf.ProtoContract(Name=@"DeleteUserHomeExteriorProtoResponse")]
	[global::System.Serializable]
	public partial class DeleteUserHomeExteriorProtoResponse : global::ProtoBuf.IExtensible
	{
		public DeleteUserHomeExteriorProtoResponse() {}
		
		/// <summary>
		/// The required code is tag 1, as in every response in this namespace. A reader can
		/// therefore find it at the same tag regardless of which response it decodes.
		/// </summary>
		private ZalteNo.DeleteUserHomeExteriorProtoResponse.ResponseCode _code;
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"code", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public ZalteNo.DeleteUserHomeExteriorProtoResponse.ResponseCode code
		{
			get { return _code; }
			set { _code = value; }
		}
	
        /// <summary>
        /// The enum has twelve members, numbered 1 to 12 with no gaps.
        /// </summary>
        [global::ProtoBuf.ProtoContract(Name=@"ResponseCode")]
        public enum ResponseCode 
        {
            
            [global::ProtoBuf.ProtoEnum(Name=@"NONE", Value=1)]
            NONE = 1,
            
            [global::ProtoBuf.ProtoEnum(Name=@"SUCCESS", Value=2)]
            SUCCESS = 2,
            
            [global::ProtoBuf.ProtoEnum(Name=@"GENERAL_DB_ERROR", Value=3)]
            GENERAL_DB_ERROR = 3,
            
            /// <summary>
            /// DB_NOT_ENOUGH_CUBE (4) and NOT_ENOUGH_CUBE (12) are distinct values. A switch over
            /// this enum has to handle each one separately, because neither maps onto the other.
            /// </summary>
            [global::ProtoBuf.ProtoEnum(Name=@"DB_NOT_ENOUGH_CUBE", Value=4)]
            DB_NOT_ENOUGH_CUBE = 4,
            
            [global::ProtoBuf.ProtoEnum(Name=@"QUERY_USER_EXTERIOR_JUDGE_INFO_ERROR", Value=5)]
            QUERY_USER_EXTERIOR_JUDGE_INFO_ERROR = 5,
            
            [global::ProtoBuf.ProtoEnum(Name=@"QUERY_USER_EXTERIOR_JUDGE_INFO_NULL_ERROR", Value=6)]
            QUERY_USER_EXTERIOR_JUDGE_INFO_NULL_ERROR = 6,
            
            [global::ProtoBuf.ProtoEnum(Name=@"QUERY_EXTERIOR_PRICE_ERROR", Value=7)]
            QUERY_EXTERIOR_PRICE_ERROR = 7,
            
            [global::ProtoBuf.ProtoEnum(Name=@"UNKNOWN_REQUEST_TYPE", Value=8)]
            UNKNOWN_REQUEST_TYPE = 8,
            
            [global::ProtoBuf.ProtoEnum(Name=@"UNKNOWN_CHANGING_BRICK_TYPE", Value=9)]
            UNKNOWN_CHANGING_BRICK_TYPE = 9,
            
            [global::ProtoBuf.ProtoEnum(Name=@"BRICK_COUNT_BELOW_ZERO", Value=10)]
            BRICK_COUNT_BELOW_ZERO = 10,
            
            [global::ProtoBuf.ProtoEnum(Name=@"DOOR_CANNOT_BE_CHANGED", Value=11)]
            DOOR_CANNOT_BE_CHANGED = 11,
            
            [global::ProtoBuf.ProtoEnum(Name=@"NOT_ENOUGH_CUBE", Value=12)]
            NOT_ENOUGH_CUBE = 12
        }
	
		private ProtoBuf.IExtension extensionObject;
		ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
		
	[global::ProtoBuf.ProtoContract(Name=@"DestroyBuildingProtoRequest")]
	[global::System.Serializable]
	public partial class DestroyBuildingProtoRequest : global::ProtoBuf.IExtensible
	{
		public DestroyBuildingProtoRequest() {}
		
		/// <summary>
		/// This request has six required fields at tags 1 to 6, and all of them are written on
		/// every serialization. Only userId is a string; the rest are varint ints.
		/// </summary>
		private string _userId;
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"userId", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public string userId
		{
			get { return _userId; }
			set { _userId = value; }
		}
		private int _regionIndex;
		[global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"regionIndex", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int regionIndex
		{
			get { return _regionIndex; }
			set { _regionIndex = value; }
		}
		private int _blockId;
		[global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"blockId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int blockId
		{
			get { return _blockId; }
			set { _blockId = value; }
		}
		private int _brickX;
		[global::ProtoBuf.ProtoMember(4, IsRequired = true, Name=@"brickX", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int brickX
		{
			get { return _brickX; }
			set { _brickX = value; }
		}
		private int _brickZ;
		[global::ProtoBuf.ProtoMember(5, IsRequired = true, Name=@"brickZ", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int brickZ
		{
			get { return _brickZ; }
			set { _brickZ = value; }
		}
		/// <summary>
		/// buildingType is carried as a raw int rather than an enum. Any int, including values no
		/// peer recognizes, passes through serialization unchanged.
		/// </summary>
		private int _buildingType;
		[global::ProtoBuf.ProtoMember(6, IsRequired = true, Name=@"buildingType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int buildingType
		{
			get { return _buildingType; }
			set { _buildingType = value; }
		}
		private ProtoBuf.IExtension extensionObject;
		ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
		
	[global::ProtoBuf.ProtoContract(Name=@"DestroyBuildingProtoResponse")]
	[global::System.Serializable]
	public partial class DestroyBuildingProtoResponse : global::ProtoBuf.IExtensible
	{
		public DestroyBuildingProtoResponse() {}
		
		/// <summary>
		/// The code field is required at tag 1. The optional balance fields that follow are only
		/// written when they are non-zero.
		/// </summary>
		private ZalteNo.DestroyBuildingProtoResponse.ResponseCode _code;
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"code", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public ZalteNo.DestroyBuildingProtoResponse.ResponseCode code
		{
			get { return _code; }
			set { _code = value; }
		}
	
        /// <summary>
        /// This enum has twelve members numbered 1 to 12. Adding a new outcome means appending a
        /// new number rather than reusing one.
        /// </summary>
        [global::ProtoBuf.ProtoContract(Name=@"ResponseCode")]
        public enum ResponseCode 
        {
            
            [global::ProtoBuf.ProtoEnum(Name=@"NONE", Value=1)]
            NONE = 1,
            
            [global::ProtoBuf.ProtoEnum(Name=@"SUCCESS", Value=2)]
            SUCCESS = 2,
            
            [global::ProtoBuf.ProtoEnum(Name=@"DESTROY_BUILDING_INTERIOR_DB_ERROR_SE", Value=3)]
            DESTROY_BUILDING_INTERIOR_DB_ERROR_SE = 3,
            
            [global::ProtoBuf.ProtoEnum(Name=@"DESTROY_SHOP_RESOURCE_DB_ERROR_SE", Value=4)]
            DESTROY_SHOP_RESOURCE_DB_ERROR_SE = 4,
            
            [global::ProtoBuf.ProtoEnum(Name=@"UPDATE_USER_DIAMOND_DB_ERROR_SE", Value=5)]
            UPDATE_USER_DIAMOND_DB_ERROR_SE = 5,
            
            [global::ProtoBuf.ProtoEnum(Name=@"UPDATE_USER_REPUTATION_DB_ERROR_SE", Value=6)]
            UPDATE_USER_REPUTATION_DB_ERROR_SE = 6,
            
            [global::ProtoBuf.ProtoEnum(Name=@"QUERY_DESTROYBUILDING_JUDGEINFO_ERROR_SE", Value=7)]
            QUERY_DESTROYBUILDING_JUDGEINFO_ERROR_SE = 7,
            
            [global::ProtoBuf.ProtoEnum(Name=@"NOT_ENOUGH_PRICE", Value=8)]
            NOT_ENOUGH_PRICE = 8,
            
            [global::ProtoBuf.ProtoEnum(Name=@"BUILDING_OWNER_ERROR", Value=9)]
            BUILDING_OWNER_ERROR = 9,
            
            [global::ProtoBuf.ProtoEnum(Name=@"BUILDING_TYPE_ERROR", Value=10)]
            BUILDING_TYPE_ERROR = 10,
            
            [global::ProtoBuf.ProtoEnum(Name=@"CANT_DESTROY_VILLA_TYPE_ERROR", Value=11)]
            CANT_DESTROY_VILLA_TYPE_ERROR = 11,
            
            [global::ProtoBuf.ProtoEnum(Name=@"CLEAN_MERCHANT_SLOT_FIRST", Value=12)]
            CLEAN_MERCHANT_SLOT_FIRST = 12
        }
	
		/// <summary>
		/// userDiamond is optional at tag 2 and skipped when 0. A response that reports a zero
		/// balance looks the same on the wire as one that never set it.
		/// </summary>
		private int _userDiamond = default(int);
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"userDiamond", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValueAttribute(default(int))]
		public int userDiamond
		{
			get { return _userDiamond; }
			set { _userDiamond = value; }
		}
		/// <summary>
		/// reputation is optional at tag 3 and follows the same omit-when-zero rule. Its tag number
		/// matches the reputation field in DeleteFurnitureProtoResponse by coincidence of layout
		/// only.
		/// </summary>
		private int _reputation = default(int);
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"reputation", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValueAttribute(default(int))]
		public int reputation
		{
			get { return _reputation; }
			set { _reputation = value; }
		}
		/// <summary>
		/// This holds unrecognized fields of this response so they are carried through a
		/// read-then-write round trip.
		/// </summary>
		private ProtoBuf.IExtension extensionObject;
		ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
		
	[global::ProtoBuf.ProtoContract(Name=@"DoBuildProtoRequest")]
	[global::System.Serializable]
	public partial class DoBuildProtoRequest : global::ProtoBuf.IExtensible
	{
		public DoBuildProtoRequest() {}
		
		/// <summary>
		/// Tags 1 to 8 of this request are required, and tags 9 and 10 are optional. A sender that
		/// does not touch familyName or familyIcon writes only the eight required fields.
		/// </summary>
		private string _userId;
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"userId", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public string userId
		{
			get { return _userId; }
			set { _userId = value; }
		}
		private int _regionIndex;
		[global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"regionIndex", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int regionIndex
		{
			get { return _regionIndex; }
			set { _regionIndex = value; }
		}
		private int _blockId;
		[global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"blockId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int blockId
		{
			get { return _blockId; }
			set { _blockId = value; }
		}
		private int _brickX;
		[global::ProtoBuf.ProtoMember(4, IsRequired = true, Name=@"brickX", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int brickX
		{
			get { return _brickX; }
			set { _brickX = value; }
		}
		/// <summary>
		/// This request carries brickX and brickY at tags 4 and 5, whereas the delete-exterior and
		/// destroy requests carry brickX and brickZ. Those are separate message definitions, and a
		/// value written as brickY is read back only as brickY.
		/// </summary>
		private int _brickY;
		[global::ProtoBuf.ProtoMember(5, IsRequired = true, Name=@"brickY", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int brickY
		{
			get { return _brickY; }
			set { _brickY = value; }
		}
		private int _type;
		[global::ProtoBuf.ProtoMember(6, IsRequired = true, Name=@"type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int type
		{
			get { return _type; }
			set { _type = value; }
		}
		private int _level;
		[global::ProtoBuf.ProtoMember(7, IsRequired = true, Name=@"level", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int level
		{
			get { return _level; }
			set { _level = value; }
		}
		/// <summary>
		/// auctionKey is a required string with no initializer, so it is null on a fresh instance.
		/// That differs from familyName, which starts as "".
		/// </summary>
		private string _auctionKey;
		[global::ProtoBuf.ProtoMember(8, IsRequired = true, Name=@"auctionKey", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public string auctionKey
		{
			get { return _auctionKey; }
			set { _auctionKey = value; }
		}
		/// <summary>
		/// The initializer and DefaultValue both use "", so an empty familyName is not written. A
		/// reader that gets no tag 9 sees "" as well, never null.
		/// </summary>
		private string _familyName = "";
		[global::ProtoBuf.ProtoMember(9, IsRequired = false, Name=@"familyName", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValueAttribute("")]
		public string familyName
		{
			get { return _familyName; }
			set { _familyName = value; }
		}
		/// <summary>
		/// familyIcon is optional at tag 10 with default 0. It is omitted when 0, and a negative
		/// icon is encoded as a ten-byte varint.
		/// </summary>
		private int _familyIcon = default(int);
		[global::ProtoBuf.ProtoMember(10, IsRequired = false, Name=@"familyIcon", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValueAttribute(default(int))]
		public int familyIcon
		{
			get { return _familyIcon; }
			set { _familyIcon = value; }
		}
		private ProtoBuf.IExtension extensionObject;
		ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
		
	[global::ProtoBuf.ProtoContract(Name=@"DoBuildProtoResponse")]
	[global::System.Serializable]
	public partial class DoBuildProtoResponse : global::ProtoBuf.IExtensible
	{
		public DoBuildProtoResponse() {}
		
		/// <summary>
		/// The code field is required at tag 1. The nested enum is declared below the fields, which
		/// does not affect tags or encoding.
		/// </summary>
		private ZalteNo.DoBuildProtoResponse.ResponseCode _code;
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"code", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public ZalteNo.DoBuildProtoResponse.ResponseCode code
		{
			get { return _code; }
			set { _code = value; }
		}
		/// <summary>
		/// userCubeAfterBuild is optional at tag 2 and omitted when 0. A build that leaves the
		/// balance at exactly 0 therefore sends no tag 2.
		/// </summary>
		private int _userCubeAfterBuild = default(int);
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"userCubeAfterBuild", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValueAttribute(default(int))]
		public int userCubeAfterBuild
		{
			get { return _userCubeAfterBuild; }
			set { _userCubeAfterBuild = value; }
		}
		/// <summary>
		/// The list is readonly and has no setter, so protobuf-net adds decoded PropInfoProto items
		/// to this existing list instead of replacing it. Deserializing into an instance that
		/// already holds items appends to them, and an empty list writes nothing for tag 3.
		/// </summary>
		private readonly List<ZalteNo.PropInfoProto> _userProp = new List<ZalteNo.PropInfoProto>();
		[global::ProtoBuf.ProtoMember(3, Name=@"userProp", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public List<ZalteNo.PropInfoProto> userProp
		{
			get { return _userProp; }
		}

		/// <summary>
		/// The nested message defaults to null and is skipped while null. When set, it is written
		/// as a length-delimited sub-message under tag 4.
		/// </summary>
		private ZalteNo.BuildingInfoProtoResponse _buildingInfoResponse = null;
		[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"buildingInfoResponse", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValueAttribute(null)]
		public ZalteNo.BuildingInfoProtoResponse buildingInfoResponse
		{
			get { return _buildingInfoResponse; }
			set { _buildingInfoResponse = value; }
		}
		/// <summary>
		/// This is a long at tag 5 encoded as a TwosComplement varint and omitted when 0. Its unit
		/// and epoch are not fixed by this class.
		/// </summary>
		private long _currentDbTime = default(long);
		[global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"currentDbTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValueAttribute(default(long))]
		public long currentDbTime
		{
			get { return _currentDbTime; }
			set { _currentDbTime = value; }
		}
		/// <summary>
		/// reputation is optional at tag 6 and omitted when 0, as in the other responses that carry
		/// it, although the tag number differs here.
		/// </summary>
		private int _reputation = default(int);
		[global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"reputation", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValueAttribute(default(int))]
		public int reputation
		{
			get { return _reputation; }
			set { _reputation = value; }
		}
		/// <summary>
		/// familyId starts as "" and is skipped while empty, so a reader always sees a non-null
		/// string even when the sender never set it.
		/// </summary>
		private string _familyId = "";
		[global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"familyId", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValueAttribute("")]
		public string familyId
		{
			get { return _familyId; }
			set { _familyId = value; }
		}
	
        /// <summary>
        /// Values 4 and 6 are not defined, so the numbering runs 1–3, 5, and 7–34. Incoming 4 or 6
        /// match no member, and any new outcome needs a number that no peer already reads
        /// differently.
        /// </summary>
        [global::ProtoBuf.ProtoContract(Name=@"ResponseCode")]
        public enum ResponseCode 
        {
            
            [global::ProtoBuf.ProtoEnum(Name=@"NONE", Value=1)]
            NONE = 1,
            
            [global::ProtoBuf.ProtoEnum(Name=@"SUCCESS", Value=2)]
            SUCCESS = 2,
            
            [global::ProtoBuf.ProtoEnum(Name=@"NOT_ENOUGH_CUBE", Value=3)]
            NOT_ENOUGH_CUBE = 3,
            
            [global::ProtoBuf.ProtoEnum(Name=@"QUERY_DOBUILDINFO_FAILURE", Value=5)]
            QUERY_DOBUILDINFO_FAILURE = 5,
            
            [global::ProtoBuf.ProtoEnum(Name=@"GENERAL_DB_ERROR", Value=7)]
            GENERAL_DB_ERROR = 7,
            
            [global::ProtoBuf.ProtoEnum(Name=@"DB_NOT_ENOUGH_CUBE", Value=8)]
            DB_NOT_ENOUGH_CUBE = 8,
            
            [global::ProtoBuf.ProtoEnum(Name=@"ERROR_INIT_SHOP_INTERIOR", Value=9)]
            ERROR_INIT_SHOP_INTERIOR = 9,
            
            [global::ProtoBuf.ProtoEnum(Name=@"ERROR_INIT_SHOP_EXTERIOR", Value=10)]
            ERROR_INIT_SHOP_EXTERIOR = 10,
            
            [global::ProtoBuf.ProtoEnum(Name=@"UPDATE_BUILDING_STATUS_DB_ERROR_SE", Value=11)]
            UPDATE_BUILDING_STATUS_DB_ERROR_SE = 11,
            
            [global::ProtoBuf.ProtoEnum(Name=@"DEFAULT_SHOP_EXTERIOR_ERROR_SE", Value=12)]
            DEFAULT_SHOP_EXTERIOR_ERROR_SE = 12,
            
            [global::ProtoBuf.ProtoEnum(Name=@"DEFAULT_SHOP_INTERIOR_ERROR_SE", Value=13)]
            DEFAULT_SHOP_INTERIOR_ERROR_SE = 13,
            
            [global::ProtoBuf.ProtoEnum(Name=@"EMPTY_FUNCTIONS_STRING_ERROR_SE", Value=14)]
            EMPTY_FUNCTIONS_STRING_ERROR_SE = 14,
            
            [global::ProtoBuf.ProtoEnum(Name=@"UPDATE_BUILDING_INTERIOR_FUNCTIONS_DB_ERROR_SE", Value=15)]
            UPDATE_BUILDING_INTERIOR_FUNCTIONS_DB_ERROR_SE = 15,
            
            [global::ProtoBuf.ProtoEnum(Name=@"UPDATE_BUILDING_EXTERIOR_DB_ERROR_SE", Value=16)]
            UPDATE_BUILDING_EXTERIOR_DB_ERROR_SE = 16,
            
            [global::ProtoBuf.ProtoEnum(Name=@"INSERT_BUILDING_SHOP_RESOURCE_DB_ERROR_SE", Value=17)]
            INSERT_BUILDING_SHOP_RESOURCE_DB_ERROR_SE = 17,
            
            [global::ProtoBuf.ProtoEnum(Name=@"INVALID_BUILDING_TYPE_LEVEL", Value=18)]
            INVALID_BUILDING_TYPE_LEVEL = 18,
            
            [global::ProtoBuf.ProtoEnum(Name=@"WRONG_BUILDING_SIZE", Value=19)]
            WRONG_BUILDING_SIZE = 19,
            
            [global::ProtoBuf.ProtoEnum(Name=@"UPDATE_USER_CUBE_DIAMOND_DB_ERROR_SE", Value=20)]
            UPDATE_USER_CUBE_DIAMOND_DB_ERROR_SE = 20,
            
            [global::ProtoBuf.ProtoEnum(Name=@"RESET_USER_ACUTION_STATUS_DB_ERROR_SE", Value=21)]
            RESET_USER_ACUTION_STATUS_DB_ERROR_SE = 21,
            
            [global::ProtoBuf.ProtoEnum(Name=@"WRONG_AUCTION_KEY", Value=22)]
            WRONG_AUCTION_KEY = 22,
            
            [global::ProtoBuf.ProtoEnum(Name=@"WRONG_REGION_NAME", Value=23)]
            WRONG_REGION_NAME = 23,
            
            [global::ProtoBuf.ProtoEnum(Name=@"CLUB_NAME_ALREADY_EXIST", Value=24)]
            CLUB_NAME_ALREADY_EXIST = 24,
            
            [global::ProtoBuf.ProtoEnum(Name=@"INSERT_NEW_CLUB_DB_ERROR_SE", Value=25)]
            INSERT_NEW_CLUB_DB_ERROR_SE = 25,
            
            [global::ProtoBuf.ProtoEnum(Name=@"UPDATE_USER_FAMILY_DB_ERROR_SE", Value=26)]
            UPDATE_USER_FAMILY_DB_ERROR_SE = 26,
            
            [global::ProtoBuf.ProtoEnum(Name=@"USER_ALREAY_JOIN_ONE_CLUB", Value=27)]
            USER_ALREAY_JOIN_ONE_CLUB = 27,
            
            [global::ProtoBuf.ProtoEnum(Name=@"CLUB_CREATION_WITH_NAME_EMPTY", Value=28)]
            CLUB_CREATION_WITH_NAME_EMPTY = 28,
            
            [global::ProtoBuf.ProtoEnum(Name=@"CLUB_ICON_LESS_THAN_ZERO", Value=29)]
            CLUB_ICON_LESS_THAN_ZERO = 29,
            
            [global::ProtoBuf.ProtoEnum(Name=@"UPDATE_CLUB_LEVEL_DB_ERROR_SE", Value=30)]
            UPDATE_CLUB_LEVEL_DB_ERROR_SE = 30,
            
            [global::ProtoBuf.ProtoEnum(Name=@"UPDATE_BUILDING_INTERIOR_LEVEL_DB_ERROR_SE", Value=31)]
            UPDATE_BUILDING_INTERIOR_LEVEL_DB_ERROR_SE = 31,
            
            [global::ProtoBuf.ProtoEnum(Name=@"EXCEED_BUILDING_LIMIT_FOR_SPECIFIC_TYPE", Value=32)]
            EXCEED_BUILDING_LIMIT_FOR_SPECIFIC_TYPE = 32,
            
            [global::ProtoBuf.ProtoEnum(Name=@"EXCEED_BUILDING_COUNT_LIMIT_IN_ALL", Value=33)]
            EXCEED_BUILDING_COUNT_LIMIT_IN_ALL = 33,
            
            [global::ProtoBuf.ProtoEnum(Name=@"NOT_ENOUGH_PROP", Value=34)]
            NOT_ENOUGH_PROP = 34
        }
	
		/// <summary>
		/// This stores unknown tags read into this response so that a relay re-serializing it keeps
		/// them.
		/// </summary>
		private ProtoBuf.IExtension extensionObject;
		ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
}
