/*
 * Reads guild level data from the Guild table, loaded once into a shared instance. The per-level
 * getters find the row whose level column matches and return its member cap or daily reward, or 0
 * when no row matches.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

// ギルドマネージャー
public class GuildManager {
	private static GuildManager _instance;

	private List<Hashtable> dataList;

	// コンストラクタ(static).
	static GuildManager() {
		_instance = new GuildManager ();
		if (_instance.dataList == null) {
			_instance.loadDataList();
		}
	}
	
	public static GuildManager sharedManager() {
		return _instance;
	}

	// データリストを読み込む.
	private void loadDataList() {
		this.dataList = Utils.readCommonDataCSV ("Guild");
	}

	// ギルドのレベルMAXを取得.
	public int getGuildLevelMax() {
		// With no table loaded the cap is 1.
		if (dataList == null) {
			return 1;
		}
		// The cap is the row count, whatever level values the rows hold, so a table of 10 rows
		// reports 10.
		return this.dataList.Count;
	}

	// ギルドのレベル情報を取得.
	public Hashtable getGuildLevelInfo( int level ) {
		if (dataList == null) {
			return null;
		}
		for (int i = 0; i < this.dataList.Count; i++) {
			Hashtable info = this.dataList[i];
			if ( HashtableExtension.valueForKey(info, "level", 0) == level ) {
				return info;
			}
		}
		return null;
	}

	// メンバー数最大.
	public int getGuildMemberCntMax( int level ) {
		Hashtable info = this.getGuildLevelInfo (level);
		if (info == null) {
			return 0;
		}
		int max = HashtableExtension.valueForKey<int> (info, "memberCntMax", 0);
		return max;
	}

	// 毎日の報酬.
	public int getGuildDailyReward( int level ) {
		Hashtable info = this.getGuildLevelInfo (level);
		if (info == null) {
			return 0;
		}
		int value = HashtableExtension.valueForKey<int> (info, "dailyReward", 0);
		return value;
	}
}
