/*
 * Runs in-app purchases for the iOS App Store and Google Play, choosing the branch from the
 * publisher that AppDelegate reports. loadStore registers product ids and store callbacks, and it
 * reports success only when every product came back with a description (Google Play) or marked
 * available (iOS). A completed purchase is first written to a per-user binary cache file and then
 * sent to the server through SocketManager. The cache entry is dropped when the server accepts it
 * or answers with the already-bought code, so checkTransaction can resend whatever is left. On
 * Google Play the server call happens only after the purchase is consumed.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using System.Linq;
using System.IO;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters.Binary;

public class PayMentManager : MonoBehaviour {
	/// <summary>
	/// In-memory copy of the cache file. Every save or remove rewrites the whole file from this
	/// list.
	/// </summary>
	public List<PayMentInfo> paymentInfo = new List<PayMentInfo>();
	/// <summary>
	/// Set in the inspector. Empty ids are skipped when registering with the store.
	/// </summary>
	public List<string> productIds_iOS = new List<string> ();
	/// <summary>
	/// Also scanned by checkTransaction for products that are still owned and not yet consumed.
	/// </summary>
	public List<string> productIds_GooglePlay = new List<string> ();
	/// <summary>
	/// Points to the last instance whose Awake ran.
	/// </summary>
	public static PayMentManager current;
	/// <summary>
	/// Once true, loadStore calls its success callback at once and does not contact the store
	/// again.
	/// </summary>
	public bool isLoadedStore;
	/// <summary>
	/// Only one pending callback is held, so a second purchase call replaces the first caller's. It
	/// is cleared after it fires.
	/// </summary>
	public Action purchaseSuccessAction;
	public Action loadStoreSuccessAction;
	public Action loadStoreFailedAction;

	void Awake () {
		current = this;
	}
	
	void Start () {
		// Loads with no callbacks so that product details and purchase handlers are ready before
		// any UI needs them.
		loadStore(null, null);
	}

	/// <summary>
	/// Replaces the in-memory list with the file contents and resends each cached purchase through
	/// the Google Play server call. It then consumes any Google Play product still owned; if
	/// didConsume_GooglePlay is subscribed, that purchase is sent to the server again from there.
	/// </summary>
	public void checkTransaction () {
		paymentInfo = loadFormCache ();
		foreach (var cachedInfo in paymentInfo) {
			// removeFromCache matches on infoParam2, so this copy still finds the cached entry.
			PayMentInfo payInfo = new PayMentInfo(cachedInfo.infoParam1, cachedInfo.infoParam2, cachedInfo.infoOriginalJson, cachedInfo.infoSignature);
			SocketManager.sharedManager().buyDiamondGooglePlay(payInfo.infoParam1, payInfo.infoParam2, payInfo.infoOriginalJson, payInfo.infoSignature, (info) => {
				removeFromCache(payInfo);
				UserData.sharedData().updateMyInfo(info);
			}, (error) => {
				// A missing errCode gives unknown, which keeps the entry cached for a later retry.
				int errorCode = error.valueForKey<int>("errCode", (int)kCommonErroCode.unknown);
				// The already-bought answer means the server has the purchase, so the entry can
				// go. Any other error keeps it.
				if (errorCode == (int)kBuyDiamondIOSErroCode.isBought) {
					removeFromCache(payInfo);
				}
			});
		}

		foreach (var productId in productIds_GooglePlay) {
			if (AndroidInAppPurchaseManager.Client.Inventory.IsProductPurchased(productId)) {
				AndroidInAppPurchaseManager.Client.Consume(productId);
			}
		}
	}

	/// <summary>
	/// Appends the entry, then rewrites the whole list to persistentDataPath/payMentCache/&lt;user
	/// id&gt;, one file per user. Serialization errors are logged and rethrown, and the stream is
	/// closed either way. A null entry returns before anything is written.
	/// </summary>
	void saveIntoCache (PayMentInfo info) {
		if (info == null) {
			return;
		}
		paymentInfo.Add (info);
		string pathStr = Application.persistentDataPath + "/" + "payMentCache/";
		if (!Directory.Exists(pathStr)) {
			Directory.CreateDirectory(pathStr);
		}
		string fileName = string.Format("{0}{1}", pathStr, UserData.getId());
		// The file is deleted and then recreated, so each save replaces the full contents.
		if (File.Exists(fileName)) {
			File.Delete(fileName);
		}
		FileStream fStream = new FileStream(fileName, FileMode.Create);
		BinaryFormatter bFormatter = new BinaryFormatter();
		try {        
			bFormatter.Serialize(fStream, paymentInfo);
		}catch (SerializationException e) {        
			Debug.LogError("Fail to serialize:" + e.Message);        
			throw;        
		}finally {        
			fStream.Close ();        
		}  
	}

	/// <summary>
	/// Removes only the first entry whose infoParam2 matches, then rewrites the file the same way
	/// saveIntoCache does. The file is rewritten even when nothing matched.
	/// </summary>
	void removeFromCache (PayMentInfo info) {
		if (info == null) {
			return;
		}
		foreach (var cachedInfo in paymentInfo) {
			if (cachedInfo.infoParam2 == info.infoParam2) {
				paymentInfo.Remove(cachedInfo);
				// Leaving the loop right after Remove keeps the enumerator from stepping over a
				// changed list.
				break;
			}
		}
		string pathStr = Application.persistentDataPath + "/" + "payMentCache/";
		if (!Directory.Exists(pathStr)) {
			Directory.CreateDirectory(pathStr);
		}
		string fileName = string.Format("{0}{1}", pathStr, UserData.getId());
		if (File.Exists(fileName)) {
			File.Delete(fileName);
		}
		FileStream fStream = new FileStream(fileName, FileMode.Create);
		BinaryFormatter bFormatter = new BinaryFormatter();
		try {        
			bFormatter.Serialize(fStream, paymentInfo);
		}catch (SerializationException e) {        
			Debug.LogError("Fail to serialize:" + e.Message);        
			throw;        
		}finally {        
			fStream.Close ();        
		}  
	}

	/// <summary>
	/// Returns an empty list when the user has no cache file. A file that fails to deserialize is
	/// logged and the exception is rethrown.
	/// </summary>
	List<PayMentInfo> loadFormCache () {
		List<PayMentInfo> infos = new List<PayMentInfo>();
		string pathStr = Application.persistentDataPath + "/" + "payMentCache/";
		string fileName = string.Format("{0}{1}", pathStr, UserData.getId());
		if (File.Exists(fileName)) {
			FileStream fStream = new FileStream(fileName, FileMode.Open);
			try {        
				BinaryFormatter bFormatter = new BinaryFormatter();
				infos = (List<PayMentInfo>)bFormatter.Deserialize(fStream);
			}catch (SerializationException e) {        
				Debug.LogError("Fail to Deserialize:" + e.Message);        
				throw;        
			}finally {        
				fStream.Close ();        
			}
		}
		return infos;
	}


	/// <summary>
	/// Stores the callback and starts the platform buy. The result arrives later through
	/// didPurchase_iOS or didPurchase_GooglePlay, which are subscribed only by loadStore. For any
	/// other publisher nothing is bought and the callback stays stored.
	/// </summary>
	public void purchase (string productId, Action success) {
		purchaseSuccessAction = success;
		switch (AppDelegate.current.getPublisher()) {
		case AppDelegate.kPublisher.iOSAppStore:
			IOSInAppPurchaseManager.Instance.BuyProduct(productId);
			break;
		case AppDelegate.kPublisher.androidGooglePlay:
			AndroidInAppPurchaseManager.Client.Purchase(productId);
			break;
		default :
			break;
		}
	}
	
	/// <summary>
	/// Caches the purchase before consuming it, so it survives a crash between the two steps; the
	/// server call follows in didConsume_GooglePlay. A failed result does nothing.
	/// </summary>
	void didPurchase_GooglePlay(BillingResult result) {
		if (result.IsSuccess) {
			LoadingPanel.show(30f, 0f);
			PayMentInfo info = new PayMentInfo(result.Purchase.SKU, result.Purchase.Token, result.Purchase.OriginalJson, result.Purchase.Signature);
			saveIntoCache(info);
			AndroidInAppPurchaseManager.Client.Consume(result.Purchase.SKU);
		}
	}

	/// <summary>
	/// Sends the consumed purchase to the server. On success it drops the cache entry, updates user
	/// data and fires the purchase callback once. On error the entry stays unless the code is
	/// already-bought. A failed consume does nothing.
	/// </summary>
	void didConsume_GooglePlay (BillingResult result) {
		if (result.IsSuccess) {
			PayMentInfo payInfo = new PayMentInfo(result.Purchase.SKU, result.Purchase.Token, result.Purchase.OriginalJson, result.Purchase.Signature);
			SocketManager.sharedManager().buyDiamondGooglePlay(result.Purchase.SKU, result.Purchase.Token, result.Purchase.OriginalJson, result.Purchase.Signature, (info) => {
				LoadingPanel.remove();
				removeFromCache(payInfo);
				UserData.sharedData().updateMyInfo(info);
				if (purchaseSuccessAction != null) {
					purchaseSuccessAction();
					purchaseSuccessAction = null;
				}
			}, (error) => {
				LoadingPanel.remove();
				int errorCode = error.valueForKey<int>("errCode", (int)kCommonErroCode.unknown);
				if (errorCode == (int)kBuyDiamondIOSErroCode.isBought) {
					removeFromCache(payInfo);
				}
			});
		}
	}

	/// <summary>
	/// Product details are requested only after billing connects. didLoadStore_GooglePlay removes
	/// this handler, so each connect triggers it once.
	/// </summary>
	void didConnectBilling_GooglePlay (BillingResult result) {
		if (result.IsSuccess) {
			AndroidInAppPurchaseManager.ActionRetrieveProducsFinished += didLoadStore_GooglePlay;
			AndroidInAppPurchaseManager.Client.RetrieveProducDetails();
		}
	}

	void didLoadStore_GooglePlay (BillingResult result) {
		AndroidInAppPurchaseManager.ActionRetrieveProducsFinished -= didLoadStore_GooglePlay;
		if (result.IsSuccess) {
			// Counts products with a description; the store counts as loaded only when all have
			// one. For example, 5 of 6 fails. An empty product list gives 0 == 0 and succeeds.
			int hasInfoCommodityNum = 0;
			foreach (var commodity in AndroidInAppPurchaseManager.Client.Inventory.Products) {
				if (!string.IsNullOrEmpty(commodity.Description)) {
					hasInfoCommodityNum ++;
				}
			}
			if (hasInfoCommodityNum == AndroidInAppPurchaseManager.Client.Inventory.Products.Count) {
				isLoadedStore = true;
				runSuccessAction();
			} else {
				runFailureAction();
			}
		} else {
			runFailureAction();
		}
	}
	
	/// <summary>
	/// Subscribed in loadProductList_iOS. With an empty body, verification results are ignored.
	/// </summary>
	void didCompleteVerification_iOS (IOSStoreKitVerificationResponse response) {

	}
	
	/// <summary>
	/// Same all-or-nothing rule using IsAvaliable. The handler unsubscribes after either outcome.
	/// </summary>
	void didLoadStore_iOS (SA.Common.Models.Result result) {
		if (result.IsSucceeded) {
			int hasAvaliableComCount = 0;
			foreach (var commodity in IOSInAppPurchaseManager.Instance.Products) {
				if (commodity.IsAvaliable) {
					hasAvaliableComCount ++;
				}
			}
			if (hasAvaliableComCount == IOSInAppPurchaseManager.Instance.Products.Count) {
				isLoadedStore = true;
				runSuccessAction();
			} else {
				runFailureAction();
			}
		} else {
			runFailureAction();
		}
		IOSInAppPurchaseManager.OnStoreKitInitComplete -= didLoadStore_iOS;
	}

	/// <summary>
	/// Purchased and Restored are both cached, with receipt and transaction id and null JSON and
	/// signature, before the server call. Failed and Deferred do nothing and leave
	/// purchaseSuccessAction set.
	/// </summary>
	void didPurchase_iOS (IOSStoreKitResult result) {
		switch (result.State) {
			case InAppPurchaseState.Purchased:
			case InAppPurchaseState.Restored:
				PayMentInfo payInfo = new PayMentInfo (result.Receipt, result.TransactionIdentifier, null, null);
				saveIntoCache(payInfo);
				LoadingPanel.show(30f, 1f);
				SocketManager.sharedManager().buyDiamondIos(result.Receipt, result.TransactionIdentifier, (successInfo) => {
					LoadingPanel.remove();
					removeFromCache(payInfo);
					UserData.sharedData().updateMyInfo(successInfo);
					if (purchaseSuccessAction != null) {
						purchaseSuccessAction();
						purchaseSuccessAction = null;
					}
				}, (error) => {
					LoadingPanel.remove();
					int errorCode = error.valueForKey<int>("errCode", (int)kCommonErroCode.unknown);
					if (errorCode == (int)kBuyDiamondIOSErroCode.isBought) {
						removeFromCache(payInfo);
					}
				});
				break;
			case InAppPurchaseState.Failed:
				break;
			case InAppPurchaseState.Deferred:
				break;
		}
	}

	/// <summary>
	/// Deletes the cache directory for every user. The in-memory list is not cleared, so the next
	/// save writes its entries back.
	/// </summary>
	public void cleanCache () {
		string pathStr = Application.persistentDataPath + "/" + "payMentCache/";
		if (Directory.Exists(pathStr)) {
			DirectoryInfo directoryInfo = new DirectoryInfo(pathStr);
			directoryInfo.Delete(true);
		}
	}

	/// <summary>
	/// OnStoreKitInitComplete and ActionRetrieveProducsFinished are not listed here because their
	/// own handlers remove them.
	/// </summary>
	void OnDestroy () {
		switch (AppDelegate.current.getPublisher()) {
		case AppDelegate.kPublisher.iOSAppStore:
			IOSInAppPurchaseManager.OnVerificationComplete -= didCompleteVerification_iOS;
			IOSInAppPurchaseManager.OnTransactionComplete -= didPurchase_iOS;
			paymentInfo.Clear();
			break;
		case AppDelegate.kPublisher.androidGooglePlay:
			AndroidInAppPurchaseManager.ActionProductPurchased -= didPurchase_GooglePlay;
			AndroidInAppPurchaseManager.ActionProductConsumed -= didConsume_GooglePlay;
			AndroidInAppPurchaseManager.ActionBillingSetupFinished -= didConnectBilling_GooglePlay;
			break;
		default :
			break;
		}
	}

	void Update () {
	
	}
	 
	/// <summary>
	/// When the store is already loaded, success runs at once and failure never does. Otherwise
	/// both callbacks replace any that are still pending.
	/// </summary>
	public void loadStore(Action success, Action failure) {
		if (isLoadedStore) {
			if (success != null) {
				success();
			}
			return;
		}
		loadStoreSuccessAction = success;
		loadStoreFailedAction = failure;
		switch (AppDelegate.current.getPublisher()) {
		case AppDelegate.kPublisher.iOSAppStore:
			loadProductList_iOS();
			break;
		case AppDelegate.kPublisher.androidGooglePlay:
			loadProductList_GooglePlay();
			break;
		default :
			break;
		}
	}

	/// <summary>
	/// Product ids are added and all handlers subscribed before LoadStore, so no store callback is
	/// missed.
	/// </summary>
	void loadProductList_iOS () {
		foreach (var productId in productIds_iOS) {
			if (!string.IsNullOrEmpty(productId)) {
				IOSInAppPurchaseManager.Instance.AddProductId(productId);
			}
		}
		IOSInAppPurchaseManager.OnVerificationComplete += didCompleteVerification_iOS;
		IOSInAppPurchaseManager.OnStoreKitInitComplete  += didLoadStore_iOS;
		IOSInAppPurchaseManager.OnTransactionComplete += didPurchase_iOS;
		IOSInAppPurchaseManager.Instance.LoadStore (false);
	}

	/// <summary>
	/// Connect comes last; its result continues in didConnectBilling_GooglePlay.
	/// </summary>
	void loadProductList_GooglePlay () {
		foreach (var productId in productIds_GooglePlay) {
			if (!string.IsNullOrEmpty(productId)) {
				AndroidInAppPurchaseManager.Client.AddProduct(productId);
			}
		}
		AndroidInAppPurchaseManager.ActionProductPurchased += didPurchase_GooglePlay;
		AndroidInAppPurchaseManager.ActionProductConsumed += didConsume_GooglePlay;
		AndroidInAppPurchaseManager.ActionBillingSetupFinished += didConnectBilling_GooglePlay;
		AndroidInAppPurchaseManager.Client.Connect();
	}

	/// <summary>
	/// Cleared after invoking, so each stored callback runs at most once.
	/// </summary>
	void runSuccessAction () {
		if (loadStoreSuccessAction != null) {
			loadStoreSuccessAction();
			loadStoreSuccessAction = null;
		}
	}
	
	/// <summary>
	/// Same one-shot rule as runSuccessAction.
	/// </summary>
	void runFailureAction () {
		if (loadStoreFailedAction != null) {
			loadStoreFailedAction();
			loadStoreFailedAction = null;
		}
	}

	/// <summary>
	/// Returns an empty string for an unknown publisher, and "--" when the product is not in the
	/// loaded list.
	/// </summary>
	public string getProductPriceText (string productId) {
		string priceText = string.Empty;
		switch (AppDelegate.current.getPublisher()) {
		case AppDelegate.kPublisher.iOSAppStore:
			priceText = getProductPriceText_iOS(productId);
			break;
		case AppDelegate.kPublisher.androidGooglePlay:
			priceText = getProductPriceText_GooglePlay(productId);
			break;
		default :
			break;
		}
		return priceText;
	}
	/// <summary>
	/// Find returns null when no product has this id, which leaves "--".
	/// </summary>
	string getProductPriceText_iOS(string productId) {
		string priceText = "--";
		List<IOSProductTemplate> commodities = IOSInAppPurchaseManager.Instance.Products;
		IOSProductTemplate commodity = commodities.Find((item) => {return item.Id == productId;});
		if (commodity != null) {
			priceText = commodity.LocalizedPrice;
		}
		return priceText;
	}

	/// <summary>
	/// Matches on SKU; an unknown id leaves "--".
	/// </summary>
	string getProductPriceText_GooglePlay(string productId) {
		string priceText = "--";
		List<GoogleProductTemplate> commodities = AndroidInAppPurchaseManager.Client.Inventory.Products;
		GoogleProductTemplate commodity = commodities.Find((item) => {return item.SKU == productId;});
		if (commodity != null) {
			priceText = commodity.LocalizedPrice;
		}
		return priceText;
	}

}
