/// <summary>
/// Groups string constants into nested static classes by feature, so callers write a path such as
/// LocalizationKey.ErrMsg.serverFull instead of a raw literal. Most values repeat their identifier
/// exactly, but a few differ and one string is shared by two constants, so the value, never the
/// identifier, decides which entry a caller reaches. Every member is const: its string is copied
/// into calling code at compile time, and renaming an identifier leaves that string unchanged.
/// Nothing here holds state or runs code.
/// </summary>
public static class LocalizationKey
{
	/// <summary>
	/// Unlike every other value in this class, these two contain spaces and capitals inside a
	/// phrase, so anything compared against them must match that spelling, spacing and case
	/// exactly.
	/// </summary>
	public const string kLangSimpChn	= "Simplified Chinese";
	public const string kLangTradChn	= "Traditional Chinese";

	/// <summary>
	/// The only key declared directly on the outer class rather than in a group, so it is written
	/// LocalizationKey.pleaseIncreaseReputation with no group name in between.
	/// </summary>
	public const string pleaseIncreaseReputation	= "pleaseIncreaseReputation";

	/// <summary>
	/// Each nested class is static and holds only constants, adding one naming level and no state;
	/// this group has three keys, each equal to its identifier.
	/// </summary>
	public static class Auction
	{
		public const string hasAuction		= "hasAuction";
		public const string midSize			= "midSize";
		public const string bigSize			= "bigSize";
	}

	/// <summary>
	/// Twelve keys; verifyCode and bindSuccess each come as separate Title and Content keys, so
	/// changing one text of a pair leaves the other untouched.
	/// </summary>
	public static class BindMobile
	{
		public const string invalidPhoneNumber		= "invalidPhoneNumber";
		public const string invalidVerifyCode		= "invalidVerifyCode";
		public const string emptyPw					= "emptyPw";
		public const string emptyPwConfirm			= "emptyPwConfirm";
		public const string pwNotMatch				= "pwNotMatch";
		public const string pwTooShort				= "pwTooShort";
		public const string verifyCodeTitle			= "verifyCodeTitle";
		public const string verifyCodeContent		= "verifyCodeContent";
		/// <summary>
		/// The Title and Content keys sit side by side, one pair for the verify code step and one
		/// for success.
		/// </summary>
		public const string bindSuccessTitle		= "bindSuccessTitle";
		public const string bindSuccessContent		= "bindSuccessContent";
		public const string accountExist			= "accountExist";
		public const string pleaseBindMobile		= "pleaseBindMobile";
	}

	/// <summary>
	/// Eight keys; pleaseRenameBuilding is the only one whose value does not repeat its identifier.
	/// </summary>
	public static class Building
	{
		/// <summary>
		/// ErrMsg.buildNotDone also has the value notBuilt, so both constants reach the same entry;
		/// editing only one of the two literals would split them.
		/// </summary>
		public const string notBuilt				= "notBuilt";
		public const string go						= "go";
		public const string buyBuildingSlot			= "buyBuildingSlot";
		public const string cannotDemolish			= "cannotDemolish";
		public const string buildingNameTooLong		= "buildingNameTooLong";
		public const string buildingWillBeNamedAs	= "buildingWillBeNamedAs";
		/// <summary>
		/// Callers receive BuildingUpgradePanel3, not the identifier; renaming the constant changes
		/// no lookup, while editing this string moves every caller to a different entry.
		/// </summary>
		public const string pleaseRenameBuilding	= "BuildingUpgradePanel3";
		public const string buildingPlateChangeConfirm	= "buildingPlateChangeConfirm";
	}

	/// <summary>
	/// Two keys, both values equal to their identifiers.
	/// </summary>
	public static class BuildingCustomize
	{
		public const string deleteBoxConfirm		= "deleteBoxConfirm";
		public const string cannotDeleteBox			= "cannotDeleteBox";
	}

	/// <summary>
	/// Twenty-seven keys not tied to one feature group, each value equal to its identifier.
	/// </summary>
	public static class Common
	{
		public const string none					= "none";
		public const string ok						= "ok";
		public const string cancel					= "cancel";
		public const string iSee					= "iSee";
		public const string error					= "error";
		public const string unknown					= "unknown";
		public const string close					= "close";
		public const string buy						= "buy";
		public const string success					= "success";
		public const string failed					= "failed";
		public const string hint					= "hint";
		public const string dailyReward				= "dailyReward";
		public const string reg						= "reg";
		public const string reachMaxLevel			= "reachMaxLevel";
		/// <summary>
		/// quickFinishConfirm is its own constant, not quickFinish with a suffix appended.
		/// </summary>
		public const string quickFinishConfirm		= "quickFinishConfirm";
		public const string quickFinish				= "quickFinish";
		public const string nickname				= "nickname";
		public const string level					= "level";
		public const string reputation				= "reputation";
		public const string back					= "back";
		public const string retry					= "retry";
		public const string backpack				= "backpack";
		public const string storage					= "storage";
		public const string quitGame				= "quitGame";
		public const string phonePrompt				= "phonePrompt";
		/// <summary>
		/// complete and completed differ by one letter yet are separate keys, so picking the wrong
		/// one still compiles and reaches the other entry.
		/// </summary>
		public const string complete				= "complete";
		public const string completed				= "completed";
	}

