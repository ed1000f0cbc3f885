/*
 * Defines protobuf-net message contracts whose classes are paired by name as requests and
 * responses. A caller fills a request's properties, and protobuf-net writes each one under its
 * ProtoMember field number; each response class carries a code property typed by its own nested
 * ResponseCode enum. Every class holds one backing field per property, an empty constructor for
 * the serializer, and an explicit IExtensible implementation that keeps fields it does not declare
 * in extensionObject. No class calls another, except that three responses hold a list of
 * PropInfoProto entries. Field numbers and enum values form the wire contract, so both ends must
 * agree on them.
 */
namespace ZalteNo
{
	using System;
	using System.Collections.Generic;
	using System.ComponentModel;
	using ProtoBuf;

	/// <summary>
	/// Both integer fields are required, so protobuf-net writes them on every serialization even
	/// when they are zero. For example, careerId = 0 and careerColor = 7 encode as 08 00 10 07: key
	/// (1 &lt;&lt; 3) | 0 = 0x08, then 0x00, then key (2 &lt;&lt; 3) | 0 = 0x10, then 0x07.
	/// </summary>
	[global::ProtoBuf.ProtoContract(Name=@"CareerInfoProto")]
  [global::System.Serializable]
	public class CareerInfoProto : global::ProtoBuf.IExtensible
	{
		private int _careerId;
		private int _careerColor;
		private global::ProtoBuf.IExtension extensionObject;

    /// <summary>
    /// protobuf-net creates instances through this parameterless constructor before it assigns the
    /// decoded fields, so it has to stay public and free of arguments.
    /// </summary>
    public CareerInfoProto() { }

    /// <summary>
    /// protobuf-net calls this explicit IExtensible member to store and read fields whose numbers
    /// the class does not declare. Extensible.GetExtensionObject creates the store only when
    /// createIfMissing is true. Passing extensionObject by ref lets the helper assign the new store
    /// back into this instance.
    /// </summary>
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
			
		/// <summary>
		/// TwosComplement writes the int as a plain varint. Small positive values take one or two
		/// bytes, but any negative value is sign-extended to 64 bits and always takes ten bytes.
		/// </summary>
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"careerId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int careerId
		{
			get { return _careerId; }
			set { _careerId = value; }
		}
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name = @"careerColor", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int careerColor
        {
            get { return _careerColor; }
            set { _careerColor = value; }
        }
  }

    /// <summary>
    /// Fields 1 to 6 are required and always written. Fields 7 to 10 are optional with a default of
    /// 0, so protobuf-net leaves them out when they hold 0, and a reader that finds them missing
    /// sees 0. An explicit 0 and an absent value therefore cannot be told apart in those four
    /// fields.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name=@"BuyUserRoomDecorationProtoRequest")]
  [global::System.Serializable]
	public class BuyUserRoomDecorationProtoRequest : global::ProtoBuf.IExtensible
	{
		/// <summary>
		/// A required string is written length-prefixed as UTF-8 under key 0x0A; for example, "ab"
		/// becomes 0A 02 61 62.
		/// </summary>
		private string _userId;
		private int _id;
		private int _x;
		private int _z;
		private int _r;
		private int _buildingType;
		private int _regionIndex;
		private int _blockId;
		private int _brickX;
		private int _brickZ;
		/// <summary>
		/// Stays null until GetExtensionObject is asked to create it. It then keeps undeclared
		/// fields so they are written back out when the message is serialized again.
		/// </summary>
		private global::ProtoBuf.IExtension extensionObject;

