/*
 * Holds the Incident table in a shared instance loaded by the static constructor, and answers
 * lookups by incidentId.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

// 不定期イベントマネージャー
public class IncidentManager {
	private static IncidentManager _instance;

	private List<Hashtable> _incidentList;

	// コンストラクタ(static).
	static IncidentManager() {
		_instance = new IncidentManager ();
		if (_instance._incidentList == null) {
			_instance.loadIncidentList();
		}
	}
	
	public static IncidentManager sharedManager() {
		return _instance;
	}

	//  イベントデータリストを読み込む.
	private void loadIncidentList() {
		this._incidentList = Utils.readCommonDataCSV ("Incident");
	}

	// 不定期イベント数.
	public int getIncidentNum() {
		return this._incidentList.Count;
	}

	// 不定期イベント情報を取得.
	public Hashtable getIncidentInfo( int incidentId ) {
		for (int i = 0; i < this.getIncidentNum (); i++) {
			Hashtable info = this._incidentList[i];
			// The first row whose incidentId matches is returned; rows lacking that column read as
			// 0.
			if ( HashtableExtension.valueForKey(info , "incidentId", 0) == incidentId ) {
				return info;
			}
		}
		return null;
	}

	// 不定期イベント説明文を取得.
	public string getIncidentDescription( int incidentId ) {
		Hashtable incidentInfo = this.getIncidentInfo (incidentId);
		if (incidentInfo != null) {
			// Returned as stored in the table, without passing through Localization.Get.
			string description = HashtableExtension.valueForKey<string> (incidentInfo,"description",string.Empty);
			return description;
		}
		return string.Empty;
	}
}
