// Stand-in for the App Store billing plug-in (IOSInAppPurchaseManager, its result types and
// SA.Common.Models.Result): answers unpaid. LoadStore succeeds with the added product ids
// (available, price "--"), but BuyProduct reports InAppPurchaseState.Failed. Only a test may set
// TestPurchasesSucceed, which makes BuyProduct report Purchased with a made-up receipt; nothing
// in the game sets it. No verification is ever reported (the game verifies with its server).
using System;
using System.Collections.Generic;
using UnityEngine;

namespace SA.Common.Models
{
	public class Result
	{
		public readonly bool IsSucceeded;

		public Result(bool isSucceeded)
		{
			IsSucceeded = isSucceeded;
		}
	}
}

public class IOSInAppPurchaseManager
{
	public static bool TestPurchasesSucceed;

	public static event Action<SA.Common.Models.Result> OnStoreKitInitComplete;
	public static event Action<IOSStoreKitResult> OnTransactionComplete;
	public static Action<IOSStoreKitVerificationResponse> OnVerificationComplete;

	static IOSInAppPurchaseManager _instance;

	public static IOSInAppPurchaseManager Instance
	{
		get { return _instance ?? (_instance = new IOSInAppPurchaseManager()); }
	}

	public readonly List<IOSProductTemplate> Products = new List<IOSProductTemplate>();

	public void AddProductId(string productId)
	{
		if (Products.Find(p => p.Id == productId) == null) {
			Products.Add(new IOSProductTemplate { Id = productId, IsAvaliable = true, LocalizedPrice = "--" });
		}
	}

	public void LoadStore(bool forceLoad)
	{
		OnStoreKitInitComplete?.Invoke(new SA.Common.Models.Result(true));
	}

	public void BuyProduct(string productId)
	{
		IOSStoreKitResult result = new IOSStoreKitResult { State = InAppPurchaseState.Failed };
		if (TestPurchasesSucceed) {
			result.State = InAppPurchaseState.Purchased;
			result.TransactionIdentifier = "test-" + Guid.NewGuid().ToString("N");
			result.Receipt = Convert.ToBase64String(System.Text.Encoding.UTF8.GetBytes(productId + ":" + result.TransactionIdentifier));
		} else {
			Debug.Log("Store stand-in: purchase of " + productId + " failed (no payment on this machine)");
		}
		OnTransactionComplete?.Invoke(result);
	}
}

public class IOSProductTemplate
{
	public string Id, LocalizedPrice;
	public bool IsAvaliable;
}

public enum InAppPurchaseState { Purchased, Restored, Deferred, Failed }

public class IOSStoreKitResult
{
	public string TransactionIdentifier, Receipt;
	public InAppPurchaseState State;
}

public class IOSStoreKitVerificationResponse
{
}