    public BuyUserRoomDecorationProtoRequest() { }

    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }

		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"userId", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public string userId
		{
			get { return _userId; }
			set { _userId = value; }
		}
		[global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int id
		{
			get { return _id; }
			set { _id = value; }
		}
		/// <summary>
		/// For example, x = 300 goes out as 18 AC 02. The key is (3 &lt;&lt; 3) | 0 = 0x18, and 300
		/// splits into the seven-bit group 0x2C, sent as 0xAC with the continuation bit set,
		/// followed by 0x02.
		/// </summary>
		[global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"x", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int x
		{
			get { return _x; }
			set { _x = value; }
		}
		[global::ProtoBuf.ProtoMember(4, IsRequired = true, Name=@"z", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int z
		{
			get { return _z; }
			set { _z = value; }
		}
		[global::ProtoBuf.ProtoMember(5, IsRequired = true, Name=@"r", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int r
		{
			get { return _r; }
			set { _r = value; }
		}
		[global::ProtoBuf.ProtoMember(6, IsRequired = true, Name=@"buildingType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int buildingType
		{
			get { return _buildingType; }
			set { _buildingType = value; }
		}
    /// <summary>
    /// DefaultValue(0) works together with IsRequired = false: a value of 0 is skipped on write,
    /// while regionIndex = 5 would be written as 38 05, with key (7 &lt;&lt; 3) | 0 = 0x38.
    /// </summary>
    [global::System.ComponentModel.DefaultValue(default(int))]
    [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"regionIndex", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int regionIndex
    {
      get { return _regionIndex; }
      set { _regionIndex = value; }
    }
    [global::System.ComponentModel.DefaultValue(default(int))]
		[global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"blockId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int blockId
		{
			get { return _blockId; }
			set { _blockId = value; }
		}
    [global::System.ComponentModel.DefaultValue(default(int))]
    [global::ProtoBuf.ProtoMember(9, IsRequired = false, Name=@"brickX", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int brickX
    {
      get { return _brickX; }
      set { _brickX = value; }
    }
    /// <summary>
    /// Field 10 is the highest tag in this message. A new member needs a number not yet used,
    /// because reusing one would make older peers read the new value as the old field.
    /// </summary>
    [global::System.ComponentModel.DefaultValue(default(int))]
    [global::ProtoBuf.ProtoMember(10, IsRequired = false, Name=@"brickZ", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int brickZ
    {
      get { return _brickZ; }
      set { _brickZ = value; }
    }
  }
	
	/// <summary>
	/// Only code is required. cube, luxury and reputation are optional and are dropped on write
	/// when they are 0, so a reader sees 0 whether the sender set 0 or never set them.
	/// </summary>
	[global::ProtoBuf.ProtoContract(Name=@"BuyUserRoomDecorationProtoResponse")]
  [global::System.Serializable]
	public class BuyUserRoomDecorationProtoResponse : global::ProtoBuf.IExtensible
	{
		/// <summary>
		/// ProtoEnum Value is the number sent on the wire, so renumbering a member breaks any peer
		/// built against the old numbers. Numbering starts at 1; no member has the value 0.
		/// </summary>
		[global::ProtoBuf.ProtoContract(Name=@"ResponseCode")]
		public enum ResponseCode
		{
			
			[global::ProtoBuf.ProtoEnum(Name=@"NONE", Value=1)]
			NONE = 1,
			
			[global::ProtoBuf.ProtoEnum(Name=@"SUCCESS", Value=2)]
			SUCCESS = 2,
			
			[global::ProtoBuf.ProtoEnum(Name=@"DB_NOT_ENOUGH_CUBE", Value=3)]
			DB_NOT_ENOUGH_CUBE = 3,
			
			[global::ProtoBuf.ProtoEnum(Name=@"GENERAL_DB_ERROR", Value=4)]
			GENERAL_DB_ERROR = 4,
			
			[global::ProtoBuf.ProtoEnum(Name=@"QUERY_DECORATION_PRICE_ERROR", Value=5)]
			QUERY_DECORATION_PRICE_ERROR = 5,
			
			[global::ProtoBuf.ProtoEnum(Name=@"NOT_ENOUGH_CUBE", Value=6)]
			NOT_ENOUGH_CUBE = 6,
			
			[global::ProtoBuf.ProtoEnum(Name=@"OCCUPIED_HOME_PLACE", Value=7)]
			OCCUPIED_HOME_PLACE = 7,
			
			[global::ProtoBuf.ProtoEnum(Name=@"EXCEED_ROOM_LIMIT", Value=8)]
			EXCEED_ROOM_LIMIT = 8,
			
			/// <summary>
			/// Shared names carry different numbers across the three Buy responses. This member is
			/// 9 here but 7 in the floor and wall enums, and UNKNOWN_BUILDING_TYPE is 11 here but 9
			/// there. Convert between these enums by name rather than by casting the integer.
			/// </summary>
			[global::ProtoBuf.ProtoEnum(Name=@"QUERY_JUDGE_INFO_ERROR", Value=9)]
			QUERY_JUDGE_INFO_ERROR = 9,
			
			[global::ProtoBuf.ProtoEnum(Name=@"CHECK_DECORATION_ERROR", Value=10)]
			CHECK_DECORATION_ERROR = 10,
			
			[global::ProtoBuf.ProtoEnum(Name=@"UNKNOWN_BUILDING_TYPE", Value=11)]
			UNKNOWN_BUILDING_TYPE = 11,
			
			[global::ProtoBuf.ProtoEnum(Name=@"EMPTY_BACKGROUND_RETURN", Value=12)]
			EMPTY_BACKGROUND_RETURN = 12
		}
		
		/// <summary>
		/// Holds 0, which none of the members above use, until code is assigned.
		/// </summary>
		private BuyUserRoomDecorationProtoResponse.ResponseCode _code;
		private int _cube;
		private int _luxury;
		private int _reputation;
		private global::ProtoBuf.IExtension extensionObject;

    public BuyUserRoomDecorationProtoResponse() { }

    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
			
		/// <summary>
		/// Required, so the enum's wire number is always written; for example, SUCCESS goes out as
		/// 08 02.
		/// </summary>
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"code", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public BuyUserRoomDecorationProtoResponse.ResponseCode code
		{
			get { return _code; }
			set { _code = value; }
		}
    /// <summary>
    /// Only this response carries cube. The floor and wall responses start their optional fields
    /// with luxury at tag 2 instead of tag 3.
    /// </summary>
    [global::System.ComponentModel.DefaultValue(default(int))]
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"cube", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int cube
		{
			get { return _cube; }
			set { _cube = value; }
		}
    [global::System.ComponentModel.DefaultValue(default(int))]
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"luxury", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int luxury
    {
      get { return _luxury; }
      set { _luxury = value; }
    }
    [global::System.ComponentModel.DefaultValue(default(int))]
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"reputation", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int reputation
    {
      get { return _reputation; }
      set { _reputation = value; }
    }
  }
	
	/// <summary>
	/// Same field set as the decoration request without x, z and r, so the tags shift: buildingType
	/// is field 3 and regionIndex is field 4 here, against 6 and 7 there. Data copied between the
	/// two types must go by property, not by field number.
	/// </summary>
	[global::ProtoBuf.ProtoContract(Name=@"BuyUserRoomFloorProtoRequest")]
  [global::System.Serializable]
	public class BuyUserRoomFloorProtoRequest : global::ProtoBuf.IExtensible
	{
		private string _userId;
		private int _id;
		private int _buildingType;
		private int _regionIndex;
		private int _blockId;
		private int _brickX;
		private int _brickZ;
		private global::ProtoBuf.IExtension extensionObject;

    public BuyUserRoomFloorProtoRequest() { }

    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }

		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"userId", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public string userId
		{
			get { return _userId; }
			set { _userId = value; }
		}
		[global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int id
		{
			get { return _id; }
			set { _id = value; }
		}
		[global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"buildingType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int buildingType
		{
			get { return _buildingType; }
			set { _buildingType = value; }
		}
    [global::System.ComponentModel.DefaultValue(default(int))]
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"regionIndex", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int regionIndex
    {
      get { return _regionIndex; }
      set { _regionIndex = value; }
    }
    [global::System.ComponentModel.DefaultValue(default(int))]
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"blockId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int blockId
    {
      get { return _blockId; }
      set { _blockId = value; }
    }
    [global::System.ComponentModel.DefaultValue(default(int))]
    [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"brickX", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int brickX
    {
      get { return _brickX; }
      set { _brickX = value; }
    }
    [global::System.ComponentModel.DefaultValue(default(int))]
		[global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"brickZ", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int brickZ
		{
			get { return _brickZ; }
			set { _brickZ = value; }
		}
  }
	
	/// <summary>
	/// Required code at tag 1, optional luxury and reputation at 2 and 3, and a repeated userProp
	/// at 4. There is no cube field here, unlike the decoration response.
	/// </summary>
	[global::ProtoBuf.ProtoContract(Name=@"BuyUserRoomFloorProtoResponse")]
  [global::System.Serializable]
	public class BuyUserRoomFloorProtoResponse : global::ProtoBuf.IExtensible
	{
		[global::ProtoBuf.ProtoContract(Name=@"ResponseCode")]
		public enum ResponseCode
		{
			
			[global::ProtoBuf.ProtoEnum(Name=@"NONE", Value=1)]
			NONE = 1,
			
			[global::ProtoBuf.ProtoEnum(Name=@"SUCCESS", Value=2)]
			SUCCESS = 2,
			
			[global::ProtoBuf.ProtoEnum(Name=@"DB_NOT_ENOUGH_CUBE", Value=3)]
			DB_NOT_ENOUGH_CUBE = 3,
			
			[global::ProtoBuf.ProtoEnum(Name=@"GENERAL_DB_ERROR", Value=4)]
			GENERAL_DB_ERROR = 4,
			
			/// <summary>
			/// Value 5 holds this message kind's price error, as QUERY_DECORATION_PRICE_ERROR and
			/// QUERY_WALL_PRICE_ERROR do in the sibling enums. That shared slot is one of the few
			/// numbers that line up across them.
			/// </summary>
			[global::ProtoBuf.ProtoEnum(Name=@"QUERY_FLOOR_PRICE_ERROR", Value=5)]
			QUERY_FLOOR_PRICE_ERROR = 5,
			
			[global::ProtoBuf.ProtoEnum(Name=@"NOT_ENOUGH_CUBE", Value=6)]
			NOT_ENOUGH_CUBE = 6,
			
			[global::ProtoBuf.ProtoEnum(Name=@"QUERY_JUDGE_INFO_ERROR", Value=7)]
			QUERY_JUDGE_INFO_ERROR = 7,
			
			[global::ProtoBuf.ProtoEnum(Name=@"UPDATE_FLOOR_DB_ERROR", Value=8)]
			UPDATE_FLOOR_DB_ERROR = 8,
			
			[global::ProtoBuf.ProtoEnum(Name=@"UNKNOWN_BUILDING_TYPE", Value=9)]
			UNKNOWN_BUILDING_TYPE = 9,
			
			[global::ProtoBuf.ProtoEnum(Name=@"EMPTY_BACKGROUND_RETURN", Value=10)]
			EMPTY_BACKGROUND_RETURN = 10,
			
			/// <summary>
			/// Value 11 here and CAN_NOT_CHANGE_SAME_WALL in the wall enum have no counterpart in
			/// the decoration enum, where 11 means UNKNOWN_BUILDING_TYPE.
			/// </summary>
			[global::ProtoBuf.ProtoEnum(Name=@"CAN_NOT_CHANGE_SAME_FLOOR", Value=11)]
			CAN_NOT_CHANGE_SAME_FLOOR = 11
		}
		
		/// <summary>
		/// Created once and never replaced, because the field is readonly and the property has only
		/// a getter. protobuf-net therefore fills it by adding decoded entries to this same list.
		/// Deserializing into an instance that already holds entries appends to them rather than
		/// clearing them first.
		/// </summary>
		private readonly global::System.Collections.Generic.List<PropInfoProto> _userProp = new global::System.Collections.Generic.List<PropInfoProto>();
		private BuyUserRoomFloorProtoResponse.ResponseCode _code;
		private int _luxury;
		private int _reputation;
		private global::ProtoBuf.IExtension extensionObject;

    public BuyUserRoomFloorProtoResponse() { }

    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
			
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"code", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public BuyUserRoomFloorProtoResponse.ResponseCode code
		{
			get { return _code; }
			set { _code = value; }
		}
    [global::System.ComponentModel.DefaultValue(default(int))]
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"luxury", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int luxury
		{
			get { return _luxury; }
			set { _luxury = value; }
		}
    [global::System.ComponentModel.DefaultValue(default(int))]
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"reputation", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int reputation
    {
      get { return _reputation; }
      set { _reputation = value; }
    }
    /// <summary>
    /// A repeated field with no IsRequired: each entry is written as its own field-4 record, and an
    /// empty list writes nothing. An empty list and a missing field read back the same.
    /// </summary>
    [global::ProtoBuf.ProtoMember(4, Name=@"userProp", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<PropInfoProto> userProp
		{
			get { return _userProp; }
		}
  }
	
	/// <summary>
	/// The field layout matches BuyUserRoomFloorProtoRequest tag for tag, so the two differ only in
	/// contract name and type. Bytes written for one decode into the other.
	/// </summary>
	[global::ProtoBuf.ProtoContract(Name=@"BuyUserRoomWallProtoRequest")]
  [global::System.Serializable]
	public class BuyUserRoomWallProtoRequest : global::ProtoBuf.IExtensible
	{
		private string _userId;
		private int _id;
		private int _buildingType;
		private int _regionIndex;
		private int _blockId;
		private int _brickX;
		private int _brickZ;
		private global::ProtoBuf.IExtension extensionObject;

    public BuyUserRoomWallProtoRequest() { }

    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }

		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"userId", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public string userId
		{
			get { return _userId; }
			set { _userId = value; }
		}
		[global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int id
		{
			get { return _id; }
			set { _id = value; }
		}
		[global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"buildingType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int buildingType
		{
			get { return _buildingType; }
			set { _buildingType = value; }
		}
    /// <summary>
    /// Optional like the floor request's regionIndex: 0 is omitted on write and read back as 0.
    /// </summary>
    [global::System.ComponentModel.DefaultValue(default(int))]
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"regionIndex", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int regionIndex
    {
      get { return _regionIndex; }
      set { _regionIndex = value; }
    }
    [global::System.ComponentModel.DefaultValue(default(int))]
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"blockId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int blockId
    {
      get { return _blockId; }
      set { _blockId = value; }
    }
    [global::System.ComponentModel.DefaultValue(default(int))]
    [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"brickX", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int brickX
    {
      get { return _brickX; }
      set { _brickX = value; }
    }
    [global::System.ComponentModel.DefaultValue(default(int))]
		[global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"brickZ", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int brickZ
		{
			get { return _brickZ; }
			set { _brickZ = value; }
		}
  }
	
	/// <summary>
	/// Same layout as the floor response, with tags 1 to 4 for code, luxury, reputation and
	/// userProp. Only the enum's price and update error names differ.
	/// </summary>
	[global::ProtoBuf.ProtoContract(Name=@"BuyUserRoomWallProtoResponse")]
  [global::System.Serializable]
	public class BuyUserRoomWallProtoResponse : global::ProtoBuf.IExtensible
	{
		[global::ProtoBuf.ProtoContract(Name=@"ResponseCode")]
		public enum ResponseCode
		{
			
			[global::ProtoBuf.ProtoEnum(Name=@"NONE", Value=1)]
			NONE = 1,
			
			[global::ProtoBuf.ProtoEnum(Name=@"SUCCESS", Value=2)]
			SUCCESS = 2,
			
			[global::ProtoBuf.ProtoEnum(Name=@"DB_NOT_ENOUGH_CUBE", Value=3)]
			DB_NOT_ENOUGH_CUBE = 3,
			
			[global::ProtoBuf.ProtoEnum(Name=@"GENERAL_DB_ERROR", Value=4)]
			GENERAL_DB_ERROR = 4,
			
			[global::ProtoBuf.ProtoEnum(Name=@"QUERY_WALL_PRICE_ERROR", Value=5)]
			QUERY_WALL_PRICE_ERROR = 5,
			
			[global::ProtoBuf.ProtoEnum(Name=@"NOT_ENOUGH_CUBE", Value=6)]
			NOT_ENOUGH_CUBE = 6,
			
			[global::ProtoBuf.ProtoEnum(Name=@"QUERY_JUDGE_INFO_ERROR", Value=7)]
			QUERY_JUDGE_INFO_ERROR = 7,
			
			[global::ProtoBuf.ProtoEnum(Name=@"UPDATE_WALL_DB_ERROR", Value=8)]
			UPDATE_WALL_DB_ERROR = 8,
			
			[global::ProtoBuf.ProtoEnum(Name=@"UNKNOWN_BUILDING_TYPE", Value=9)]
			UNKNOWN_BUILDING_TYPE = 9,
			
			[global::ProtoBuf.ProtoEnum(Name=@"EMPTY_BACKGROUND_RETURN", Value=10)]
			EMPTY_BACKGROUND_RETURN = 10,
			
			/// <summary>
			/// Value 11 here mirrors CAN_NOT_CHANGE_SAME_FLOOR in the floor enum.
			/// </summary>
			[global::ProtoBuf.ProtoEnum(Name=@"CAN_NOT_CHANGE_SAME_WALL", Value=11)]
			CAN_NOT_CHANGE_SAME_WALL = 11
		}
		
		/// <summary>
		/// Readonly and getter-only as in the floor response, so protobuf-net appends to it in
		/// place.
		/// </summary>
		private readonly global::System.Collections.Generic.List<PropInfoProto> _userProp = new global::System.Collections.Generic.List<PropInfoProto>();
		private BuyUserRoomWallProtoResponse.ResponseCode _code;
		private int _luxury;
		private int _reputation;
		private global::ProtoBuf.IExtension extensionObject;

    public BuyUserRoomWallProtoResponse() { }

    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
			
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"code", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public BuyUserRoomWallProtoResponse.ResponseCode code
		{
			get { return _code; }
			set { _code = value; }
		}
    [global::System.ComponentModel.DefaultValue(default(int))]
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"luxury", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int luxury
		{
			get { return _luxury; }
			set { _luxury = value; }
		}
    [global::System.ComponentModel.DefaultValue(default(int))]
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"reputation", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int reputation
    {
      get { return _reputation; }
      set { _reputation = value; }
    }
    [global::ProtoBuf.ProtoMember(4, Name=@"userProp", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<PropInfoProto> userProp
		{
			get { return _userProp; }
		}
  }
	
	/// <summary>
	/// A single required string. The whole message is key 0x0A, a length, and the UTF-8 bytes of
	/// userId.
	/// </summary>
	[global::ProtoBuf.ProtoContract(Name=@"CancelFlyProtoRequest")]
  [global::System.Serializable]
	public class CancelFlyProtoRequest : global::ProtoBuf.IExtensible
	{
		private string _userId;
		private global::ProtoBuf.IExtension extensionObject;

    public CancelFlyProtoRequest() { }

    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }

		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"userId", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public string userId
		{
			get { return _userId; }
			set { _userId = value; }
		}
  }
	
	[global::ProtoBuf.ProtoContract(Name=@"CancelFlyProtoResponse")]
  [global::System.Serializable]
	public class CancelFlyProtoResponse : global::ProtoBuf.IExtensible
	{
		/// <summary>
		/// Three members numbered 1 to 3. As in the other enums, 0 is not one of them, although a
		/// new instance holds 0 in _code until code is assigned.
		/// </summary>
		[global::ProtoBuf.ProtoContract(Name=@"ResponseCode")]
		public enum ResponseCode
		{
			
			[global::ProtoBuf.ProtoEnum(Name=@"NONE", Value=1)]
			NONE = 1,
			
			[global::ProtoBuf.ProtoEnum(Name=@"SUCCESS", Value=2)]
			SUCCESS = 2,
			
			[global::ProtoBuf.ProtoEnum(Name=@"INVALID_USERID_WHEN_UPDATE", Value=3)]
			INVALID_USERID_WHEN_UPDATE = 3
		}
		
		private CancelFlyProtoResponse.ResponseCode _code;
		private global::ProtoBuf.IExtension extensionObject;

    public CancelFlyProtoResponse() { }

    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
			
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"code", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public CancelFlyProtoResponse.ResponseCode code
		{
			get { return _code; }
			set { _code = value; }
		}
  }
	
	/// <summary>
	/// All three fields are required, so regionIndex and questId are written even when 0. In the
	/// Buy requests, regionIndex is optional instead.
	/// </summary>
	[global::ProtoBuf.ProtoContract(Name=@"CancelQuestProtoRequest")]
  [global::System.Serializable]
	public class CancelQuestProtoRequest : global::ProtoBuf.IExtensible
	{
		private string _userId;
		private int _regionIndex;
		private int _questId;
		private global::ProtoBuf.IExtension extensionObject;

    public CancelQuestProtoRequest() { }

    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }

		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"userId", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public string userId
		{
			get { return _userId; }
			set { _userId = value; }
		}
		/// <summary>
		/// Field 2 here, while regionIndex sits at tag 7, 4 or 3 in the other requests.
		/// </summary>
		[global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"regionIndex", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int regionIndex
		{
			get { return _regionIndex; }
			set { _regionIndex = value; }
		}
		[global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"questId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int questId
		{
			get { return _questId; }
			set { _questId = value; }
		}
  }
	
	/// <summary>
	/// The enum has only NONE and SUCCESS. nextQuestId is optional and omitted when 0, so 0 on read
	/// covers both an unset value and a zero value.
	/// </summary>
	[global::ProtoBuf.ProtoContract(Name=@"CancelQuestProtoResponse")]
  [global::System.Serializable]
	public class CancelQuestProtoResponse : global::ProtoBuf.IExtensible
	{
		[global::ProtoBuf.ProtoContract(Name=@"ResponseCode")]
		public enum ResponseCode
		{
			
			[global::ProtoBuf.ProtoEnum(Name=@"NONE", Value=1)]
			NONE = 1,
			
			[global::ProtoBuf.ProtoEnum(Name=@"SUCCESS", Value=2)]
			SUCCESS = 2
		}
		
		private CancelQuestProtoResponse.ResponseCode _code;
		private int _nextQuestId;
		private global::ProtoBuf.IExtension extensionObject;

    public CancelQuestProtoResponse() { }

    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
			
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"code", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public CancelQuestProtoResponse.ResponseCode code
		{
			get { return _code; }
			set { _code = value; }
		}
    /// <summary>
    /// Optional with default 0; any other value, for example 12, is written as 10 0C.
    /// </summary>
    [global::System.ComponentModel.DefaultValue(default(int))]
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"nextQuestId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int nextQuestId
		{
			get { return _nextQuestId; }
			set { _nextQuestId = value; }
		}
  }
	
	/// <summary>
	/// All seven fields are required, including the location fields that the Buy requests mark
	/// optional, so each is written even when 0. slotId at field 7 has no counterpart in the Buy
	/// requests.
	/// </summary>
	[global::ProtoBuf.ProtoContract(Name=@"CancelStockProtoRequest")]
  [global::System.Serializable]
	public class CancelStockProtoRequest : global::ProtoBuf.IExtensible
	{
		private string _userId;
		private int _buildingType;
		private int _regionIndex;
		private int _blockId;
		private int _brickX;
		private int _brickZ;
		private int _slotId;
		private global::ProtoBuf.IExtension extensionObject;

    public CancelStockProtoRequest() { }

    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }

		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"userId", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public string userId
		{
			get { return _userId; }
			set { _userId = value; }
		}
		[global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"buildingType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int buildingType
		{
			get { return _buildingType; }
			set { _buildingType = value; }
		}
		[global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"regionIndex", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int regionIndex
		{
			get { return _regionIndex; }
			set { _regionIndex = value; }
		}
		[global::ProtoBuf.ProtoMember(4, IsRequired = true, Name=@"blockId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int blockId
		{
			get { return _blockId; }
			set { _blockId = value; }
		}
		[global::ProtoBuf.ProtoMember(5, IsRequired = true, Name=@"brickX", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int brickX
		{
			get { return _brickX; }
			set { _brickX = value; }
		}
		[global::ProtoBuf.ProtoMember(6, IsRequired = true, Name=@"brickZ", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int brickZ
		{
			get { return _brickZ; }
			set { _brickZ = value; }
		}
		/// <summary>
		/// Required, so slotId = 0 is still written as 38 00.
		/// </summary>
		[global::ProtoBuf.ProtoMember(7, IsRequired = true, Name=@"slotId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int slotId
		{
			get { return _slotId; }
			set { _slotId = value; }
		}
  }
	
	[global::ProtoBuf.ProtoContract(Name=@"CancelStockProtoResponse")]
  [global::System.Serializable]
	public class CancelStockProtoResponse : global::ProtoBuf.IExtensible
	{
		[global::ProtoBuf.ProtoContract(Name=@"ResponseCode")]
		public enum ResponseCode
		{
			
			[global::ProtoBuf.ProtoEnum(Name=@"NONE", Value=1)]
			NONE = 1,
			
			[global::ProtoBuf.ProtoEnum(Name=@"SUCCESS", Value=2)]
			SUCCESS = 2,
			
			/// <summary>
			/// Values 3 and 4 here do not line up with DB_NOT_ENOUGH_CUBE, GENERAL_DB_ERROR or the
			/// QUERY_JUDGE_INFO_ERROR values of the other enums. Each enum must be read with its
			/// own message type.
			/// </summary>
			[global::ProtoBuf.ProtoEnum(Name=@"UPDATE_SHOP_SLOT_DB_ERROR_SE", Value=3)]
			UPDATE_SHOP_SLOT_DB_ERROR_SE = 3,
			
			[global::ProtoBuf.ProtoEnum(Name=@"QUERY_JUDGE_INFO_ERROR_SE", Value=4)]
			QUERY_JUDGE_INFO_ERROR_SE = 4,
			
			[global::ProtoBuf.ProtoEnum(Name=@"SHOPSLOT_IS_LOCKED", Value=5)]
			SHOPSLOT_IS_LOCKED = 5,
			
			[global::ProtoBuf.ProtoEnum(Name=@"SHOPSLOT_IS_EMPTY", Value=6)]
			SHOPSLOT_IS_EMPTY = 6
		}
		
		/// <summary>
		/// Readonly and filled in place, like the floor and wall lists, so decoding into a reused
		/// instance appends entries.
		/// </summary>
		private readonly global::System.Collections.Generic.List<PropInfoProto> _userProp = new global::System.Collections.Generic.List<PropInfoProto>();
		private CancelStockProtoResponse.ResponseCode _code;
		private global::ProtoBuf.IExtension extensionObject;

    public CancelStockProtoResponse() { }

    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
			
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"code", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public CancelStockProtoResponse.ResponseCode code
		{
			get { return _code; }
			set { _code = value; }
		}
    /// <summary>
    /// Tag 2 for this list differs from tag 4 in the floor and wall responses, because code is the
    /// only field before it. Code that handles several responses cannot assume one tag for
    /// userProp.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, Name=@"userProp", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<PropInfoProto> userProp
		{
			get { return _userProp; }
		}
  }
}
