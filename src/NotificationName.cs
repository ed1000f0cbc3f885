/// <summary>
/// Declares NotifyEventHandler, a void callback taking one Notification, and NotificationName,
/// thirteen string constants each equal to its identifier.
/// </summary>
public delegate void	NotifyEventHandler(Notification notification);

/// <summary>
/// Being const, each value is copied into callers at compile time; userLevelUp here is a different
/// string from SoundName.userLevelUp.
/// </summary>
public static class NotificationName
{
	public const string	didUpdateLocation		= "didUpdateLocation";
	public const string	didChangeMyInfo			= "didChangeMyInfo";
	public const string userLevelUp				= "userLevelUp";
	public const string refreshSkillNum			= "refreshSkillNum";
	public const string didUpgradeAccount		= "didUpgradeAccount";
	public const string refreshAuctionItem		= "refreshAuctionItem";
	public const string startFurnitureInteraction	= "startFurnitureInteraction";
	public const string playerActionBroadcast	= "playerActionBroadcast";
	public const string didRefreshMailBox		= "didRefreshMailBox";
	public const string reloadMap				= "reloadMap";
	public const string refreshDailyData		= "refreshDailyData";
	public const string didQuitGuild			= "didQuitGuild";
	public const string didAcceptQuest			= "didAcceptQuest";
}