	/// <summary>
	/// Two keys; the nickname messages in ErrMsg, nickNameExist and invalidNickName, are separate
	/// entries from these.
	/// </summary>
	public static class CreateCharacter
	{
		public const string emptyNickname			= "emptyNickname";
		public const string nickNameTooLong			= "nickNameTooLong";
	}

	/// <summary>
	/// The largest group, eighty-one keys; buildNotDone is the only one whose value differs from
	/// its identifier.
	/// </summary>
	public static class ErrMsg
	{
		public const string serverError				= "serverError";
		public const string invalidMsgType			= "invalidMsgType";
		public const string unknownError			= "unknownError";
		public const string serverFull				= "serverFull";
		public const string socketConnectFailed		= "socketConnectFailed";
		public const string socketDisconnected		= "socketDisconnected";
		/// <summary>
		/// Thirteen notEnough keys, one for each resource or requirement named, each a separate
		/// entry.
		/// </summary>
		public const string notEnoughCoin			= "notEnoughCoin";
		public const string notEnoughCube			= "notEnoughCube";
		public const string notEnoughDiamond		= "notEnoughDiamond";
		public const string notEnoughHeart			= "notEnoughHeart";
		public const string notEnoughButterfly		= "notEnoughButterfly";
		public const string notEnoughUserLevel		= "notEnoughUserLevel";
		public const string notEnoughVillaLevel		= "notEnoughVillaLevel";
		public const string notEnoughReputation		= "notEnoughReputation";
		public const string notEnoughBuildingSlot	= "notEnoughBuildingSlot";
		public const string notEnoughFollower		= "notEnoughFollower";
		public const string notEnoughProp			= "notEnoughProp";
		public const string notEnoughMaterial		= "notEnoughMaterial";
		public const string notEnoughPetPiece		= "notEnoughPetPiece";
		/// <summary>
		/// Three auction errors, kept apart from the Auction group's keys above.
		/// </summary>
		public const string auctionEnd				= "auctionEnd";
		public const string auctionNotEnd			= "auctionNotEnd";
		public const string auctionAlreadyTakeBack	= "auctionAlreadyTakeBack";
		public const string cannotBuildMore			= "cannotBuildMore";
		/// <summary>
		/// The value is notBuilt, not buildNotDone, matching Building.notBuilt; any lookup through
		/// either constant therefore gets the same single entry.
		/// </summary>
		public const string buildNotDone			= "notBuilt";
		public const string cannotBuyDoor			= "cannotBuyDoor";
		public const string cannotDeleteDoor		= "cannotDeleteDoor";
		public const string cannotChangeSameDoor	= "cannotChangeSameDoor";
		public const string doorNotFound			= "doorNotFound";
		public const string cleanShopKeeper			= "cleanShopKeeper";
		public const string guildMismatch			= "guildMismatch";
		public const string guildNameExist			= "guildNameExist";
		public const string emptyGuildName			= "emptyGuildName";
		public const string guildNameTooLong		= "guildNameTooLong";
		public const string userHasGuild			= "userHasGuild";
		public const string playerHasGuild			= "playerHasGuild";
		public const string guildMemberFull			= "guildMemberFull";
		public const string guildInfoError			= "guildInfoError";
		public const string alreadyReward			= "alreadyReward";
		public const string cannotCollectYet		= "cannotCollectYet";
		public const string cannotRewardYet			= "cannotRewardYet";
		public const string cannotRewardMore		= "cannotRewardMore";
		public const string invalidUserId			= "invalidUserId";
		public const string nickNameExist			= "nickNameExist";
		public const string invalidNickName			= "invalidNickName";
		public const string buildingNotFound		= "buildingNotFound";
		public const string regionInfoError			= "regionInfoError";
		public const string cannotSubmitMore		= "cannotSubmitMore";
		public const string propMismatch			= "propMismatch";
		public const string iapFailed				= "iapFailed";
		public const string unknownProductId		= "unknownProductId";
		public const string cannotPutFurniture		= "cannotPutFurniture";
		public const string cannotPutInThisRoom		= "cannotPutInThisRoom";
		public const string cannotChangeSameWall	= "cannotChangeSameWall";
		public const string cannotChangeSameFloor	= "cannotChangeSameFloor";
		public const string alreadyWorking			= "alreadyWorking";
		public const string otherPlayerWorking		= "otherPlayerWorking";
		public const string cannotFriendSelf		= "cannotFriendSelf";
		public const string playerIsFriend			= "playerIsFriend";
		public const string playerNotExist			= "playerNotExist";
		public const string friendNotExist			= "friendNotExist";
		public const string emptyInput				= "emptyInput";
		public const string cannotFriendMore		= "cannotFriendMore";
		public const string upgradeNotDone			= "upgradeNotDone";
		public const string produceNotDone			= "produceNotDone";
		public const string isProducing				= "isProducing";
		public const string notProducing			= "notProducing";
		public const string noNeedQuickFinish		= "noNeedQuickFinish";
		public const string emptyShopSlot			= "emptyShopSlot";
		public const string shopSlotLocked			= "shopSlotLocked";
		public const string photoLoadFailed			= "photoLoadFailed";
		public const string cannotUploadPhoto		= "cannotUploadPhoto";
		public const string miniMapLoadFailed		= "miniMapLoadFailed";
		public const string mapLoadFailed			= "mapLoadFailed";
		/// <summary>
		/// Values keep their exact letter case, including the lowercase b in
		/// cannotChangeSamebuildingPlate; a string differing only in case is a different string.
		/// </summary>
		public const string buildingPlateNotExist			= "buildingPlateNotExist";
		public const string cannotChangeSamebuildingPlate	= "cannotChangeSamebuildingPlate";
		public const string cannotChangeSamePet		= "cannotChangeSamePet";
		public const string petNotEnable			= "petNotEnable";
		/// <summary>
		/// Three invite keys; inviteeNotReachRewardCondition is separate from the cannotRewardYet
		/// and alreadyReward keys above.
		/// </summary>
		public const string invalidInviteCode		= "invalidInviteCode";
		public const string inviteCodeExpired		= "inviteCodeExpired";
		public const string inviteeNotReachRewardCondition		= "inviteeNotReachRewardCondition";
		/// <summary>
		/// The last ErrMsg key; order among const members carries no meaning, so new keys can go
		/// anywhere in the group.
		/// </summary>
		public const string exceedCollectLimit		= "exceedCollectLimit";
	}

