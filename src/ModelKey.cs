/// <summary>
/// Keys of the room info table (RoomSceneController.getRoomInfo) read when the room is uploaded.
/// </summary>
public static class ModelKey
{
    public const string LEVEL = "level";
    public const string FLOOR = "floor";
    public const string WALL = "wall";
    public const string FURNITURES = "furnitures";
    public const string ROOM_LUXURY = "roomLuxury";
    public const string BUILDING_POS = "buildingPos";
    public const string ESTATE_TYPE = "estateType";
}
