/*
 * Answers questions about estates from a category table loaded once at startup and from per-type
 * level tables read on demand. Category lookups scan the RealEstateType rows for a matching
 * typeId. Level lookups go through getLevelDataList, which reads BuildingLevelData_<type> the
 * first time a type is requested and caches the result. Most getters return a fixed fallback (0,
 * 1, 5, 99, an empty string or false) when the row or column is missing. Static range checks on
 * kEstateType sort a type number into the villa, shop, communal or guild groups.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

// 施設マネージャー.
public class EstateManager {
	private static EstateManager _instance;

	// 施設カテゴリリスト.
	public List<Hashtable> categoryList;
	// 建設最大数リスト
	private List<Hashtable> _buildingMaxNumList;
	// レベルデータリスト.
	private Dictionary<int,List<Hashtable>> _levelDataDict = new Dictionary<int, List<Hashtable>>();

	// 施設タイプ列挙型.
	public enum kEstateType {
		none = 39000,			// 無しのデフォルト.
		villa = 30100,			// 屋敷.
		shopStart = 30200,		// ショップ開始.
		shopEnd = 38900,		// ショップ終了.
		communalStart = 3800000,// 共同施設開始.
		communalHospital = 3800200,	// 病院
		communalSchool = 3800300,	// 学校
		communalMuseum = 3800400,	// 博物館.
		communalPark = 3800500,	// 公園.
		communalBusiness = 3800600, // 商店街
		communalEnd = 3899900,	// 共同施設終了.
		guildStart = 3900000,	// ギルド施設開始.
		guildHall = 3900100,	// ギルドホール.
		guildEnd = 3999900,		// ギルド施設終了.
	}

	// コンストラクタ(static).
	static EstateManager() {
		_instance = new EstateManager ();
		// リストを読み込む.
		_instance.loadCategoryList ();
	}

	public static EstateManager sharedManager() {
		return _instance;
	}

	// カテゴリリストを読み込む.
	private void loadCategoryList() {
		this.categoryList = Utils.readCommonDataCSV ("Estate/RealEstateType");
	}

	// レベルデータリストを読み込む.
	private List<Hashtable> getLevelDataList(int estateType) {
		// A cache hit also covers a null stored by an earlier read, so that read is not repeated.
		if (_levelDataDict.ContainsKey (estateType)) {
			return _levelDataDict[estateType];
		}
		// Example: estateType 30100 reads "Estate/BuildingLevelData_30100".
		string path = string.Format ("Estate/BuildingLevelData_{0}", estateType);
		List<Hashtable> levelList = Utils.readCommonDataCSV (path);
		_levelDataDict [estateType] = levelList;
		return levelList;
	}

	// 建物カテゴリの数を取得.
	public int getCategoryNum() {
		return this.categoryList.Count;
	}

	// タイプIDを取得.
	public int getCategoryTypeId(Hashtable categoryInfo) {
		int typeId = HashtableExtension.valueForKey<int> (categoryInfo, "typeId", 0);
		return typeId;
	}
	// カテゴリ名を取得.
	public string getCategoryName(int typeId) {
		Hashtable buildingInfo = this.getCategoryInfo (typeId);
		if (buildingInfo == null) {
			return string.Empty;
		}
		string key = HashtableExtension.valueForKey<string> (buildingInfo, "name", string.Empty);
		return Localization.Get (key);
	}
	
	// 建物カテゴリ情報を取得.
	public Hashtable getCategoryInfo(int estateType) {
		for (int i = 0; i < this.getCategoryNum (); i++) {
			Hashtable categoryInfo = this.categoryList[i];
			int typeId = HashtableExtension.valueForKey<int>(categoryInfo, "typeId", 0);
			if ( typeId == estateType ) {
				return categoryInfo;
			}
		}
		return null;
	}
	
	// 建物カテゴリのサイズを取得.
	public BuildingInfo.kSize getCategorySize(int typeId) {
		Hashtable buildingInfo = this.getCategoryInfo (typeId);
		// Falls back to size2x2 when the size column is absent.
		BuildingInfo.kSize size = HashtableExtension.valueForKey<BuildingInfo.kSize> (buildingInfo, "size", BuildingInfo.kSize.size2x2);
		return size;
	}
	// 家かどうか.
	public static bool isVilla( int estateType ) {
		if ( estateType == (int)kEstateType.villa ) {
			return true;
		}
		return false;
	}
	
	// ショップ施設かどうか.
	public static bool isShopBuilding( int estateType ) {
		// The bounds are inclusive, so 30200 and 38900 count as shops, while villa (30100) and
		// none (39000) fall outside.
		if ( estateType >= (int)kEstateType.shopStart && estateType <= (int)kEstateType.shopEnd ) {
			return true;
		}
		return false;
	}

	// ギルド施設かどうか.
	public static bool isGuildBuilding( int estateType ) {
		// Inclusive range from guildStart to guildEnd, so guildHall and any unnamed value in
		// between qualify.
		if (estateType >= (int)kEstateType.guildStart && estateType <= (int)kEstateType.guildEnd) {
			return true;
		}
		return false;
	}

	// 共同施設かどうか.
	public static bool isCommunalBuilding( int estateType ) {
		// Inclusive range, so every named communal member, such as the hospital or the park, lies
		// inside it.
		if (estateType >= (int)kEstateType.communalStart && estateType <= (int)kEstateType.communalEnd) {
			return true;
		}
		return false;
	}
	
	// 解放するための家のレベルを取得.
	public int getUnlockLevel(int estateType) {
		Hashtable categoryInfo = this.getCategoryInfo (estateType);
		if (categoryInfo == null) {
			// An unknown type reports 99, the same value used when the row lacks unlockLevel.
			return 99;
		}
		int unlockLevel = HashtableExtension.valueForKey (categoryInfo, "unlockLevel", 99);
		return unlockLevel;
	}

	// 建物の説明.
	public string getCategoryDescription(int estateType) {
		Hashtable realEstateInfo = this.getCategoryInfo (estateType);
		if (realEstateInfo == null) {
			return string.Empty;
		}
		string buildingInfoKey = HashtableExtension.valueForKey<string> (realEstateInfo, "description", string.Empty);
		string buildingInfo = Localization.Get (buildingInfoKey);
		buildingInfo = CommonInfo.modifyText (buildingInfo);
		return buildingInfo;
	}
	
	// 建物の建設時間を取得(秒単位).
	public int getBuildTime( int estateType, int dstLevel ) {
		// dstLevel is the level being built to. A missing level row gives 0 seconds, while a row
		// without buildTime gives 1.
		Hashtable buildingInfo = this.getLevelInfo (estateType, dstLevel);
		if (buildingInfo == null) {
			return 0;
		}
		int buildTime = HashtableExtension.valueForKey (buildingInfo, "buildTime", 1);
		return buildTime;
	}

	// 建物の建設資材取得.
	public List<PropInfo> getBuildMaterials(int estateType, int dstLevel) {
		List<PropInfo> materialList = new List<PropInfo> ();
		Hashtable buildingInfo = this.getLevelInfo (estateType, dstLevel);
		if (buildingInfo == null) {
			return materialList;
		}
		// Reads up to four slots, propId1/propNum1 through propId4/propNum4. A slot is skipped
		// when either its id or its count is 0, so the list holds zero to four entries in slot
		// order.
		for (int i = 1; i <= 4; i++) {
			string propIdKey = string.Format("propId{0}",i);
			int propId = HashtableExtension.valueForKey ( buildingInfo, propIdKey,0);
			if ( propId == 0 ) {
				continue;
			}
			string propNumKey = string.Format("propNum{0}",i);
			int propNum = HashtableExtension.valueForKey (buildingInfo, propNumKey,0);
			if ( propNum == 0 ) {
				continue;
			}
			PropInfo materialPropInfo = new PropInfo(propId,propNum);
			materialList.Add(materialPropInfo);
		}
		return materialList;
	}

	// 施設の最大レベルを取得.
	public int getMaxLevel( int typeId ) {
		Hashtable categoryInfo = this.getCategoryInfo (typeId);
		if (categoryInfo == null) {
			return 0;
		}
		int maxLevel = HashtableExtension.valueForKey (categoryInfo, "maxLevel", 0);
		return maxLevel;
	}

	// 施設が建設可能かどうか.
    public bool isBuildable(int typeId)
    {
        Hashtable categoryInfo = this.getCategoryInfo(typeId);
        if (categoryInfo == null)
        {
            return false;
        }
        // Only the exact value 1 means buildable; 0, 2 or a missing column all give false.
        int visiable = HashtableExtension.valueForKey<int>(categoryInfo, "buildable", 0);
        if (visiable == 1)
        {
            return true;
        }
        return false;
    }

	// 施設を占有できるかどうか.
	public bool canOccupy( int estateType ) {
		Hashtable categoryInfo = this.getCategoryInfo (estateType);
		if (categoryInfo == null) {
			return false;
		}
		// Same rule as isBuildable (only the value 1 counts), read from the canOccupy column.
		int visiable = HashtableExtension.valueForKey<int> (categoryInfo, "canOccupy", 0);
		if (visiable == 1) {
			return true;
		}
		return false;
	}

	// 施設のレベルの数を取得.
	public int getLevelNum( int estateType ) {
		// Counting rows forces the type's level table to be read and cached on first use.
		List<Hashtable> realEstateLevelInfoList = this.getLevelDataList (estateType);
		if (realEstateLevelInfoList == null) {
			return 0;
		}
		return realEstateLevelInfoList.Count;
	}

	// 施設のレベルデータを取得
	public Hashtable getLevelInfo( int estateType, int level ) {
		List<Hashtable> realEstateLevelInfoList = this.getLevelDataList (estateType);
		if (realEstateLevelInfoList == null) {
			return null;
		}
		for (int i = 0; i < realEstateLevelInfoList.Count; i++) {
			Hashtable levelInfo = realEstateLevelInfoList[i];
			// The first row whose level equals the request wins; rows lacking a level column read
			// as 0.
			if ( HashtableExtension.valueForKey(levelInfo,"level",0) == level ) {
				return levelInfo;
			}
		}
		return null;
	}

	// レベル報酬のチェストを取得.
	public int getRewardChest( int level ) {
		// 30100 is the value of kEstateType.villa, so reward chests come from the villa's level
		// table. A missing level row or column gives 1.
		Hashtable levelInfo = this.getLevelInfo (30100, level);
		if (levelInfo == null) {
			return 1;
		}
		int rewardChest = HashtableExtension.valueForKey (levelInfo, "rewardChest", 1);
		return rewardChest;
	}

	// 部屋のサイズ.
	public int getRoomSize(int estateType, int level) {
		Hashtable levelInfo = this.getLevelInfo (estateType, level);
		if (levelInfo == null) {
			return 5;
		}
		// 5 is returned both for a missing level row and for a missing roomSize column.
		int size = HashtableExtension.valueForKey (levelInfo, "roomSize", 5);
		return size;
	}

	// スポーンされる敵.
	public int getSpawnedEnemy(int estateType) {
		Hashtable categoryInfo = this.getCategoryInfo (estateType);
		if (categoryInfo == null) {
			return 0;
		}
		int enemyType = HashtableExtension.valueForKey (categoryInfo, "enemyType", 0);
		return enemyType;
	}

	// スポーンされる敵数.
	public int getSpawnEnemyNumber(int estateType) {
		Hashtable categoryInfo = this.getCategoryInfo (estateType);
		if (categoryInfo == null) {
			return 0;
		}
		int enemyNumber = HashtableExtension.valueForKey (categoryInfo, "enemyNumber", 0);
		return enemyNumber;
	}

	// 敵をスポーンするのは家か共同施設か.
	public List<int> getSpawnEnemyEstateTypes(int enemyType) {
		List<int> types = new List<int> ();
		// Collects every category whose enemyType equals the argument, in table order. Categories
		// without an enemyType column read as 0, so a request for 0 returns all of them. typeIds
		// that read as 0 or less are dropped.
		for (int i = 0; i< this.getCategoryNum(); i++) {
			Hashtable categoryInfo = this.categoryList[i];
			int type = HashtableExtension.valueForKey (categoryInfo, "enemyType", 0);
			if (type == enemyType) {
				int typeId = this.getCategoryTypeId(categoryInfo);
				if ( typeId > 0 ) {
					types.Add(typeId);
				}
			}
		}
		
		return types;
	}
}
