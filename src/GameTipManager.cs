/*
 * Picks a random localised tip from the GameTip table, which the static constructor loads into a
 * shared instance.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

// ゲームの豆知識マネージャー.
public class GameTipManager {
	private static GameTipManager instance;
	
	//  リスト.
	private List<Hashtable> dataList;

	// コンストラクタ(static).
	static GameTipManager() {
		instance = new GameTipManager ();
		instance.loadDataList ();
	}

	public static GameTipManager sharedManager() {
		return instance;
	}

	// ------------------------ ゲームの豆知識.csv --------------------------
	
	// データリストを読み込む.
	private void loadDataList() {
		this.dataList = Utils.readCommonDataCSV ("GameTip");
	}
	
	// ランダムで取得.
	public string getRandomTip() {
		if (this.dataList == null) {
			return string.Empty;
		}
		// The int overload of UnityEngine.Random.Range excludes its upper bound, so idx runs from
		// 0 to Count − 1.
		int idx = UnityEngine.Random.Range(0,this.dataList.Count);
		Hashtable tipData = this.dataList [idx];
		string textKey = HashtableExtension.valueForKey<string> (tipData, "tip", null);
		// A row whose tip key is missing or empty yields an empty string instead of a lookup of an
		// empty key.
		if (string.IsNullOrEmpty (textKey)) {
			return string.Empty;
		}
		string text = Localization.Get (textKey);
		return text;
	}
}
