/*
 * Serves per-level money cat data from the Room/MoneyCat table, loaded once into a shared
 * instance, matching rows on catLevel. Capacity, unlock level, upgrade price and threshold are
 * read straight from the row. getRate combines the row's factor and catBasis with the player's
 * reputation from UserData.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

// マネーキャットマネージャー
public class MoneyCatManager {
	private static MoneyCatManager _instance;

	private List<Hashtable> _levelList;

	// コンストラクタ(static).
	static MoneyCatManager() {
		_instance = new MoneyCatManager ();
		if (_instance._levelList == null) {
			_instance.loadLevelList ();
		}
	}
	
	public static MoneyCatManager sharedManager() {
		return _instance;
	}
	
	// レベルデータリストを読み込む.
	private void loadLevelList() {
		this._levelList = Utils.readCommonDataCSV ("Room/MoneyCat");
	}

	// レベルの数.
	public int getLevelNum() {
		return this._levelList.Count;
	}

	// レベル情報を取得.
	public Hashtable getLevelInfo( int level ) {
		for (int i = 0; i < this.getLevelNum(); i++) {
			Hashtable info = this._levelList[i];
			// The first row whose catLevel matches is returned; rows lacking the column read as 0.
			if ( HashtableExtension.valueForKey(info , "catLevel", 0) == level ) {
				return info;
			}
		}
		return null;
	}

	// 容量.
	public int getCapacity(int level) {
		Hashtable info = this.getLevelInfo (level);
		if (info == null) {
			return 0;
		}
		int model = HashtableExtension.valueForKey<int> (info, "catCapacity", 0);
		return model;
	}

	// 解放する屋敷のレベル.
	public int getUnlockHomeLevel(int level) {
		Hashtable info = this.getLevelInfo (level);
		if (info == null) {
			return 0;
		}
		int model = HashtableExtension.valueForKey<int> (info, "catUnlockHomeLevel", 0);
		return model;
	}

	// アップグレード費用.
	public int getUpgradePrice(int level) {
		Hashtable info = this.getLevelInfo (level);
		if (info == null) {
			return 0;
		}
		int price = HashtableExtension.valueForKey<int> (info, "catUpgradePrice", 0);
		return price;
	}

	// 金貨.
	public int getRate(int level) {
		Hashtable info = this.getLevelInfo (level);
		if (info == null) {
			return 0;
		}

		// A missing factor reads as 0, which makes the power below 1 for any reputation and the
		// rate ceil(catBasis / 24).
		float factor = HashtableExtension.valueForKey<float> (info, "factor", 0);
		int basis = HashtableExtension.valueForKey<int> (info, "catBasis", 0);
		int reputation = UserData.sharedData().basic.reputation;
		// rate = ceil(reputation^factor × catBasis / 24). Example: reputation 100, factor 0.5 and
		// catBasis 48 give 10 × 48 / 24 = 20. Reputation 10, factor 1 and catBasis 5 give 50 / 24
		// ≈ 2.08, which rounds up to 3.
		int rate = Mathf.CeilToInt( Mathf.Pow(reputation, factor) * basis / 24f );

		return rate;
	}

	// 閾値.
	public int getThreshold(int level) {
		Hashtable info = this.getLevelInfo (level);
		if (info == null) {
			return 0;
		}
		int value = HashtableExtension.valueForKey<int> (info, "threshold", 0);
		return value;
	}
}
