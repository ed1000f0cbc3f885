/// <summary>
/// String constants for sound names: top-level values for general events and a nested Attack group
/// whose values carry a Skill/ prefix. Several identifiers differ from their values, and two
/// constants share one value, so the string, not the identifier, decides which sound is meant.
/// </summary>
public static class SoundName
{
	/// <summary>
	/// The value is hmmBgm, not mainBgm; only the string is seen by code that receives this
	/// constant.
	/// </summary>
	public const string mainBgm					= "hmmBgm";
	/// <summary>
	/// Shares its identifier with NotificationName.userLevelUp, but the value here is levelUp; the
	/// two classes are independent.
	/// </summary>
	public const string userLevelUp				= "levelUp";
	public const string startBuild 				= "startBuild";
	public const string completeBuild 			= "completeBuild";
	public const string startProduce			= "startProduce";
	public const string startUpgradeWorkbench 	= "startUpgradeWorkbench";
	public const string completeUpgradeWorkbench = "completeUpgradeWorkbench";
	/// <summary>
	/// The value is collect, shorter than the identifier.
	/// </summary>
	public const string collectProp				= "collect";
	public const string transmit				= "transmit";
	public const string putFurniture			= "putFurniture";
	public const string teleport				= "teleport";
	public const string reward					= "reward";
	public const string unlockSlot				= "unlockSlot";
	public const string enemyDie				= "enemyDie";
	public const string newMail					= "newMail";
	public const string completeQuest			= "completeQuest";
	public const string acceptQuest				= "acceptQuest";
	public const string openQuestDialog			= "openQuestDialog";
	public const string openPanel				= "openPanel";
	public const string pressBtn				= "pressBtn";
	public const string revive					= "revive";
	public const string userDie					= "userDie";
	public const string buyItem					= "buyItem";
	public const string sellItem				= "sellItem";
	public const string bid						= "bid";
	public const string pressNpcBubble			= "pressNpcBubble";
	public const string replenish				= "replenish";
	public const string selectFollower			= "selectFollower";
	public const string sendFollower			= "sendFollower";
	public const string operationSuccess		= "operationSuccess";
	public const string swapBuildingBox			= "swapBuildingBox";
	/// <summary>
	/// Same value as putFurniture above, so both constants name one sound; changing either literal
	/// alone would split them.
	/// </summary>
	public const string putBuildingBox			= "putFurniture";

	/// <summary>
	/// Values here include a Skill/ prefix with a slash, unlike every top-level value.
	/// </summary>
	public static class Attack
	{
		public const string skillAngel			= "Skill/skillAngel";
		/// <summary>
		/// The identifier is skillBounty but the value spells out skillBountyHunter.
		/// </summary>
		public const string skillBounty			= "Skill/skillBountyHunter";
		public const string skillKnight			= "Skill/skillKnight";
		public const string skillRockStar		= "Skill/skillRockStar";
		public const string skillSoldier		= "Skill/skillSoldier";
		public const string skillDetective		= "Skill/skillDetective";
		public const string skillMage			= "Skill/skillMage";
		public const string skillDinosaur		= "Skill/skillDinosaur";
		public const string skillRushForward	= "Skill/skillRushForward";
		public const string skillDragEnemy		= "Skill/skillDragEnemy";
		public const string skillJumpBackward	= "Skill/skillJumpBackward";
		public const string skillSpeedBoost		= "Skill/skillSpeedBoost";
		public const string skillCharge			= "Skill/skillCharge";
		/// <summary>
		/// The three boss entries end in _hit or _cast and are the only values in this class with
		/// an underscore.
		/// </summary>
		public const string skillBossSuccubus_hit	= "Skill/skillBossSuccubus_hit";
		public const string skillBossZombie_hit		= "Skill/skillBossZombie_hit";
		public const string skillBossVampire_cast	= "Skill/skillBossVampire_cast";
	}
}