	/// <summary>
	/// Three keys; they are distinct strings from Main.outOfMoveRange and Main.outOfAttackRange, so
	/// changing one set does not touch the other.
	/// </summary>
	public static class Guide
	{
		public const string deadGuide				= "deadGuide";
		public const string strongTipMoveRange		= "strongTipMoveRange";
		public const string strongTipAttackRange		= "strongTipAttackRange";
	}

	/// <summary>
	/// Nineteen keys, each value equal to its identifier.
	/// </summary>
	public static class Guild
	{
		public const string energyCollector			= "energyCollector";
		public const string hallKeeper				= "hallKeeper";
		public const string informer				= "informer";
		public const string merchant				= "merchant";
		public const string rewarder				= "rewarder";
		public const string trader					= "trader";
		public const string applySent				= "applySent";
		public const string unlockWithLevel			= "unlockWithLevel";
		/// <summary>
		/// hallkeeperTip uses a lowercase k while hallKeeper and hallKeeperApplyRemind capitalize
		/// it; since the literals differ in case, reference them through these constants rather
		/// than retyping them.
		/// </summary>
		public const string hallkeeperTip			= "hallkeeperTip";
		public const string hallKeeperApplyRemind	= "hallKeeperApplyRemind";
		public const string joinGuildSuccess		= "joinGuildSuccess";
		public const string quitGuildConfirm		= "quitGuildConfirm";
		public const string quitGuildSuccess		= "quitGuildSuccess";
		public const string kickMemberConfirm		= "kickMemberConfirm";
		public const string kickedByGuild			= "kickedByGuild";
		public const string donation				= "donation";
		public const string official				= "official";
		public const string captain					= "captain";
		public const string leaguer					= "leaguer";
	}

	/// <summary>
	/// Two keys whose values equal their identifiers.
	/// </summary>
	public static class Inventory
	{
		public const string propFullWithName		= "propFullWithName";
		public const string buyPropFullWithName		= "buyPropFullWithName";
	}

	/// <summary>
	/// Three keys, a Title, Content and BtnTitle set, each its own entry.
	/// </summary>
	public static class Launch
	{
		public const string versionChangeTitle		= "versionChangeTitle";
		public const string versionChangeContent	= "versionChangeContent";
		public const string versionChangeBtnTitle	= "versionChangeBtnTitle";
	}

