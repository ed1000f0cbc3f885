/*
 * Looks up experience requirements per level from the LevelExperience table, loaded into a shared
 * instance by the static constructor. getExpTotalToLevelUp finds the row whose level matches and
 * returns its experience value, or 0 when none does.
 */
using System.Collections;
using System.Collections.Generic;

// 経験値マネージャー.
public class ExpManager {
	private static ExpManager _instance;

	// EXP.
	private List<Hashtable> _expList;

	// コンストラクタ(static).
	static ExpManager() {
		_instance = new ExpManager ();
		if (_instance._expList == null) {
			// loadExpList overwrites this empty list with whatever the CSV read returns.
			_instance._expList = new List<Hashtable>();
			_instance.loadExpList ();
		}
	}

	public static ExpManager sharedManager() {
		return _instance;
	}

	// 経験値リストを読み込む.
	public void loadExpList() {
		this._expList = Utils.readCommonDataCSV ("LevelExperience");
	}

	// 経験値情報を取得.
	public Hashtable getExpInfo(int level) {
		if (this._expList == null) {
			return null;
		}
		for (int i = 0; i< this._expList.Count; i++) {
			Hashtable exp = this._expList[i];
			// Rows without a level column read as 1, so such a row can answer a request for level
			// 1.
			if ( level == HashtableExtension.valueForKey(exp,"level",1) ) {
				return exp;
			}
		}
		return null;
	}

	// 経験値を取得.
	public int getExpTotalToLevelUp(int level) {
		Hashtable expInfo = this.getExpInfo (level);
		if (expInfo == null) {
			return 0;
		}
		int exp = HashtableExtension.valueForKey (expInfo, "experience", 0);
		return exp;
	}
}
