// Stand-in for the Google Play billing plug-in (AndroidInAppPurchaseManager and its result types):
// answers unpaid. Connect succeeds and product details list the added SKUs (description
// the SKU, price "--"), but a purchase never completes: ActionProductPurchased reports failure
// (cancelled) and nothing is owned. Only a test may set TestPurchasesSucceed, which makes a
// purchase succeed with a made-up token (owned until consumed); nothing in the game sets it.
using System;
using System.Collections.Generic;
using UnityEngine;

public class AndroidInAppPurchaseManager
{
	public static bool TestPurchasesSucceed;

	public static event Action<BillingResult> ActionBillingSetupFinished;
	public static event Action<BillingResult> ActionRetrieveProducsFinished;
	public static event Action<BillingResult> ActionProductPurchased;
	public static event Action<BillingResult> ActionProductConsumed;

	static AndroidInAppPurchaseManager _client;

	public static AndroidInAppPurchaseManager Client
	{
		get { return _client ?? (_client = new AndroidInAppPurchaseManager()); }
	}

	public readonly AndroidInventory Inventory = new AndroidInventory();

	readonly List<string> _skus = new List<string>();

	public void AddProduct(string sku)
	{
		if (!_skus.Contains(sku)) {
			_skus.Add(sku);
		}
	}

	public void Connect()
	{
		ActionBillingSetupFinished?.Invoke(new BillingResult(true, null));
	}

	public void RetrieveProducDetails()
	{
		foreach (string sku in _skus) {
			if (Inventory.Products.Find(p => p.SKU == sku) == null) {
				Inventory.Products.Add(new GoogleProductTemplate { SKU = sku, Description = sku, LocalizedPrice = "--" });
			}
		}
		ActionRetrieveProducsFinished?.Invoke(new BillingResult(true, null));
	}

	public void Purchase(string sku)
	{
		GooglePurchaseTemplate purchase = new GooglePurchaseTemplate { SKU = sku };
		if (!TestPurchasesSucceed) {
			Debug.Log("Store stand-in: purchase of " + sku + " cancelled (no payment on this machine)");
			ActionProductPurchased?.Invoke(new BillingResult(false, purchase));
			return;
		}
		purchase.Token = "test-" + Guid.NewGuid().ToString("N");
		purchase.OriginalJson = "{\"productId\":\"" + sku + "\",\"purchaseToken\":\"" + purchase.Token + "\"}";
		purchase.Signature = "";
		Inventory.Purchases.Add(purchase);
		ActionProductPurchased?.Invoke(new BillingResult(true, purchase));
	}

	public void Consume(string sku)
	{
		GooglePurchaseTemplate purchase = Inventory.Purchases.Find(p => p.SKU == sku);
		if (purchase == null) {
			ActionProductConsumed?.Invoke(new BillingResult(false, new GooglePurchaseTemplate { SKU = sku }));
			return;
		}
		Inventory.Purchases.Remove(purchase);
		ActionProductConsumed?.Invoke(new BillingResult(true, purchase));
	}
}

public class AndroidInventory
{
	public readonly List<GoogleProductTemplate> Products = new List<GoogleProductTemplate>();
	public readonly List<GooglePurchaseTemplate> Purchases = new List<GooglePurchaseTemplate>();

	public bool IsProductPurchased(string sku)
	{
		return Purchases.Exists(p => p.SKU == sku);
	}
}

public class GoogleProductTemplate
{
	public string SKU, Description, LocalizedPrice;
}

public class GooglePurchaseTemplate
{
	public string SKU, Token, OriginalJson, Signature;
}

public class BillingResult
{
	public readonly bool IsSuccess;
	public readonly GooglePurchaseTemplate Purchase;

	public BillingResult(bool isSuccess, GooglePurchaseTemplate purchase)
	{
		IsSuccess = isSuccess;
		Purchase = purchase;
	}
}
