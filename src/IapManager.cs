/*
 * Maps in-app purchase ids to catalogue rows in the Iap table, which the static constructor loads
 * once. getProductId turns an iapId and a discount flag into the store product id for the current
 * publisher. getIapInfo then finds the row whose productId column equals that id. Name, summary
 * and description are localisation keys read from that row.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

// 課金マネージャー
public class IapManager {
	private static IapManager instance;

	private List<Hashtable> dataList;

	// コンストラクタ(static).
	static IapManager() {
		instance = new IapManager ();
		instance.loadDataList ();
	}

	public static IapManager sharedManager() {
		return instance;
	}

	// データリストを読み込む.
	private void loadDataList() {
		this.dataList = Utils.readCommonDataCSV ("Iap");
	}

	// 商品情報.
	public Hashtable getIapInfo( int iapId, bool discount ) {
		if (dataList == null) {
			return null;
		}
		string productId = this.getProductId (iapId, discount);
		for (int i = 0; i < this.dataList.Count; i++) {
			Hashtable info = this.dataList[i];
			// An empty productId from an unmatched publisher matches the first row lacking a
			// productId column, because that column defaults to empty here.
			if ( HashtableExtension.valueForKey(info, "productId", string.Empty) == productId ) {
				return info;
			}
		}
		return null;
	}

	// 商品ID.
	public string getProductId( int iapId, bool discount ) {
		string productId = string.Empty;

		// Only the iOS App Store and Google Play publishers produce an id; any other publisher
		// leaves the empty string.
		switch (AppDelegate.current.getPublisher ()) {
		case AppDelegate.kPublisher.iOSAppStore:
			// The discount flag selects a separate product with its own id pattern, and the iapId
			// is appended as a decimal number. For example, 3 on iOS ends the id in iap3, or in
			// iapdiscount3 with the discount flag set.
			if ( discount ) {
				productId = string.Format ("com.elronia.hmm.iapdiscount{0}", iapId);
			} else {
				productId = string.Format ("com.elronia.hmm.iap{0}", iapId);
			}
			break;

		case AppDelegate.kPublisher.androidGooglePlay:
			if ( discount ) {
				productId = string.Format ("google.product.hmm_discount{0}", iapId);
			} else {
				productId = string.Format ("google.product.hmm_{0}", iapId);
			}
			break; 
		}
		return productId;
	}

	// 課金名.
	public string getIapName( int iapId, bool discount ) {
		Hashtable iapInfo = this.getIapInfo (iapId, discount);
		if (iapInfo == null) {
			return string.Empty;
		}
		string nameKey = HashtableExtension.valueForKey<string> (iapInfo, "name", string.Empty);
		return Localization.Get (nameKey);
	}

	// 課金のまとめ>
	public string getIapSummary( int iapId, bool discount ) {
		Hashtable iapInfo = this.getIapInfo (iapId, discount);
		if (iapInfo == null) {
			return string.Empty;
		}
		string key = HashtableExtension.valueForKey<string> (iapInfo, "summary", string.Empty);
		return Localization.Get (key);
	}
	
	// 課金の説明.
	public string getIapDescription( int iapId, bool discount ) {
		Hashtable iapInfo = this.getIapInfo (iapId, discount);
		if (iapInfo == null) {
			return string.Empty;
		}
		string descriptionKey = HashtableExtension.valueForKey<string> (iapInfo, "description", string.Empty);
		return Localization.Get (descriptionKey);
	}
	
	// 月間カード.
	public bool isMonthCard(int iapId) {
		// Month-card status is always read from the non-discount product row, and any positive
		// isMonthCard value counts.
		Hashtable iapInfo = this.getIapInfo (iapId,false);
		if (iapInfo == null) {
			return false;
		}
		int isMonthCard = HashtableExtension.valueForKey<int> (iapInfo, "isMonthCard", 0);
		return isMonthCard > 0;
	}
}
