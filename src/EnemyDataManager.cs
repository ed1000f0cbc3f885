/*
 * Serves enemy parameters from the EnemyData table, which is loaded once into a shared instance
 * when the class is first used. Each per-type getter calls getEnemyInfo, which scans the rows in
 * file order and takes the first whose enemyType equals the requested type. It then reads one
 * column, falling back to zero when the type or the column is missing. getHpMax instead derives
 * hit points from the player's level in UserData, and getEnemyList builds a weighted pool of
 * spawnable types for a player level.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

// 敵NPCマネージャー.
public class EnemyDataManager {
	/// <summary>
	/// Created in the static constructor, so every sharedManager call returns the same instance
	/// holding the same loaded rows.
	/// </summary>
	private static EnemyDataManager _instance;

	/// <summary>
	/// One Hashtable per CSV row, keyed by column name; file order decides which row wins when an
	/// enemyType value repeats.
	/// </summary>
	private List<Hashtable> _enemyDataList;
	
	// コンストラクタ(static).
	static EnemyDataManager() {
		_instance = new EnemyDataManager ();

		// NPCデータリストを読み込む.
		if (_instance._enemyDataList == null) {
			_instance.loadnpcDataList ();
		}
	}

	public static EnemyDataManager sharedManager() {
		return _instance;
	}

	//  NPCデータリストを読み込む.
	private void loadnpcDataList() {
		this._enemyDataList = Utils.readCommonDataCSV ("EnemyData");
	}

	//  ロードしたNPCデータの数.
	public int getnpcDataNum() {
		// Returning 0 for a null list makes the lookup loops below run zero times instead of
		// indexing a null list.
		if (_enemyDataList == null) {
			return 0;
		}
		return _enemyDataList.Count;
	}

	// 敵情報を取得.
	public Hashtable getEnemyInfo(int type) {
		// Linear scan: with duplicate enemyType values only the first row is reachable, and a row
		// lacking enemyType reads as 0, so a request for type 0 can match it.
		for (int i = 0; i < this.getnpcDataNum(); i++) {
			Hashtable npcData = this._enemyDataList[i];
			int enemyType = HashtableExtension.valueForKey<int>(npcData,"enemyType",0);
			if ( enemyType == type ) {
				return npcData;
			}
		}
		return null;
	}

	// 移動速度.
	public float getMoveSpeed(int type) {
		Hashtable enemyInfo = this.getEnemyInfo (type);
		if (enemyInfo == null) {
			return 0.0f;
		}
		float moveSpeed = HashtableExtension.valueForKey<float> (enemyInfo, "moveSpeed", 0);
		return moveSpeed;
	}

	// 攻撃力.
	public int getAttackPower(int type) {
		Hashtable enemyInfo = this.getEnemyInfo (type);
		if (enemyInfo == null) {
			return 0;
		}
		int attackPower = HashtableExtension.valueForKey<int> (enemyInfo, "attackPower", 0);
		return attackPower;
	}

	// HP最大値.
	public int getHpMax(int type) {
		Hashtable enemyInfo = this.getEnemyInfo (type);
		if (enemyInfo == null) {
			return 0;
		}
		int hpMax = HashtableExtension.valueForKey<int> (enemyInfo, "hpMax", 0);
		// The CSV value is replaced by a level-banded formula, (level × k)^0.8 truncated to int,
		// where k is 1000 up to level 20, 3000 for 21–30, 4000 for 31–40 and 5000 above 40.
		// Example: level 10 gives 10000^0.8 ≈ 1584.9, so 1584, and level 25 gives 75000^0.8 ≈
		// 7943. The comparisons are strict, so level 20 still uses k = 1000.
		int level = UserData.sharedData ().basic.level;
		if (level > 40) {
			hpMax = (int)Mathf.Pow (level*5000, 0.8f);
		} else if ( level > 30 ) {
			hpMax = (int)Mathf.Pow (level*4000, 0.8f);
		} else if ( level > 20 ) {
			hpMax = (int)Mathf.Pow (level*3000, 0.8f);
		} else {
			hpMax = (int)Mathf.Pow (level*1000, 0.8f);
		}
		return hpMax;
	}

	// 逃走距離.
	public int getEscapeDistance(int type) {
		Hashtable enemyInfo = this.getEnemyInfo (type);
		if (enemyInfo == null) {
			return 0;
		}
		int escapeDistance = HashtableExtension.valueForKey<int> (enemyInfo, "escapeDistance", 0);
		return escapeDistance;
	}

	// 攻撃範囲の最大距離.
	public int getAttackDistanceMax(int type) {
		Hashtable enemyInfo = this.getEnemyInfo (type);
		if (enemyInfo == null) {
			return 0;
		}
		int attackDistanceMax = HashtableExtension.valueForKey<int> (enemyInfo, "attackDistanceMax", 0);
		return attackDistanceMax;
	}

	// 攻撃間隔.
	public int getAttackInterval(int type) {
		Hashtable enemyInfo = this.getEnemyInfo (type);
		if (enemyInfo == null) {
			return 0;
		}
		int attackInterval = HashtableExtension.valueForKey<int> (enemyInfo, "attackInterval", 0);
		return attackInterval;
	}
	
	// 移動間隔.
	public int getMoveInterval(int type) {
		Hashtable enemyInfo = this.getEnemyInfo (type);
		if (enemyInfo == null) {
			return 0;
		}
		int moveInterval = HashtableExtension.valueForKey<int> (enemyInfo, "moveInterval", 0);
		return moveInterval;
	}

	// 危険とされる距離.
	public int getDangerDistance(int type) {
		Hashtable enemyInfo = this.getEnemyInfo (type);
		if (enemyInfo == null) {
			return 0;
		}
		int dangerDistance = HashtableExtension.valueForKey<int> (enemyInfo, "dangerDistance", 0);
		return dangerDistance;
	}

	// レベル.
	public int getLevel(int type) {
		Hashtable enemyInfo = this.getEnemyInfo (type);
		if (enemyInfo == null) {
			return 0;
		}
		int level = HashtableExtension.valueForKey<int> (enemyInfo, "level", 0);
		return level;
	}

	// 平時の動作.
	public int getMoveBehavior(int type) {
		Hashtable enemyInfo = this.getEnemyInfo (type);
		if (enemyInfo == null) {
			return 0;
		}
		int moveBehavior = HashtableExtension.valueForKey<int> (enemyInfo, "moveBehavior", 0);
		return moveBehavior;
	}
	
	// 警戒時の動作.
	public int getAlarmBehavior(int type) {
		Hashtable enemyInfo = this.getEnemyInfo (type);
		if (enemyInfo == null) {
			return 0;
		}
		int alarmBehavior = HashtableExtension.valueForKey<int> (enemyInfo, "alarmBehavior", 0);
		return alarmBehavior;
	}

	// 敵に攻撃された際の動作.
	public int getAttackedBehavior(int type) {
		Hashtable enemyInfo = this.getEnemyInfo (type);
		if (enemyInfo == null) {
			return 0;
		}
		int attackedBehavior = HashtableExtension.valueForKey<int> (enemyInfo, "attackedBehavior", 0);
		return attackedBehavior;
	}

	// 敵の名前.
	public string getEnemyName(int type) {
		Hashtable enemyInfo = this.getEnemyInfo (type);
		if (enemyInfo == null) {
			// An unknown type falls back to the same localisation key used when a row has no
			// enemyName.
			return Localization.Get("EnemyNameDefault");
		}
		string key = HashtableExtension.valueForKey<string> (enemyInfo, "enemyName", "EnemyNameDefault");
		return Localization.Get (key);
	}

	// 敵のモデル.
	public int getEnemyModel(int type) {
		// Same first-match scan as getEnemyInfo, but it returns modelId directly and gives 0 when
		// no row matches.
		for (int i = 0; i < this.getnpcDataNum(); i++) {
			Hashtable npcData = this._enemyDataList[i];
			int enemyType = HashtableExtension.valueForKey<int>(npcData,"enemyType",0);
			if ( enemyType == type ) {
				int enemyModel = HashtableExtension.valueForKey<int> (npcData, "modelId", 0);
				return enemyModel;
			}
		}
		return 0;
	}

	// プレイヤーのレベル以下の敵を取得.
	public List<int> getEnemyList(int playerLevel) {
		// Builds a weighted pool in which each row at or below playerLevel adds its enemyType once
		// per unit of its number column. Example: rows (type 2, level 1, number 3) and (type 5,
		// level 8, number 1) with playerLevel 5 give [2, 2, 2]. A number of 0 adds nothing.
		List<int> enemyList = new List<int> ();
		foreach (var enemyData in this._enemyDataList ) {
			int level = HashtableExtension.valueForKey<int> (enemyData, "level", 0);
			if ( level <= playerLevel ) {
				int enemyType = HashtableExtension.valueForKey<int> (enemyData, "enemyType", 0);
				switch (enemyType) {
				case (int)AppDefine.kEnemy.none:
				case (int)AppDefine.kEnemy.boss:
					// This continue belongs to the foreach, so rows typed none or boss are skipped
					// entirely and never enter the pool.
					continue;
				}
				int number = HashtableExtension.valueForKey<int> (enemyData, "number", 0);
				for (int i = 0; i < number; i++) {
					enemyList.Add(enemyType);
				}
			}
		}
		return enemyList;
	}
}
