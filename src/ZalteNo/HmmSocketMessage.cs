#pragma warning disable 1591, 0612, 3021
#region Designer generated code

namespace ZalteNo {
  /// <summary>
  /// Name sets the message name protobuf-net uses when it builds a schema or resolves the contract
  /// by name; the binary form carries only field numbers and wire types, so renaming the C# class
  /// leaves encoded bytes unchanged.
  /// </summary>
  [global::ProtoBuf.ProtoContract(Name=@"HmmSocketMessage")]
  [global::System.Serializable]
  public class HmmSocketMessage : global::ProtoBuf.IExtensible {
    /// <summary>
    /// The public parameterless constructor lets protobuf-net create an instance before it fills
    /// fields during a read. Field initializers run as part of construction, so a field absent from
    /// the input keeps its initial value, such as NoneCodeType for code or null for nestedProtoMsg.
    /// </summary>
    public HmmSocketMessage() {}
    /// <summary>
    /// _requestId has no initializer, so a new instance holds null until a caller sets it or a read
    /// fills it.
    /// </summary>
    private string _requestId;
    /// <summary>
    /// Field 1 is written with key byte 0x0A (field 1 shifted left three bits, OR wire type 2 for
    /// length-delimited), then the UTF-8 byte length as a varint, then the bytes. IsRequired takes
    /// this member out of the default-value skip that the optional members below rely on.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"requestId", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string requestId {
      get { return _requestId; }
      // The setter keeps the reference exactly as given; nothing checks for null, length or
      // format, so the id is encoded just as the caller assigned it.
      set { _requestId = value; }
    }
    /// <summary>
    /// _messageType starts at the enum's zero value, NoneMessageType, until it is assigned or read
    /// from the wire.
    /// </summary>
    private HmmSocketMessage.MessageType _messageType;
    /// <summary>
    /// TwosComplement encodes the enum's integer as a plain varint under key byte 0x10 (field 2,
    /// wire type 0). Because the field is required it is written even for NoneMessageType, giving
    /// 0x10 0x00. CreateUserProfileRequest 10007 becomes 0x10 0x97 0x4E, since 10007 is 78 times
    /// 128 plus 23; a value of 20001 or more needs three varint bytes, because 16384 ≤ 20001 &lt;
    /// 2097152.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"messageType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public HmmSocketMessage.MessageType messageType {
      get { return _messageType; }
      // Any integer cast to MessageType is stored here, including numbers with no named member;
      // the property does no range check.
      set { _messageType = value; }
    }
    /// <summary>
    /// The initializer gives code the same value as its DefaultValue attribute. The two must stay
    /// equal: if they differed, a freshly built message would hold a value the serializer sees as
    /// non-default and writes on every send, and a read without field 3 would leave a value other
    /// than the declared default.
    /// </summary>
    private HmmSocketMessage.CodeType _code = HmmSocketMessage.CodeType.NoneCodeType;
    /// <summary>
    /// Field 3 uses key byte 0x18 (field 3, wire type 0). As an optional member with DefaultValue
    /// NoneCodeType, it is left out whenever it holds 0, so only a non-zero code costs any bytes.
    /// </summary>
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"code", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(HmmSocketMessage.CodeType.NoneCodeType)]
    public HmmSocketMessage.CodeType code {
      get { return _code; }
      set { _code = value; }
    }
    /// <summary>
    /// nestedProtoMsg starts null, matching its DefaultValue of null, so an unset payload adds no
    /// bytes to the encoded message.
    /// </summary>
    private byte[] _nestedProtoMsg = null;
    /// <summary>
    /// Field 4 is length-delimited with key byte 0x22 (4 shifted left three bits, OR 2). A 300-byte
    /// payload encodes as 0x22, the varint length 0xAC 0x02, then the 300 bytes, 303 bytes in all.
    /// The property neither parses nor inspects the array, so giving its content meaning is up to
    /// whoever fills and reads it.
    /// </summary>
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"nestedProtoMsg", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public byte[] nestedProtoMsg {
      get { return _nestedProtoMsg; }
      // The setter stores the array reference itself, so a caller that changes the array after
      // assigning it also changes what a later serialization of this message writes.
      set { _nestedProtoMsg = value; }
    }
    /// <summary>
    /// _checksum has no initializer, so it starts at 0, the same value its DefaultValue names.
    /// </summary>
    private int _checksum;
    /// <summary>
    /// Field 5 has key byte 0x28, and with DefaultValue 0 a checksum of 0 is not written at all.
    /// TwosComplement sign-extends a negative int to 64 bits before varint encoding, so -1 takes
    /// ten bytes after the key while 1000 takes two. Nothing in this class computes or verifies the
    /// value.
    /// </summary>
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"checksum", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int checksum {
      get { return _checksum; }
      set { _checksum = value; }
    }
    /// <summary>
    /// extensionObject holds field data read from the wire whose numbers match none of fields 1 to
    /// 5, so protobuf-net can write it back out on the next serialization; it stays null until
    /// protobuf-net asks for it with createIfMissing true.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    /// <summary>
    /// This is an explicit interface implementation, reachable only through an IExtensible
    /// reference. Extensible.GetExtensionObject takes the field by ref so it can create and store
    /// an extension on first request when createIfMissing is true; with false it returns whatever
    /// is already there, which may be null.
    /// </summary>
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    /// <summary>
    /// MessageType supplies the numbers carried in field 2. Apart from the zero member, the two
    /// error responses and the push members, entries come in pairs where the request has an odd
    /// value and its response the next even one. The thousands and hundreds digits group related
    /// pairs, for example 10301 to 10320 for building messages.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name=@"MessageType")]
    public enum MessageType {
      
      /// <summary>
      /// NoneMessageType is the zero value, the one a new HmmSocketMessage holds; since field 2 is
      /// required, it is still sent as 0 rather than left out.
      /// </summary>
      [global::ProtoBuf.ProtoEnum(Name=@"NoneMessageType", Value=0)]
      NoneMessageType = 0,
      /// <summary>
      /// CreateUserProfileRequest 10007 and CreateUserProfileResponse 10008 show the pairing:
      /// adding 1 to the value of any member ending in Request gives its response. Numbers between
      /// pairs are sometimes skipped, such as 10025, 10026, 10035 and 10036, and have no member.
      /// </summary>
      [global::ProtoBuf.ProtoEnum(Name=@"CreateUserProfileRequest", Value=10007)]
      CreateUserProfileRequest = 10007,
      [global::ProtoBuf.ProtoEnum(Name=@"CreateUserProfileResponse", Value=10008)]
      CreateUserProfileResponse = 10008,
      [global::ProtoBuf.ProtoEnum(Name=@"QueryUserProfileRequest", Value=10009)]
      QueryUserProfileRequest = 10009,
      [global::ProtoBuf.ProtoEnum(Name=@"QueryUserProfileResponse", Value=10010)]
      QueryUserProfileResponse = 10010,
      [global::ProtoBuf.ProtoEnum(Name=@"ReportClientUserIdRequest", Value=10011)]
      ReportClientUserIdRequest = 10011,
      [global::ProtoBuf.ProtoEnum(Name=@"ReportClientUserIdResponse", Value=10012)]
      ReportClientUserIdResponse = 10012,
      [global::ProtoBuf.ProtoEnum(Name=@"QueryOtherUserListInOneBlockRequest", Value=10013)]
      QueryOtherUserListInOneBlockRequest = 10013,
      [global::ProtoBuf.ProtoEnum(Name=@"QueryOtherUserListInOneBlockResponse", Value=10014)]
      QueryOtherUserListInOneBlockResponse = 10014,
      [global::ProtoBuf.ProtoEnum(Name=@"QueryOtherUserProfileRequest", Value=10015)]
      QueryOtherUserProfileRequest = 10015,
      [global::ProtoBuf.ProtoEnum(Name=@"QueryOtherUserProfileResponse", Value=10016)]
      QueryOtherUserProfileResponse = 10016,
      [global::ProtoBuf.ProtoEnum(Name=@"UpdateUserLoLaRequest", Value=10017)]
      UpdateUserLoLaRequest = 10017,
      [global::ProtoBuf.ProtoEnum(Name=@"UpdateUserLoLaResponse", Value=10018)]
      UpdateUserLoLaResponse = 10018,
      [global::ProtoBuf.ProtoEnum(Name=@"QueryUserPartTimeRequest", Value=10019)]
      QueryUserPartTimeRequest = 10019,
      [global::ProtoBuf.ProtoEnum(Name=@"QueryUserPartTimeResponse", Value=10020)]
      QueryUserPartTimeResponse = 10020,
      [global::ProtoBuf.ProtoEnum(Name=@"ReportUserBlocksLoLaRequest", Value=10021)]
      ReportUserBlocksLoLaRequest = 10021,
      [global::ProtoBuf.ProtoEnum(Name=@"ReportUserBlocksLoLaResponse", Value=10022)]
      ReportUserBlocksLoLaResponse = 10022,
      [global::ProtoBuf.ProtoEnum(Name=@"QueryUserLoLaRequest", Value=10023)]
      QueryUserLoLaRequest = 10023,
      [global::ProtoBuf.ProtoEnum(Name=@"QueryUserLoLaResponse", Value=10024)]
      QueryUserLoLaResponse = 10024,
      [global::ProtoBuf.ProtoEnum(Name=@"IAmDyingRequest", Value=10027)]
      IAmDyingRequest = 10027,
      [global::ProtoBuf.ProtoEnum(Name=@"IAmDyingResponse", Value=10028)]
      IAmDyingResponse = 10028,
      [global::ProtoBuf.ProtoEnum(Name=@"ReviveRequest", Value=10029)]
      ReviveRequest = 10029,
      [global::ProtoBuf.ProtoEnum(Name=@"ReviveResponse", Value=10030)]
      ReviveResponse = 10030,
      [global::ProtoBuf.ProtoEnum(Name=@"QueryOtherUserProfileListRequest", Value=10031)]
      QueryOtherUserProfileListRequest = 10031,
      [global::ProtoBuf.ProtoEnum(Name=@"QueryOtherUserProfileListResponse", Value=10032)]
      QueryOtherUserProfileListResponse = 10032,
      [global::ProtoBuf.ProtoEnum(Name=@"UploadUserGuideFlagRequest", Value=10033)]
      UploadUserGuideFlagRequest = 10033,
      [global::ProtoBuf.ProtoEnum(Name=@"UploadUserGuideFlagResponse", Value=10034)]
      UploadUserGuideFlagResponse = 10034,
      [global::ProtoBuf.ProtoEnum(Name=@"UploadUserGuideStepRequest", Value=10037)]
      UploadUserGuideStepRequest = 10037,
      [global::ProtoBuf.ProtoEnum(Name=@"UploadUserGuideStepResponse", Value=10038)]
      UploadUserGuideStepResponse = 10038,
      [global::ProtoBuf.ProtoEnum(Name=@"UploadPersonalResourceRequest", Value=10039)]
      UploadPersonalResourceRequest = 10039,
      [global::ProtoBuf.ProtoEnum(Name=@"UploadPersonalResourceResponse", Value=10040)]
      UploadPersonalResourceResponse = 10040,
      [global::ProtoBuf.ProtoEnum(Name=@"QueryCompletedQuestCntRequest", Value=10041)]
      QueryCompletedQuestCntRequest = 10041,
      [global::ProtoBuf.ProtoEnum(Name=@"QueryCompletedQuestCntResponse", Value=10042)]
      QueryCompletedQuestCntResponse = 10042,
      [global::ProtoBuf.ProtoEnum(Name=@"RandomNewCharaterNameRequest", Value=10043)]
      RandomNewCharaterNameRequest = 10043,
      [global::ProtoBuf.ProtoEnum(Name=@"RandomNewCharaterNameResponse", Value=10044)]
      RandomNewCharaterNameResponse = 10044,
      [global::ProtoBuf.ProtoEnum(Name=@"UnlockBuildingRequest", Value=10045)]
      UnlockBuildingRequest = 10045,
      [global::ProtoBuf.ProtoEnum(Name=@"UnlockBuildingResponse", Value=10046)]
      UnlockBuildingResponse = 10046,
      [global::ProtoBuf.ProtoEnum(Name=@"QueryUserMapPointListRequest", Value=10047)]
      QueryUserMapPointListRequest = 10047,
      [global::ProtoBuf.ProtoEnum(Name=@"QueryUserMapPointListResponse", Value=10048)]
      QueryUserMapPointListResponse = 10048,
      [global::ProtoBuf.ProtoEnum(Name=@"RefreshUserDailyDataRequest", Value=10049)]
      RefreshUserDailyDataRequest = 10049,
      [global::ProtoBuf.ProtoEnum(Name=@"RefreshUserDailyDataResponse", Value=10050)]
      RefreshUserDailyDataResponse = 10050,
      [global::ProtoBuf.ProtoEnum(Name=@"QueryUserGoDistanceRequest", Value=10051)]
      QueryUserGoDistanceRequest = 10051,
      [global::ProtoBuf.ProtoEnum(Name=@"QueryUserGoDistanceResponse", Value=10052)]
      QueryUserGoDistanceResponse = 10052,
      [global::ProtoBuf.ProtoEnum(Name=@"FinishUserGoDistanceRequest", Value=10053)]
      FinishUserGoDistanceRequest = 10053,
      [global::ProtoBuf.ProtoEnum(Name=@"FinishUserGoDistanceResponse", Value=10054)]
      FinishUserGoDistanceResponse = 10054,
      [global::ProtoBuf.ProtoEnum(Name=@"QueryUserGuildInfoRequest", Value=10055)]
      QueryUserGuildInfoRequest = 10055,
      [global::ProtoBuf.ProtoEnum(Name=@"QueryUserGuildInfoResponse", Value=10056)]
      QueryUserGuildInfoResponse = 10056,
      /// <summary>
      /// HeartbeatRequest and HeartbeatResponse sit in the middle of the 100xx block like any other
      /// pair; the envelope has no separate keep-alive field, so a heartbeat is told apart only by
      /// this type number.
      /// </summary>
      [global::ProtoBuf.ProtoEnum(Name=@"HeartbeatRequest", Value=10057)]
      HeartbeatRequest = 10057,
      [global::ProtoBuf.ProtoEnum(Name=@"HeartbeatResponse", Value=10058)]
      HeartbeatResponse = 10058,
      [global::ProtoBuf.ProtoEnum(Name=@"ChangeUserNameRequest", Value=10059)]
      ChangeUserNameRequest = 10059,
      [global::ProtoBuf.ProtoEnum(Name=@"ChangeUserNameResponse", Value=10060)]
      ChangeUserNameResponse = 10060,
      [global::ProtoBuf.ProtoEnum(Name=@"QueryUserInvitationRequest", Value=10061)]
      QueryUserInvitationRequest = 10061,
      [global::ProtoBuf.ProtoEnum(Name=@"QueryUserInvitationResponse", Value=10062)]
      QueryUserInvitationResponse = 10062,
      [global::ProtoBuf.ProtoEnum(Name=@"RewardInvitationRequest", Value=10063)]
      RewardInvitationRequest = 10063,
      [global::ProtoBuf.ProtoEnum(Name=@"RewardInvitationResponse", Value=10064)]
      RewardInvitationResponse = 10064,
      [global::ProtoBuf.ProtoEnum(Name=@"QueryUserTowerInfoRequest", Value=10065)]
      QueryUserTowerInfoRequest = 10065,
      [global::ProtoBuf.ProtoEnum(Name=@"QueryUserTowerInfoResponse", Value=10066)]
      QueryUserTowerInfoResponse = 10066,
      [global::ProtoBuf.ProtoEnum(Name=@"CompleteUserTowerRequest", Value=10067)]
      CompleteUserTowerRequest = 10067,
      [global::ProtoBuf.ProtoEnum(Name=@"CompleteUserTowerResponse", Value=10068)]
      CompleteUserTowerResponse = 10068,
      /// <summary>
      /// The 101xx block holds two pairs, 10101/10102 and 10105/10106, with 10103 and 10104 unused;
      /// each new hundreds block restarts its numbering at 01.
      /// </summary>
      [global::ProtoBuf.ProtoEnum(Name=@"ThrowMoneyRequest", Value=10101)]
      ThrowMoneyRequest = 10101,
      [global::ProtoBuf.ProtoEnum(Name=@"ThrowMoneyResponse", Value=10102)]
      ThrowMoneyResponse = 10102,
      [global::ProtoBuf.ProtoEnum(Name=@"SponsorRequest", Value=10105)]
      SponsorRequest = 10105,
      [global::ProtoBuf.ProtoEnum(Name=@"SponsorResponse", Value=10106)]
      SponsorResponse = 10106,
      /// <summary>
      /// The auction block runs from 10201 to 10210 with 10205 and 10206 skipped, so
      /// GetBackUserAuctionMoneyRequest follows QueryAuctionCollectionResponse with a gap of three.
      /// </summary>
      [global::ProtoBuf.ProtoEnum(Name=@"BidPriceInAuctionRequest", Value=10201)]
      BidPriceInAuctionRequest = 10201,
      [global::ProtoBuf.ProtoEnum(Name=@"BidPriceInAuctionResponse", Value=10202)]
      BidPriceInAuctionResponse = 10202,
      [global::ProtoBuf.ProtoEnum(Name=@"QueryAuctionCollectionRequest", Value=10203)]
      QueryAuctionCollectionRequest = 10203,
      [global::ProtoBuf.ProtoEnum(Name=@"QueryAuctionCollectionResponse", Value=10204)]
      QueryAuctionCollectionResponse = 10204,
      [global::ProtoBuf.ProtoEnum(Name=@"GetBackUserAuctionMoneyRequest", Value=10207)]
      GetBackUserAuctionMoneyRequest = 10207,
      [global::ProtoBuf.ProtoEnum(Name=@"GetBackUserAuctionMoneyResponse", Value=10208)]
      GetBackUserAuctionMoneyResponse = 10208,
      [global::ProtoBuf.ProtoEnum(Name=@"QueryOneAuctionProtoRequest", Value=10209)]
      QueryOneAuctionProtoRequest = 10209,
      [global::ProtoBuf.ProtoEnum(Name=@"QueryOneAuctionProtoResponse", Value=10210)]
      QueryOneAuctionProtoResponse = 10210,
      /// <summary>
      /// 10301 to 10320 are ten consecutive building pairs with no gaps, the longest unbroken run
      /// in the 103xx range.
      /// </summary>
      [global::ProtoBuf.ProtoEnum(Name=@"QueryUserBuildingCollectionRequest", Value=10301)]
      QueryUserBuildingCollectionRequest = 10301,
      [global::ProtoBuf.ProtoEnum(Name=@"QueryUserBuildingCollectionResponse", Value=10302)]
      QueryUserBuildingCollectionResponse = 10302,
      [global::ProtoBuf.ProtoEnum(Name=@"QueryBuildingCollectionInOneBlockRequest", Value=10303)]
      QueryBuildingCollectionInOneBlockRequest = 10303,
      [global::ProtoBuf.ProtoEnum(Name=@"QueryBuildingCollectionInOneBlockResponse", Value=10304)]
      QueryBuildingCollectionInOneBlockResponse = 10304,
      [global::ProtoBuf.ProtoEnum(Name=@"QueryOneBuildingRequest", Value=10305)]
      QueryOneBuildingRequest = 10305,
      [global::ProtoBuf.ProtoEnum(Name=@"QueryOneBuildingResponse", Value=10306)]
      QueryOneBuildingResponse = 10306,
      [global::ProtoBuf.ProtoEnum(Name=@"DoBuildRequest", Value=10307)]
      DoBuildRequest = 10307,
      [global::ProtoBuf.ProtoEnum(Name=@"DoBuildResponse", Value=10308)]
      DoBuildResponse = 10308,
      [global::ProtoBuf.ProtoEnum(Name=@"FinishBuildRequest", Value=10309)]
      FinishBuildRequest = 10309,
      [global::ProtoBuf.ProtoEnum(Name=@"FinishBuildResponse", Value=10310)]
      FinishBuildResponse = 10310,
      [global::ProtoBuf.ProtoEnum(Name=@"RenameBuildingRequest", Value=10311)]
      RenameBuildingRequest = 10311,
      [global::ProtoBuf.ProtoEnum(Name=@"RenameBuildingResponse", Value=10312)]
      RenameBuildingResponse = 10312,
      [global::ProtoBuf.ProtoEnum(Name=@"MoveBuildingRequest", Value=10313)]
      MoveBuildingRequest = 10313,
      [global::ProtoBuf.ProtoEnum(Name=@"MoveBuildingResponse", Value=10314)]
      MoveBuildingResponse = 10314,
      [global::ProtoBuf.ProtoEnum(Name=@"DestroyBuildingRequest", Value=10315)]
      DestroyBuildingRequest = 10315,
      [global::ProtoBuf.ProtoEnum(Name=@"DestroyBuildingResponse", Value=10316)]
      DestroyBuildingResponse = 10316,
      [global::ProtoBuf.ProtoEnum(Name=@"ChangeBuildingPlateRequest", Value=10317)]
      ChangeBuildingPlateRequest = 10317,
      [global::ProtoBuf.ProtoEnum(Name=@"ChangeBuildingPlateResponse", Value=10318)]
      ChangeBuildingPlateResponse = 10318,
      [global::ProtoBuf.ProtoEnum(Name=@"QueryTopBuildingCollectionRequest", Value=10319)]
      QueryTopBuildingCollectionRequest = 10319,
      [global::ProtoBuf.ProtoEnum(Name=@"QueryTopBuildingCollectionResponse", Value=10320)]
      QueryTopBuildingCollectionResponse = 10320,
      /// <summary>
      /// The friends block 10401 to 10406 holds three consecutive pairs: query list, add and
      /// remove.
      /// </summary>
      [global::ProtoBuf.ProtoEnum(Name=@"QueryUserFriendsListRequest", Value=10401)]
      QueryUserFriendsListRequest = 10401,
      [global::ProtoBuf.ProtoEnum(Name=@"QueryUserFriendsListResponse", Value=10402)]
      QueryUserFriendsListResponse = 10402,
      [global::ProtoBuf.ProtoEnum(Name=@"AddUserFriendRequest", Value=10403)]
      AddUserFriendRequest = 10403,
      [global::ProtoBuf.ProtoEnum(Name=@"AddUserFriendResponse", Value=10404)]
      AddUserFriendResponse = 10404,
      [global::ProtoBuf.ProtoEnum(Name=@"RemoveUserFriendRequest", Value=10405)]
      RemoveUserFriendRequest = 10405,
      [global::ProtoBuf.ProtoEnum(Name=@"RemoveUserFriendResponse", Value=10406)]
      RemoveUserFriendResponse = 10406,
      /// <summary>
      /// InvalidProtobufMsgResponse 10501 and ServerErrorMsgResponse 10502 break the pairing rule:
      /// both are responses, neither has a Request member, and the first sits on an odd value, so
      /// adding 1 to 10501 yields the other error response rather than a partner.
      /// </summary>
      [global::ProtoBuf.ProtoEnum(Name=@"InvalidProtobufMsgResponse", Value=10501)]
      InvalidProtobufMsgResponse = 10501,
      [global::ProtoBuf.ProtoEnum(Name=@"ServerErrorMsgResponse", Value=10502)]
      ServerErrorMsgResponse = 10502,
      [global::ProtoBuf.ProtoEnum(Name=@"UpgradeUserFundRequest", Value=10601)]
      UpgradeUserFundRequest = 10601,
      [global::ProtoBuf.ProtoEnum(Name=@"UpgradeUserFundResponse", Value=10602)]
      UpgradeUserFundResponse = 10602,
      /// <summary>
      /// The room block 108xx has gaps at 10807–10808, 10817–10822 and 10837–10842;
      /// PutFurnitureProtoRequest resumes at 10843.
      /// </summary>
      [global::ProtoBuf.ProtoEnum(Name=@"QueryUserRoomRequest", Value=10801)]
      QueryUserRoomRequest = 10801,
      [global::ProtoBuf.ProtoEnum(Name=@"QueryUserRoomResponse", Value=10802)]
      QueryUserRoomResponse = 10802,
      [global::ProtoBuf.ProtoEnum(Name=@"UpdateUserRoomRequest", Value=10803)]
      UpdateUserRoomRequest = 10803,
      [global::ProtoBuf.ProtoEnum(Name=@"UpdateUserRoomResponse", Value=10804)]
      UpdateUserRoomResponse = 10804,
      [global::ProtoBuf.ProtoEnum(Name=@"UpgradeFuntionalItemRequest", Value=10805)]
      UpgradeFuntionalItemRequest = 10805,
      [global::ProtoBuf.ProtoEnum(Name=@"UpgradeFuntionalItemResponse", Value=10806)]
      UpgradeFuntionalItemResponse = 10806,
      [global::ProtoBuf.ProtoEnum(Name=@"BuyUserRoomFloorRequest", Value=10809)]
      BuyUserRoomFloorRequest = 10809,
      [global::ProtoBuf.ProtoEnum(Name=@"BuyUserRoomFloorResponse", Value=10810)]
      BuyUserRoomFloorResponse = 10810,
      [global::ProtoBuf.ProtoEnum(Name=@"BuyUserRoomWallRequest", Value=10811)]
      BuyUserRoomWallRequest = 10811,
      [global::ProtoBuf.ProtoEnum(Name=@"BuyUserRoomWallResponse", Value=10812)]
      BuyUserRoomWallResponse = 10812,
      [global::ProtoBuf.ProtoEnum(Name=@"QueryMoneyCatRequest", Value=10813)]
      QueryMoneyCatRequest = 10813,
      [global::ProtoBuf.ProtoEnum(Name=@"QueryMoneyCatResponse", Value=10814)]
      QueryMoneyCatResponse = 10814,
      [global::ProtoBuf.ProtoEnum(Name=@"CollectMoneyRequest", Value=10815)]
      CollectMoneyRequest = 10815,
      [global::ProtoBuf.ProtoEnum(Name=@"CollectMoneyResponse", Value=10816)]
      CollectMoneyResponse = 10816,
      [global::ProtoBuf.ProtoEnum(Name=@"BuyUserHomeExteriorRequest", Value=10823)]
      BuyUserHomeExteriorRequest = 10823,
      [global::ProtoBuf.ProtoEnum(Name=@"BuyUserHomeExteriorResponse", Value=10824)]
      BuyUserHomeExteriorResponse = 10824,
      [global::ProtoBuf.ProtoEnum(Name=@"DeleteUserHomeExteriorRequest", Value=10825)]
      DeleteUserHomeExteriorRequest = 10825,
      [global::ProtoBuf.ProtoEnum(Name=@"DeleteUserHomeExteriorResponse", Value=10826)]
      DeleteUserHomeExteriorResponse = 10826,
      [global::ProtoBuf.ProtoEnum(Name=@"ChangeUserHomeDoorExteriorRequest", Value=10827)]
      ChangeUserHomeDoorExteriorRequest = 10827,
      [global::ProtoBuf.ProtoEnum(Name=@"ChangeUserHomeDoorExteriorResponse", Value=10828)]
      ChangeUserHomeDoorExteriorResponse = 10828,
      [global::ProtoBuf.ProtoEnum(Name=@"RearrangeUserHomeExteriorRequest", Value=10829)]
      RearrangeUserHomeExteriorRequest = 10829,
      [global::ProtoBuf.ProtoEnum(Name=@"RearrangeUserHomeExteriorResponse", Value=10830)]
      RearrangeUserHomeExteriorResponse = 10830,
      [global::ProtoBuf.ProtoEnum(Name=@"QueryRoomPartTimeRequest", Value=10831)]
      QueryRoomPartTimeRequest = 10831,
      [global::ProtoBuf.ProtoEnum(Name=@"QueryRoomPartTimeResponse", Value=10832)]
      QueryRoomPartTimeResponse = 10832,
      [global::ProtoBuf.ProtoEnum(Name=@"WorkForRoomPartTimeRequest", Value=10833)]
      WorkForRoomPartTimeRequest = 10833,
      [global::ProtoBuf.ProtoEnum(Name=@"WorkForRoomPartTimeResponse", Value=10834)]
      WorkForRoomPartTimeResponse = 10834,
      [global::ProtoBuf.ProtoEnum(Name=@"RewardUserPartTimeRequest", Value=10835)]
      RewardUserPartTimeRequest = 10835,
      [global::ProtoBuf.ProtoEnum(Name=@"RewardUserPartTimeResponse", Value=10836)]
      RewardUserPartTimeResponse = 10836,
      [global::ProtoBuf.ProtoEnum(Name=@"PutFurnitureProtoRequest", Value=10843)]
      PutFurnitureProtoRequest = 10843,
      [global::ProtoBuf.ProtoEnum(Name=@"PutFurnitureProtoResponse", Value=10844)]
      PutFurnitureProtoResponse = 10844,
      [global::ProtoBuf.ProtoEnum(Name=@"DeleteFurnitureRequest", Value=10845)]
      DeleteFurnitureRequest = 10845,
      [global::ProtoBuf.ProtoEnum(Name=@"DeleteFurnitureResponse", Value=10846)]
      DeleteFurnitureResponse = 10846,
      /// <summary>
      /// ChangeUserCareer at 10901/10902 is the only pair in its block.
      /// </summary>
      [global::ProtoBuf.ProtoEnum(Name=@"ChangeUserCareerRequest", Value=10901)]
      ChangeUserCareerRequest = 10901,
      [global::ProtoBuf.ProtoEnum(Name=@"ChangeUserCareerResponse", Value=10902)]
      ChangeUserCareerResponse = 10902,
      /// <summary>
      /// 112xx, 113xx, 114xx and 115xx each open with their first pair at 01, so
      /// BroadcastUserActionRequest, FlyRequest, QueryUserInventoryRequest and
      /// ChangeUserMountRequest share the low digits 01.
      /// </summary>
      [global::ProtoBuf.ProtoEnum(Name=@"BroadcastUserActionRequest", Value=11201)]
      BroadcastUserActionRequest = 11201,
      [global::ProtoBuf.ProtoEnum(Name=@"BroadcastUserActionResponse", Value=11202)]
      BroadcastUserActionResponse = 11202,
      [global::ProtoBuf.ProtoEnum(Name=@"FlyRequest", Value=11301)]
      FlyRequest = 11301,
      [global::ProtoBuf.ProtoEnum(Name=@"FlyResponse", Value=11302)]
      FlyResponse = 11302,
      [global::ProtoBuf.ProtoEnum(Name=@"CancelFlyRequest", Value=11303)]
      CancelFlyRequest = 11303,
      [global::ProtoBuf.ProtoEnum(Name=@"CancelFlyResponse", Value=11304)]
      CancelFlyResponse = 11304,
      [global::ProtoBuf.ProtoEnum(Name=@"UniquePosToLolaRequest", Value=11305)]
      UniquePosToLolaRequest = 11305,
      [global::ProtoBuf.ProtoEnum(Name=@"UniquePosToLolaResponse", Value=11306)]
      UniquePosToLolaResponse = 11306,
      [global::ProtoBuf.ProtoEnum(Name=@"QueryUserInventoryRequest", Value=11401)]
      QueryUserInventoryRequest = 11401,
      [global::ProtoBuf.ProtoEnum(Name=@"QueryUserInventoryResponse", Value=11402)]
      QueryUserInventoryResponse = 11402,
      [global::ProtoBuf.ProtoEnum(Name=@"TradeUserInventoryRequest", Value=11403)]
      TradeUserInventoryRequest = 11403,
      [global::ProtoBuf.ProtoEnum(Name=@"TradeUserInventoryResponse", Value=11404)]
      TradeUserInventoryResponse = 11404,
      [global::ProtoBuf.ProtoEnum(Name=@"ChangeUserMountRequest", Value=11501)]
      ChangeUserMountRequest = 11501,
      [global::ProtoBuf.ProtoEnum(Name=@"ChangeUserMountResponse", Value=11502)]
      ChangeUserMountResponse = 11502,
      [global::ProtoBuf.ProtoEnum(Name=@"QueryWorldUserRankingListRequest", Value=11601)]
      QueryWorldUserRankingListRequest = 11601,
      [global::ProtoBuf.ProtoEnum(Name=@"QueryWorldUserRankingListResponse", Value=11602)]
      QueryWorldUserRankingListResponse = 11602,
      [global::ProtoBuf.ProtoEnum(Name=@"QueryRegionUserRankingListRequest", Value=11603)]
      QueryRegionUserRankingListRequest = 11603,
      [global::ProtoBuf.ProtoEnum(Name=@"QueryRegionUserRankingListResponse", Value=11604)]
      QueryRegionUserRankingListResponse = 11604,
      [global::ProtoBuf.ProtoEnum(Name=@"QueryGuildCaptainRankingListRequest", Value=11605)]
      QueryGuildCaptainRankingListRequest = 11605,
      [global::ProtoBuf.ProtoEnum(Name=@"QueryGuildCaptainRankingListResponse", Value=11606)]
      QueryGuildCaptainRankingListResponse = 11606,
      /// <summary>
      /// The guild block 11701 to 11726 is thirteen consecutive pairs without gaps.
      /// </summary>
      [global::ProtoBuf.ProtoEnum(Name=@"CreateGuildRequest", Value=11701)]
      CreateGuildRequest = 11701,
      [global::ProtoBuf.ProtoEnum(Name=@"CreateGuildResponse", Value=11702)]
      CreateGuildResponse = 11702,
      [global::ProtoBuf.ProtoEnum(Name=@"QueryGuildListRequest", Value=11703)]
      QueryGuildListRequest = 11703,
      [global::ProtoBuf.ProtoEnum(Name=@"QueryGuildListResponse", Value=11704)]
      QueryGuildListResponse = 11704,
      [global::ProtoBuf.ProtoEnum(Name=@"QueryGuildMemberListRequest", Value=11705)]
      QueryGuildMemberListRequest = 11705,
      [global::ProtoBuf.ProtoEnum(Name=@"QueryGuildMemberListResponse", Value=11706)]
      QueryGuildMemberListResponse = 11706,
      [global::ProtoBuf.ProtoEnum(Name=@"QueryGuildRequest", Value=11707)]
      QueryGuildRequest = 11707,
      [global::ProtoBuf.ProtoEnum(Name=@"QueryGuildResponse", Value=11708)]
      QueryGuildResponse = 11708,
      [global::ProtoBuf.ProtoEnum(Name=@"QueryGuildApplicationListRequest", Value=11709)]
      QueryGuildApplicationListRequest = 11709,
      [global::ProtoBuf.ProtoEnum(Name=@"QueryGuildApplicationListResponse", Value=11710)]
      QueryGuildApplicationListResponse = 11710,
      [global::ProtoBuf.ProtoEnum(Name=@"ApplyForGuildRequest", Value=11711)]
      ApplyForGuildRequest = 11711,
      [global::ProtoBuf.ProtoEnum(Name=@"ApplyForGuildResponse", Value=11712)]
      ApplyForGuildResponse = 11712,
      [global::ProtoBuf.ProtoEnum(Name=@"ApproveGuildApplicationRequest", Value=11713)]
      ApproveGuildApplicationRequest = 11713,
      [global::ProtoBuf.ProtoEnum(Name=@"ApproveGuildApplicationResponse", Value=11714)]
      ApproveGuildApplicationResponse = 11714,
      [global::ProtoBuf.ProtoEnum(Name=@"RejectGuildApplicationRequest", Value=11715)]
      RejectGuildApplicationRequest = 11715,
      [global::ProtoBuf.ProtoEnum(Name=@"RejectGuildApplicationResponse", Value=11716)]
      RejectGuildApplicationResponse = 11716,
      [global::ProtoBuf.ProtoEnum(Name=@"UpdateGuildNoticeRequest", Value=11717)]
      UpdateGuildNoticeRequest = 11717,
      [global::ProtoBuf.ProtoEnum(Name=@"UpdateGuildNoticeResponse", Value=11718)]
      UpdateGuildNoticeResponse = 11718,
      [global::ProtoBuf.ProtoEnum(Name=@"KickGuildRequest", Value=11719)]
      KickGuildRequest = 11719,
      [global::ProtoBuf.ProtoEnum(Name=@"KickGuildResponse", Value=11720)]
      KickGuildResponse = 11720,
      [global::ProtoBuf.ProtoEnum(Name=@"CollectGuildDailyRewardRequest", Value=11721)]
      CollectGuildDailyRewardRequest = 11721,
      [global::ProtoBuf.ProtoEnum(Name=@"CollectGuildDailyRewardResponse", Value=11722)]
      CollectGuildDailyRewardResponse = 11722,
      [global::ProtoBuf.ProtoEnum(Name=@"QueryGuildEnergyRequest", Value=11723)]
      QueryGuildEnergyRequest = 11723,
      [global::ProtoBuf.ProtoEnum(Name=@"QueryGuildEnergyResponse", Value=11724)]
      QueryGuildEnergyResponse = 11724,
      [global::ProtoBuf.ProtoEnum(Name=@"CollectGuildEnergyRequest", Value=11725)]
      CollectGuildEnergyRequest = 11725,
      [global::ProtoBuf.ProtoEnum(Name=@"CollectGuildEnergyResponse", Value=11726)]
      CollectGuildEnergyResponse = 11726,
      [global::ProtoBuf.ProtoEnum(Name=@"FetchCommunalOccupyInfoRequest", Value=11801)]
      FetchCommunalOccupyInfoRequest = 11801,
      [global::ProtoBuf.ProtoEnum(Name=@"FetchCommunalOccupyInfoResponse", Value=11802)]
      FetchCommunalOccupyInfoResponse = 11802,
      [global::ProtoBuf.ProtoEnum(Name=@"OccupyCommunalityRequest", Value=11803)]
      OccupyCommunalityRequest = 11803,
      [global::ProtoBuf.ProtoEnum(Name=@"OccupyCommunalityResponse", Value=11804)]
      OccupyCommunalityResponse = 11804,
      [global::ProtoBuf.ProtoEnum(Name=@"ChangeUserPetRequest", Value=11901)]
      ChangeUserPetRequest = 11901,
      [global::ProtoBuf.ProtoEnum(Name=@"ChangeUserPetResponse", Value=11902)]
      ChangeUserPetResponse = 11902,
      [global::ProtoBuf.ProtoEnum(Name=@"CombinePetMedalRequest", Value=11903)]
      CombinePetMedalRequest = 11903,
      [global::ProtoBuf.ProtoEnum(Name=@"CombinePetMedalResponse", Value=11904)]
      CombinePetMedalResponse = 11904,
      /// <summary>
      /// 20001 begins the second range of values; from here every value needs three varint bytes in
      /// field 2, one more than the 100xx and 11xxx members.
      /// </summary>
      [global::ProtoBuf.ProtoEnum(Name=@"ReportChatClientUserIdRequest", Value=20001)]
      ReportChatClientUserIdRequest = 20001,
      [global::ProtoBuf.ProtoEnum(Name=@"ReportChatClientUserIdResponse", Value=20002)]
      ReportChatClientUserIdResponse = 20002,
      [global::ProtoBuf.ProtoEnum(Name=@"WhisperChatRequest", Value=20003)]
      WhisperChatRequest = 20003,
      [global::ProtoBuf.ProtoEnum(Name=@"WhisperChatResponse", Value=20004)]
      WhisperChatResponse = 20004,
      [global::ProtoBuf.ProtoEnum(Name=@"BroadcastChatRequest", Value=20005)]
      BroadcastChatRequest = 20005,
      [global::ProtoBuf.ProtoEnum(Name=@"BroadcastChatResponse", Value=20006)]
      BroadcastChatResponse = 20006,
      /// <summary>
      /// GuildChat takes 20009/20010, leaving 20007 and 20008 without a member.
      /// </summary>
      [global::ProtoBuf.ProtoEnum(Name=@"GuildChatRequest", Value=20009)]
      GuildChatRequest = 20009,
      [global::ProtoBuf.ProtoEnum(Name=@"GuildChatResponse", Value=20010)]
      GuildChatResponse = 20010,
      /// <summary>
      /// The three NodeServerPush members have no Request or Response partner and 20103 is unused
      /// between them. Adding 1 to WhisperChatNodeServerPush 20101 gives
      /// BroadcastChatNodeServerPush 20102, not a response.
      /// </summary>
      [global::ProtoBuf.ProtoEnum(Name=@"WhisperChatNodeServerPush", Value=20101)]
      WhisperChatNodeServerPush = 20101,
      [global::ProtoBuf.ProtoEnum(Name=@"BroadcastChatNodeServerPush", Value=20102)]
      BroadcastChatNodeServerPush = 20102,
      [global::ProtoBuf.ProtoEnum(Name=@"GuildChatNodeServerPush", Value=20104)]
      GuildChatNodeServerPush = 20104,
      /// <summary>
      /// The quest block starts at 20201 and skips 20203 and 20204 before AcceptQuestRequest at
      /// 20205.
      /// </summary>
      [global::ProtoBuf.ProtoEnum(Name=@"FetchAcceptableQuestsRequest", Value=20201)]
      FetchAcceptableQuestsRequest = 20201,
      [global::ProtoBuf.ProtoEnum(Name=@"FetchAcceptableQuestsResponse", Value=20202)]
      FetchAcceptableQuestsResponse = 20202,
      [global::ProtoBuf.ProtoEnum(Name=@"AcceptQuestRequest", Value=20205)]
      AcceptQuestRequest = 20205,
      [global::ProtoBuf.ProtoEnum(Name=@"AcceptQuestResponse", Value=20206)]
      AcceptQuestResponse = 20206,
      [global::ProtoBuf.ProtoEnum(Name=@"CompleteQuestRequest", Value=20207)]
      CompleteQuestRequest = 20207,
      [global::ProtoBuf.ProtoEnum(Name=@"CompleteQuestResponse", Value=20208)]
      CompleteQuestResponse = 20208,
      [global::ProtoBuf.ProtoEnum(Name=@"CancelQuestRequest", Value=20209)]
      CancelQuestRequest = 20209,
      [global::ProtoBuf.ProtoEnum(Name=@"CancelQuestResponse", Value=20210)]
      CancelQuestResponse = 20210,
      [global::ProtoBuf.ProtoEnum(Name=@"QueryNpcRequest", Value=20211)]
      QueryNpcRequest = 20211,
      [global::ProtoBuf.ProtoEnum(Name=@"QueryNpcResponse", Value=20212)]
      QueryNpcResponse = 20212,
      [global::ProtoBuf.ProtoEnum(Name=@"UpdateQuestQueryExtraRequest", Value=20213)]
      UpdateQuestQueryExtraRequest = 20213,
      [global::ProtoBuf.ProtoEnum(Name=@"UpdateQuestQueryExtraResponse", Value=20214)]
      UpdateQuestQueryExtraResponse = 20214,
      [global::ProtoBuf.ProtoEnum(Name=@"QueryMiniMapRequest", Value=20301)]
      QueryMiniMapRequest = 20301,
      [global::ProtoBuf.ProtoEnum(Name=@"QueryMiniMapResponse", Value=20302)]
      QueryMiniMapResponse = 20302,
      [global::ProtoBuf.ProtoEnum(Name=@"CollectMapResourceRequest", Value=20401)]
      CollectMapResourceRequest = 20401,
      [global::ProtoBuf.ProtoEnum(Name=@"CollectMapResourceResponse", Value=20402)]
      CollectMapResourceResponse = 20402,
      [global::ProtoBuf.ProtoEnum(Name=@"QueryWorkbenchRequest", Value=20501)]
      QueryWorkbenchRequest = 20501,
      [global::ProtoBuf.ProtoEnum(Name=@"QueryWorkbenchResponse", Value=20502)]
      QueryWorkbenchResponse = 20502,
      [global::ProtoBuf.ProtoEnum(Name=@"ProduceInManufactureRequest", Value=20503)]
      ProduceInManufactureRequest = 20503,
      [global::ProtoBuf.ProtoEnum(Name=@"ProduceInManufactureResponse", Value=20504)]
      ProduceInManufactureResponse = 20504,
      [global::ProtoBuf.ProtoEnum(Name=@"CollectProductionInManufactureRequest", Value=20505)]
      CollectProductionInManufactureRequest = 20505,
      [global::ProtoBuf.ProtoEnum(Name=@"CollectProductionInManufactureResponse", Value=20506)]
      CollectProductionInManufactureResponse = 20506,
      /// <summary>
      /// QueryWorkbenchProductionListResquest has this same spelling in the member and in its
      /// ProtoEnum Name. The wire carries only 20507, but code or schemas that look members up by
      /// name must use this exact spelling.
      /// </summary>
      [global::ProtoBuf.ProtoEnum(Name=@"QueryWorkbenchProductionListResquest", Value=20507)]
      QueryWorkbenchProductionListResquest = 20507,
      [global::ProtoBuf.ProtoEnum(Name=@"QueryWorkbenchProductionListResponse", Value=20508)]
      QueryWorkbenchProductionListResponse = 20508,
      [global::ProtoBuf.ProtoEnum(Name=@"UpgradeWorkbenchRequest", Value=20509)]
      UpgradeWorkbenchRequest = 20509,
      [global::ProtoBuf.ProtoEnum(Name=@"UpgradeWorkbenchResponse", Value=20510)]
      UpgradeWorkbenchResponse = 20510,
      [global::ProtoBuf.ProtoEnum(Name=@"FinishUpgradeWorkbenchRequest", Value=20511)]
      FinishUpgradeWorkbenchRequest = 20511,
      [global::ProtoBuf.ProtoEnum(Name=@"FinishUpgradeWorkbenchResponse", Value=20512)]
      FinishUpgradeWorkbenchResponse = 20512,
      [global::ProtoBuf.ProtoEnum(Name=@"QueryManufactureShopkeeperRequest", Value=20513)]
      QueryManufactureShopkeeperRequest = 20513,
      [global::ProtoBuf.ProtoEnum(Name=@"QueryManufactureShopkeeperResponse", Value=20514)]
      QueryManufactureShopkeeperResponse = 20514,
      [global::ProtoBuf.ProtoEnum(Name=@"UnlockManufactureShopSlotRequest", Value=20515)]
      UnlockManufactureShopSlotRequest = 20515,
      [global::ProtoBuf.ProtoEnum(Name=@"UnlockManufactureShopSlotResponse", Value=20516)]
      UnlockManufactureShopSlotResponse = 20516,
      [global::ProtoBuf.ProtoEnum(Name=@"AddStockRequest", Value=20517)]
      AddStockRequest = 20517,
      [global::ProtoBuf.ProtoEnum(Name=@"AddStockResponse", Value=20518)]
      AddStockResponse = 20518,
      [global::ProtoBuf.ProtoEnum(Name=@"CancelStockRequest", Value=20519)]
      CancelStockRequest = 20519,
      [global::ProtoBuf.ProtoEnum(Name=@"CancelStockResponse", Value=20520)]
      CancelStockResponse = 20520,
      [global::ProtoBuf.ProtoEnum(Name=@"BuyProductionInManufactureShopRequest", Value=20521)]
      BuyProductionInManufactureShopRequest = 20521,
      [global::ProtoBuf.ProtoEnum(Name=@"BuyProductionInManufactureShopResponse", Value=20522)]
      BuyProductionInManufactureShopResponse = 20522,
      [global::ProtoBuf.ProtoEnum(Name=@"CollectShopkeeperMoneyRequest", Value=20523)]
      CollectShopkeeperMoneyRequest = 20523,
      [global::ProtoBuf.ProtoEnum(Name=@"CollectShopkeeperMoneyResponse", Value=20524)]
      CollectShopkeeperMoneyResponse = 20524,
      [global::ProtoBuf.ProtoEnum(Name=@"QueryOnSaleProductionRequest", Value=20525)]
      QueryOnSaleProductionRequest = 20525,
      [global::ProtoBuf.ProtoEnum(Name=@"QueryOnSaleProductionResponse", Value=20526)]
      QueryOnSaleProductionResponse = 20526,
      [global::ProtoBuf.ProtoEnum(Name=@"QueryWorldBossListRequest", Value=20601)]
      QueryWorldBossListRequest = 20601,
      [global::ProtoBuf.ProtoEnum(Name=@"QueryWorldBossListResponse", Value=20602)]
      QueryWorldBossListResponse = 20602,
      [global::ProtoBuf.ProtoEnum(Name=@"RefreshWorldBossInfoRequest", Value=20603)]
      RefreshWorldBossInfoRequest = 20603,
      [global::ProtoBuf.ProtoEnum(Name=@"RefreshWorldBossInfoResponse", Value=20604)]
      RefreshWorldBossInfoResponse = 20604,
      [global::ProtoBuf.ProtoEnum(Name=@"QueryMailMessageListRequest", Value=20701)]
      QueryMailMessageListRequest = 20701,
      [global::ProtoBuf.ProtoEnum(Name=@"QueryMailMessageListResponse", Value=20702)]
      QueryMailMessageListResponse = 20702,
      [global::ProtoBuf.ProtoEnum(Name=@"ReadMailMessageRequest", Value=20703)]
      ReadMailMessageRequest = 20703,
      [global::ProtoBuf.ProtoEnum(Name=@"ReadMailMessageResponse", Value=20704)]
      ReadMailMessageResponse = 20704,
      [global::ProtoBuf.ProtoEnum(Name=@"SendMailMessageRequest", Value=20705)]
      SendMailMessageRequest = 20705,
      [global::ProtoBuf.ProtoEnum(Name=@"SendMailMessageResponse", Value=20706)]
      SendMailMessageResponse = 20706,
      [global::ProtoBuf.ProtoEnum(Name=@"OpenTreasureRequest", Value=20801)]
      OpenTreasureRequest = 20801,
      [global::ProtoBuf.ProtoEnum(Name=@"OpenTreasureResponse", Value=20802)]
      OpenTreasureResponse = 20802,
      [global::ProtoBuf.ProtoEnum(Name=@"QueryMerchantRequest", Value=20901)]
      QueryMerchantRequest = 20901,
      [global::ProtoBuf.ProtoEnum(Name=@"QueryMerchantResponse", Value=20902)]
      QueryMerchantResponse = 20902,
      [global::ProtoBuf.ProtoEnum(Name=@"BuyGoodsFromMerchantRequest", Value=20903)]
      BuyGoodsFromMerchantRequest = 20903,
      [global::ProtoBuf.ProtoEnum(Name=@"BuyGoodsFromMerchantResponse", Value=20904)]
      BuyGoodsFromMerchantResponse = 20904,
      [global::ProtoBuf.ProtoEnum(Name=@"RefreshMerchantRequest", Value=20905)]
      RefreshMerchantRequest = 20905,
      [global::ProtoBuf.ProtoEnum(Name=@"RefreshMerchantResponse", Value=20906)]
      RefreshMerchantResponse = 20906,
      [global::ProtoBuf.ProtoEnum(Name=@"FetchCommodityPropListRequest", Value=20907)]
      FetchCommodityPropListRequest = 20907,
      [global::ProtoBuf.ProtoEnum(Name=@"FetchCommodityPropListResponse", Value=20908)]
      FetchCommodityPropListResponse = 20908,
      [global::ProtoBuf.ProtoEnum(Name=@"BuyCommodityPropRequest", Value=20909)]
      BuyCommodityPropRequest = 20909,
      [global::ProtoBuf.ProtoEnum(Name=@"BuyCommodityPropResponse", Value=20910)]
      BuyCommodityPropResponse = 20910,
      /// <summary>
      /// The V2 and V3 members take new values 20911 to 20916 instead of reusing 20907 to 20910, so
      /// each variant stays distinct by number alone; V3 has only the list pair and no buy member.
      /// </summary>
      [global::ProtoBuf.ProtoEnum(Name=@"FetchCommodityPropListV2Request", Value=20911)]
      FetchCommodityPropListV2Request = 20911,
      [global::ProtoBuf.ProtoEnum(Name=@"FetchCommodityPropListV2Response", Value=20912)]
      FetchCommodityPropListV2Response = 20912,
      [global::ProtoBuf.ProtoEnum(Name=@"BuyCommodityPropV2Request", Value=20913)]
      BuyCommodityPropV2Request = 20913,
      [global::ProtoBuf.ProtoEnum(Name=@"BuyCommodityPropV2Response", Value=20914)]
      BuyCommodityPropV2Response = 20914,
      [global::ProtoBuf.ProtoEnum(Name=@"FetchCommodityPropListV3Request", Value=20915)]
      FetchCommodityPropListV3Request = 20915,
      [global::ProtoBuf.ProtoEnum(Name=@"FetchCommodityPropListV3Response", Value=20916)]
      FetchCommodityPropListV3Response = 20916,
      /// <summary>
      /// In-app purchase messages occupy 21001 to 21006 as three pairs, the first of the 210xx to
      /// 212xx blocks that each start at 01.
      /// </summary>
      [global::ProtoBuf.ProtoEnum(Name=@"InAppPurchaseRequest", Value=21001)]
      InAppPurchaseRequest = 21001,
      [global::ProtoBuf.ProtoEnum(Name=@"InAppPurchaseResponse", Value=21002)]
      InAppPurchaseResponse = 21002,
      [global::ProtoBuf.ProtoEnum(Name=@"GooglePlayIapRequest", Value=21003)]
      GooglePlayIapRequest = 21003,
      [global::ProtoBuf.ProtoEnum(Name=@"GooglePlayIapResponse", Value=21004)]
      GooglePlayIapResponse = 21004,
      [global::ProtoBuf.ProtoEnum(Name=@"QueryUserIapShopListRequest", Value=21005)]
      QueryUserIapShopListRequest = 21005,
      [global::ProtoBuf.ProtoEnum(Name=@"QueryUserIapShopListResponse", Value=21006)]
      QueryUserIapShopListResponse = 21006,
      [global::ProtoBuf.ProtoEnum(Name=@"QueryUserHandInNpcGoodListRequest", Value=21101)]
      QueryUserHandInNpcGoodListRequest = 21101,
      [global::ProtoBuf.ProtoEnum(Name=@"QueryUserHandInNpcGoodListResponse", Value=21102)]
      QueryUserHandInNpcGoodListResponse = 21102,
      [global::ProtoBuf.ProtoEnum(Name=@"HandInGoodRequest", Value=21103)]
      HandInGoodRequest = 21103,
      [global::ProtoBuf.ProtoEnum(Name=@"HandInGoodResponse", Value=21104)]
      HandInGoodResponse = 21104,
      [global::ProtoBuf.ProtoEnum(Name=@"RewardHandInGoodRequest", Value=21105)]
      RewardHandInGoodRequest = 21105,
      [global::ProtoBuf.ProtoEnum(Name=@"RewardHandInGoodResponse", Value=21106)]
      RewardHandInGoodResponse = 21106,
      [global::ProtoBuf.ProtoEnum(Name=@"QueryMessageBoardRequest", Value=21201)]
      QueryMessageBoardRequest = 21201,
      [global::ProtoBuf.ProtoEnum(Name=@"QueryMessageBoardResponse", Value=21202)]
      QueryMessageBoardResponse = 21202,
      [global::ProtoBuf.ProtoEnum(Name=@"SendMessageBoardRequest", Value=21203)]
      SendMessageBoardRequest = 21203,
      [global::ProtoBuf.ProtoEnum(Name=@"SendMessageBoardResponse", Value=21204)]
      SendMessageBoardResponse = 21204,
      [global::ProtoBuf.ProtoEnum(Name=@"DeleteMessageBoardRequest", Value=21205)]
      DeleteMessageBoardRequest = 21205,
      [global::ProtoBuf.ProtoEnum(Name=@"DeleteMessageBoardResponse", Value=21206)]
      DeleteMessageBoardResponse = 21206,
      /// <summary>
      /// ReportBroadcastClientUserRequest 22001 and its response 22002 are the highest values in
      /// the enum.
      /// </summary>
      [global::ProtoBuf.ProtoEnum(Name=@"ReportBroadcastClientUserRequest", Value=22001)]
      ReportBroadcastClientUserRequest = 22001,
      [global::ProtoBuf.ProtoEnum(Name=@"ReportBroadcastClientUserResponse", Value=22002)]
      ReportBroadcastClientUserResponse = 22002,
      /// <summary>
      /// UserActionServerPush 11101 is declared last though its value falls between
      /// ChangeUserCareerResponse 10902 and BroadcastUserActionRequest 11201. Only the number
      /// travels, so declaration order has no effect; it has no partner, and 11102 is not a member.
      /// </summary>
      [global::ProtoBuf.ProtoEnum(Name=@"UserActionServerPush", Value=11101)]
      UserActionServerPush = 11101
    }
  
    /// <summary>
    /// CodeType supplies field 3 and has four members, 0, 10001, 10002 and 10006; 10003 to 10005
    /// have no name here.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name=@"CodeType")]
    public enum CodeType {
      
      /// <summary>
      /// NoneCodeType is both the initializer and the DefaultValue for code, so a message with code
      /// 0 carries no field 3 bytes, and reading such a message leaves code at NoneCodeType.
      /// </summary>
      [global::ProtoBuf.ProtoEnum(Name=@"NoneCodeType", Value=0)]
      NoneCodeType = 0,
      /// <summary>
      /// Success 10001 is non-zero, so it is written every time it is set: key 0x18, then the
      /// varint bytes 0x91 0x4E, since 10001 is 78 times 128 plus 17.
      /// </summary>
      [global::ProtoBuf.ProtoEnum(Name=@"Success", Value=10001)]
      Success = 10001,
      /// <summary>
      /// Nothing here ties a CodeType to a MessageType, such as InvalidSocketMessageType to
      /// InvalidProtobufMsgResponse; any such pairing is made by whatever code fills in the
      /// message.
      /// </summary>
      [global::ProtoBuf.ProtoEnum(Name=@"InvalidSocketMessageType", Value=10002)]
      InvalidSocketMessageType = 10002,
      /// <summary>
      /// ServerErrorWhenHandling 10006 is the last member. A member added after it needs a comma
      /// here and a value other than 0, 10001, 10002 or 10006, because peers decode by number
      /// alone.
      /// </summary>
      [global::ProtoBuf.ProtoEnum(Name=@"ServerErrorWhenHandling", Value=10006)]
      ServerErrorWhenHandling = 10006
    }
  
  }
  
}

#endregion Designer generated code
