/// <summary>
/// String constants naming fifteen scenes, every value ending in Scene; treasureRoom's value,
/// TreasureScene, is the one that does not echo its identifier's stem.
/// </summary>
public static class SceneName
{
	public const string launch				= "LaunchScene";
	public const string login				= "LoginScene";
	public const string reg					= "RegScene";
	public const string main				= "MainScene";
	public const string room				= "RoomScene";
	public const string fittingRoom			= "FittingRoomScene";
	public const string clothCounter		= "ClothCounterScene";
	public const string mountChange			= "MountChangeScene";
	public const string mountCounter		= "MountCounterScene";
	public const string exterial			= "ExterialScene";
	public const string buildingCustomize	= "BuildingCustomizeScene";
	public const string createCharacter		= "CreateCharacterScene";
	public const string treasureRoom		= "TreasureScene";
	public const string comicsScene			= "ComicsScene";
	public const string towerScene			= "TowerScene";
}
