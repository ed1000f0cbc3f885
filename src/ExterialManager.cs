/*
 * Provides exterior parts for estates from two tables loaded once: a classify table holding names
 * and descriptions per category, and a villa exterior table of parts. Every lookup that takes an
 * estateType goes through getExterialList, which returns the villa table whatever type is passed.
 * Parts are found by id, or by model id plus classify, and getSortedExterials groups them by their
 * roomType column. Field getters come in pairs: one takes ids and returns 0 or an empty string
 * when nothing matches, the other reads a row already found.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

// 外装マネージャー.
public class ExterialManager
{
	private static ExterialManager _instance;

	// 外装分類リスト.
	private List<Hashtable> _classifyList;
	// 外装リスト.
	private List<Hashtable> _villaList;

    // 外装分類.
    public enum kClassify {
		/// <summary>
		/// These values correspond to the roomType column of exterior rows and to the classify
		/// column of the classify table.
		/// </summary>
		door = 1,	// 扉.
		window = 2,	// 窓.
		refrigerator = 3,	// 冷蔵庫.
		landingField = 8,	// 地面
		roof = 9,	// 屋根.
	}

	// コンストラクタ(static).
	static ExterialManager() {
		_instance = new ExterialManager ();
		// リストを読み込む.
		_instance.loadExterialList ();
	}
	
	public static ExterialManager sharedManager() {
		return _instance;
	}

	// 外装リストを読み込む.
	private void loadExterialList() {
		this._classifyList = Utils.readCommonDataCSV ("Exterial/ExteriaClassify");
		this._villaList = Utils.readCommonDataCSV ("Exterial/VillaExteria");
	}

	// 外装リストを取得.
	private List<Hashtable> getExterialList( int estateType ) {
		// estateType is not consulted, so every type receives the villa list.
		return this._villaList;
	}

	// 分類でソートされた外装リストを取得.
	public Dictionary<int,List<Hashtable>> getSortedExterials( int estateType ) {
		List<Hashtable> exterialList = this.getExterialList (estateType);
		if (exterialList == null) {
			return null;
		}
		// Groups rows by roomType and keeps table order inside each group; rows lacking roomType
		// land under key 0. Example: rows with roomType 1, 2, 1 give {1: [row0, row2], 2: [row1]}.
		Dictionary<int,List<Hashtable>> dict = new Dictionary<int, List<Hashtable>>();
		for (int i = 0; i < exterialList.Count; i++) {
			Hashtable exterialInfo = exterialList[i];
			int classify = this.getExterialClassify (exterialInfo);
			if ( ! dict.ContainsKey(classify) ) {
				dict[classify] = new List<Hashtable>();
			}
			dict[classify].Add(exterialInfo);
		}
		return dict;
	}
	
	// 外装の数を取得.
	public int getExterialNum(int estateType) {
		List<Hashtable> houseList = this.getExterialList (estateType);
		if (houseList == null) {
			return 0;
		}
		return houseList.Count;
	}
	
	// 外装情報を取得.
	public Hashtable getExterialInfo(int estateType, int exterialId) {
		List<Hashtable> exterialList = this.getExterialList (estateType);
		if (exterialList == null) {
			return null;
		}
		for (int i = 0; i < exterialList.Count; i++) {
			Hashtable exterialInfo = exterialList[i];
			// The first row whose id column equals exterialId is returned; rows lacking id read as
			// 0.
			if ( this.getExterialId(exterialInfo) == exterialId) {
				return exterialInfo;
			}
		}
		return null;
	}

	// 外装情報を取得.
	public Hashtable getExterialInfo(int estateType, int modelId, int classify) {
		List<Hashtable> exterialList = this.getExterialList (estateType);
		if (exterialList == null) {
			return null;
		}
		for (int i = 0; i < exterialList.Count; i++) {
			Hashtable exterialInfo = exterialList[i];
			// Both modelId and roomType must match, and the first row meeting both conditions is
			// returned.
			if ( this.getExterialModelId(exterialInfo) == modelId && this.getExterialClassify(exterialInfo) == classify ) {
				return exterialInfo;
			}
		}
		return null;
	}

	// 外装IDを取得.
	public int getExterialId(Hashtable exterialInfo) {
		int id = HashtableExtension.valueForKey (exterialInfo, "id", 0);
		return id;
	}
	
	// 外装名を取得.
	public string getExterialName(int estateType, int exterialId) {
		Hashtable exterialInfo = this.getExterialInfo (estateType, exterialId);
		if (exterialInfo == null) {
			return string.Empty;
		}
		return this.getExterialName (exterialInfo);
	}

	// 外装名を取得.
	public string getExterialName(Hashtable exterialInfo) {
		// Name, price and classify are stored in columns prefixed with room; the name column holds
		// a localisation key.
		string name = HashtableExtension.valueForKey<string>(exterialInfo,"roomName",string.Empty);
		string nameStr = Localization.Get (name);
		return nameStr;
	}
	
	// 外装の値段.
	public int getExterialPrice(int estateType, int exterialId) {
		Hashtable exterialInfo = this.getExterialInfo (estateType, exterialId);
		if (exterialInfo == null) {
			return 0;
		}
		return this.getExterialPrice (exterialInfo);
	}

	// 外装の値段.
	public int getExterialPrice(Hashtable exterialInfo) {
		int price = HashtableExtension.valueForKey (exterialInfo, "roomPrice", 0);
		return price;
	}
	
	// 外装分類を取得.
	public int getExterialClassify(int estateType, int exterialId) {
		Hashtable exterialInfo = this.getExterialInfo (estateType, exterialId);
		if (exterialInfo == null) {
			return 0;
		}
		return this.getExterialClassify (exterialInfo);
	}

	// 外装分類を取得.
	public int  getExterialClassify(Hashtable exterialInfo) {
		int kind = HashtableExtension.valueForKey (exterialInfo, "roomType", 0);
		return kind;
	}

	// 外装モデルIDを取得.
	public int getExterialModelId(int estateType, int exterialId) {
		Hashtable exterialInfo = this.getExterialInfo (estateType, exterialId);
		if (exterialInfo == null) {
			return 0;
		}
		return this.getExterialModelId (exterialInfo);
	}

	// 外装モデルIDを取得.
	public int getExterialModelId(Hashtable exterialInfo) {
		int roomType = HashtableExtension.valueForKey (exterialInfo, "modelId", 0);
		return roomType;
	}
	
	// 分類情報を取得.
	public Hashtable getClassifyInfo(int classify) {
		if (this._classifyList == null) {
			return null;
		}
		for (int i = 0; i < this._classifyList.Count; i++) {
			Hashtable info = this._classifyList[i];
			// The first classify row whose classify column equals the argument is returned.
			if ( classify == HashtableExtension.valueForKey(info,"classify",0)) {
				return info;
			}
		}
		return null;
	}

	// 名前.
	public string getClassifyName(int classify) {
		Hashtable classifyInfo = this.getClassifyInfo (classify);
		if (classifyInfo == null) {
			return string.Empty;
		}
		string key = HashtableExtension.valueForKey<string> (classifyInfo, "classifyName", string.Empty);
		return Localization.Get (key);
	}

	// 説明文.
	public string getClassifyDescription(int classify) {
		Hashtable classifyInfo = this.getClassifyInfo (classify);
		if (classifyInfo == null) {
			return string.Empty;
		}
		string key = HashtableExtension.valueForKey<string> (classifyInfo, "description", string.Empty);
		return Localization.Get (key);
	}
}
