/*
 * Serves per-level chest data from the Room/Chest table, loaded once into a shared instance. Every
 * getter finds the row whose chestLevel equals the requested level and reads one column, returning
 * 0 when the row or the column is missing.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

// 魔法石の宝箱マネージャー
public class MagicChestManager {
	private static MagicChestManager _instance;

	private List<Hashtable> _levelList;

	// コンストラクタ(static).
	static MagicChestManager() {
		_instance = new MagicChestManager ();
		if (_instance._levelList == null) {
			_instance.loadLevelList ();
		}
	}
	
	public static MagicChestManager sharedManager() {
		return _instance;
	}
	
	// レベルデータリストを読み込む.
	private void loadLevelList() {
		this._levelList = Utils.readCommonDataCSV ("Room/Chest");
	}

	// レベルの数.
	public int getLevelNum() {
		// This is the row count, which equals the number of levels only when each level has
		// exactly one row.
		return this._levelList.Count;
	}

	// レベル情報を取得.
	public Hashtable getLevelInfo( int level ) {
		for (int i = 0; i < this.getLevelNum(); i++) {
			Hashtable info = this._levelList[i];
			// The first row whose chestLevel matches is returned; rows lacking the column read as
			// 0.
			if ( HashtableExtension.valueForKey(info , "chestLevel", 0) == level ) {
				return info;
			}
		}
		return null;
	}

	// モデル.
	public int getModelId(int level) {
		Hashtable info = this.getLevelInfo (level);
		if (info == null) {
			return 0;
		}
		int model = HashtableExtension.valueForKey<int> (info, "chestModel", 0);
		return model;
	}

	// 容量.
	public int getCapacity(int level) {
		Hashtable info = this.getLevelInfo (level);
		if (info == null) {
			return 0;
		}
		int model = HashtableExtension.valueForKey<int> (info, "chestCapacity", 0);
		return model;
	}

	// 解放する屋敷のレベル.
	public int getUnlockHomeLevel(int level) {
		Hashtable info = this.getLevelInfo (level);
		if (info == null) {
			return 0;
		}
		int model = HashtableExtension.valueForKey<int> (info, "chestUnlockHomeLevel", 0);
		return model;
	}

	// アップグレード費用.
	public int getUpgradePrice(int dstLevel) {
		// dstLevel is the level being upgraded to, so the cost of going from level 2 to 3 is read
		// from the level 3 row.
		Hashtable info = this.getLevelInfo (dstLevel);
		if (info == null) {
			return 0;
		}
		int price = HashtableExtension.valueForKey<int> (info, "chestUpgradePrice", 0);
		return price;
	}
}