	/// <summary>
	/// Six keys, each value equal to its identifier.
	/// </summary>
	public static class Login
	{
		public const string accountForbidden		= "accountForbidden";
		public const string invalidAccountInfo		= "invalidAccountInfo";
		public const string loginFailed				= "loginFailed";
		public const string wrongPw					= "wrongPw";
		public const string accountNotExist			= "accountNotExist";
		public const string hostDown				= "hostDown";
	}
	
	/// <summary>
	/// Nine keys; dpsRank is the only one whose value starts with neither player nor unlock.
	/// </summary>
	public static class Mail
	{
		public const string dpsRank					= "dpsRank";
		public const string playerFriendMe			= "playerFriendMe";
		public const string playerGiftMe			= "playerGiftMe";
		public const string playerShareLocation		= "playerShareLocation";
		public const string unlockCat				= "unlockCat";
		public const string unlockBuilding			= "unlockBuilding";
		public const string playerBuyMyProp			= "playerBuyMyProp";
		public const string playerReplyMeOnMsgBoard	= "playerReplyMeOnMsgBoard";
		public const string playerPostOnMyMsgBoard	= "playerPostOnMyMsgBoard";
	}

	/// <summary>
	/// A nested class named Main, reached as LocalizationKey.Main; it holds eleven keys and is
	/// unrelated to any program entry point.
	/// </summary>
	public static class Main
	{
		public const string cannotAttackWhenDead	= "cannotAttackWhenDead";
		public const string cancelTransmitConfirm	= "cancelTransmitConfirm";
		public const string transmitToAnywhere		= "transmitToAnywhere";
		public const string outOfMoveRange			= "outOfMoveRange";
		public const string outOfAttackRange		= "outOfAttackRange";
		public const string fixedLolaHint			= "fixedLolaHint";
		public const string weakGpsHint				= "weakGpsHint";
		public const string enableGpsHint			= "enableGpsHint";
		public const string changeNicknameSuccess	= "changeNicknameSuccess";
		public const string mountSkillHint			= "mountSkillHint";
		public const string monthCardLeftTime		= "monthCardLeftTime";
	}

	/// <summary>
	/// Eight keys; pleaseJoinGuild here is a separate entry from every key in the Guild group.
	/// </summary>
	public static class Occupy
	{
		public const string leftTime				= "leftTime";
		public const string willStart				= "willStart";
		public const string occupying				= "occupying";
		public const string notStart				= "notStart";
		public const string isEnd					= "isEnd";
		public const string judge					= "judge";
		public const string pleaseJoinGuild			= "pleaseJoinGuild";
		public const string noOccupier				= "noOccupier";
	}

	/// <summary>
	/// Sixteen keys, each value matching its identifier character for character, so the
	/// identifier's spelling is also the entry's spelling.
	/// </summary>
	public static class Room
	{
		public const string roomPlaceFull				= "roomPlaceFull";
		public const string replenishFull				= "replenishFull";
		public const string unlockShopSlotConfirm		= "unlockShopSlotConfirm";
		public const string cancelSellConfirm			= "cancelSellConfirm";
		public const string cancelSellInvenoryFullConfirm	= "cancelSellInvenoryFullConfirm";
		public const string changeClothSuccess			= "changeClothSuccess";
		public const string cancelClothSuccess			= "cancelClothSuccess";
		public const string changeMountSuccess			= "changeMountSuccess";
		public const string cancelMountSuccess			= "cancelMountSuccess";
		public const string deleteFurnitureConfirm		= "deleteFurnitureConfirm";
		public const string workConfirm					= "workConfirm";
		public const string requireRoomLevel			= "requireRoomLevel";
		public const string requireWorkbenchLevel		= "requireWorkbenchLevel";
		public const string workbenchIsBusy				= "workbenchIsBusy";
		public const string roomOwner					= "roomOwner";
		public const string msgBoardDelteConfirm		= "msgBoardDelteConfirm";
	}

	/// <summary>
	/// Eleven keys; blamePlayer, blamePlayerConfirm and blamePlayerDone are three independent
	/// entries.
	/// </summary>
	public static class Social
	{
		public const string alreadySendFriendRequest	= "alreadySendFriendRequest";
		public const string deleteFriendConfirm			= "deleteFriendConfirm";
		public const string deleteFriendDone			= "deleteFriendDone";
		public const string transmitToFriendConfirm		= "transmitToFriendConfirm";
		public const string friendAccepted				= "friendAccepted";
		public const string cannotGift					= "cannotGift";
		public const string giftSent					= "giftSent";
		public const string blamePlayer					= "blamePlayer";
		public const string blamePlayerConfirm			= "blamePlayerConfirm";
		public const string blamePlayerDone				= "blamePlayerDone";
		public const string shareLocationDone			= "shareLocationDone";
	}
}
