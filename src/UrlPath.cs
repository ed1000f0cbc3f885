/*
 * This class holds the server root addresses and relative request paths for game, map and user
 * calls. The game root is fixed. The map root and sign address are read from LoginManager.current
 * at each access, so they follow that object's state. The paths are joined to a root, and those
 * with {0} or {1} are composite format strings that need their arguments filled in first.
 */
using UnityEngine;

public static class UrlPath
{
	public static string gameRequestRoot
	{
		get{
			return "http://game.example";
		}
	}
	
	/// <summary>
	/// This value is not stored; each read returns LoginManager.current's value at that moment.
	/// </summary>
	public static string mapRequestRoot
	{
		get{
			return LoginManager.current.httpMapRequestRootUrl;
		}
	}
	
	public static string signUrl
	{
		get{
			return LoginManager.current.signUrl;
		}
	}
    //------------------------------Test------------------------------------
	public const string followUsUrl = "https://www.facebook.com/ExampleGamePage";
    public const string testPost = "hello-world/post/hello";
    public const string testGet = "hello-world";

    //------------------------------Game Server Info------------------------

    public const string appVersion = "game/v1/version?platform={0}";

	public const string assetBundle = "game/v1/resversion?platform={0}";

    public const string serverList = "game/v1/server";
	public const string noticeBoard = "game/v1/notice";
    //------------------------------Map Server Info-------------------------
	

	public const string map = "map/v1/position";

	/// <summary>
	/// This takes two slots, the block id and then the region index. Formatting it with 12 and 3
	/// yields "map/v1/block?blockId=12&amp;regionIndex=3", and the three block paths below use the
	/// same order.
	/// </summary>
	public const string mapBlock = "map/v1/block?blockId={0}&regionIndex={1}";

	public const string mapBlockLandform = "map/v1/landform?blockId={0}&regionIndex={1}";

	public const string mapBlockResourcePoint = "map/v1/resourcepoint?blockId={0}&regionIndex={1}";

	public const string mapBlockEnemyPoint = "map/v1/enemypoint?blockId={0}&regionIndex={1}";

	public const string mapRange = "map/lola";
	public const string blockRow = "map/blockdir";
	public const string userLogin = "user/v1/login";
    public const string anonyLogin = "user/v1/create";
    public const string anonyToFormal = "user/v1/upgrade";
    public const string verifyCode = "/user/v1/verify/code";
}
