/*
 * Describes one in-app purchase offer (IapInfo) and its store cell (IapItem). On Start the cell
 * fills its name, summary, description, price and, for month cards, the remaining time. A click
 * forwards to IapStorePanel.showBuyDiamondConfirm, possibly after a one-time phone prompt.
 */
using UnityEngine;
using System;

[Serializable]
public class IapInfo
{
	public int iapId;
	public bool discount;
	public double dueTime;

	/// <summary>
	/// Recomputed on every read from the id and the discount flag, so changing either changes the
	/// product.
	/// </summary>
	public string productId {
		get {
			return IapManager.sharedManager ().getProductId (iapId, discount);
		}
	}
}

public class IapItem : MonoBehaviour
{
	public UISprite itemSp;
	public UILabel nameLabel;
	public UILabel summaryLabel;
	public UILabel descriptionLabel;
	public UILabel priceLabel;
	public UILabel leftTimeLabel;

	public GameObject descriptionNode;

	public IapStorePanel panel;

	public IapInfo iapInfo;

	void Start ()
	{
		IapManager iapManager = IapManager.sharedManager ();

		// Naming the object after the product id ties this cell to the product it buys.
		gameObject.name = iapInfo.productId;
		itemSp.spriteName = string.Format ("ui_iap_{0}", iapInfo.iapId);
		nameLabel.text = iapManager.getIapName (iapInfo.iapId, iapInfo.discount);
		summaryLabel.text = iapManager.getIapSummary (iapInfo.iapId, iapInfo.discount);
        priceLabel.text = PayMentManager.current.getProductPriceText(iapInfo.productId);
		
		string description = iapManager.getIapDescription (iapInfo.iapId, iapInfo.discount);
		if (string.IsNullOrEmpty (description)) {
			descriptionNode.SetActive (false);
		} else {
			descriptionNode.SetActive (true);
			descriptionLabel.text = description;
		}

		if (iapManager.isMonthCard (iapInfo.iapId)) {
			long leftTime = Utils.dueTimeToLeftTime (iapInfo.dueTime);
			if (leftTime > 0) {
				// leftTime is in seconds; 90000 s gives a span of 1 day and 1 hour for the
				// localized format.
				TimeSpan span = new TimeSpan (0, 0, (int)leftTime);
				leftTimeLabel.text = string.Format (Localization.Get ("monthCardLeftTime"), (int)span.TotalDays, span.Hours);
			} else {
				leftTimeLabel.text = string.Empty;
			}
		} else {
			leftTimeLabel.text = string.Empty;
		}
	}

	void Update ()
	{
	}

	void OnClick ()
	{
        if (!PayMentManager.current.isLoadedStore)
        {
            UnityEngine.Debug.Log("iap store not loaded");
            return;
        }

		// A month card that still has time left cannot be bought again.
		if (IapManager.sharedManager ().isMonthCard (iapInfo.iapId)) {
			long leftTime = Utils.dueTimeToLeftTime (iapInfo.dueTime);
			if (leftTime > 0) {
				return;
			}
		}

		// Formal accounts, or a stored flag of 1, go straight to the confirm board. Otherwise the
		// hint is shown once: the flag is set to 1 and the confirm opens from the hint's button.
		// IapStorePanel.Start resets the flag to 0 each time the store opens.
		if (LoginManager.current.isFormalAccount
		    || PlayerPrefs.GetInt ("phonePrompt", 1) == 1) {
			panel.showBuyDiamondConfirm (this);
		} else {
			PlayerPrefs.SetInt ("phonePrompt", 1);

			var osd = OSD.showHintOsd (Localization.Get ("phonePrompt"));
			osd.btn1Block = delegate(GameObject btn1) {
                Destroy(osd.gameObject);
                
                panel.showBuyDiamondConfirm(this);
            };
		}
	}
}
