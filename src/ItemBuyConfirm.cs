/*
 * Confirm dialog for buying a prop, built on PropItem. Buy checks that the player can pay
 * finalPrice in priceType and that the purchase fits the inventory cap, then runs the
 * caller-supplied buyAction. Every exit path destroys the dialog.
 */
using UnityEngine;
using System;

public class ItemBuyConfirm : PropItem
{
	[Header("ItemBuyConfirm")]
	public GameObject cancelBtn;
	public GameObject buyBtn;

	/// <summary>
	/// Supplied by whoever opens the dialog; the dialog itself only decides whether to call it.
	/// </summary>
	public Action buyAction;

	protected override void Awake ()
	{
		base.Awake ();

		UIEventListener.Get (cancelBtn).onClick = didPressCancelBtn;
		UIEventListener.Get (buyBtn).onClick = didPressBuyBtn;
	}

	protected override void Start ()
	{
		base.Start ();

		// Set after base.Start, so the refresh that follows is the one that uses it.
		showNameColor = true;

		refresh ();
	}

	void didPressCancelBtn (GameObject btn)
	{
		Destroy (gameObject);
	}

	void didPressBuyBtn (GameObject btn)
	{
        if (!UserData.sharedData().hasEnoughMoney(priceType, finalPrice))
        {
			Destroy (gameObject);
            
            CommonUI.createUI<NotEnoughMoneyWarning> ().moneyType = priceType;
            
            return;
        }

		int hasNum = UserData.sharedData ().inventory.getPropInfo (prop.propId).number;
		// For example, with a cap of 10, owning 8 and buying 5 gives 13, which is over the cap.
		// The player is warned but can still choose to buy.
		if (hasNum + prop.number > UserData.Inventory.kPropNumMax) {
			Destroy (gameObject);
			
			string title = Localization.Get ("hint");
			string content = string.Format (Localization.Get ("buyPropFullWithName"), prop.propName);
			string btn1Name = Localization.Get ("cancel");
			string btn2Name = Localization.Get ("buy");
			OSD osd = OSD.ShowOsd (title, content, btn1Name, btn2Name);
			osd.btn2Block = delegate(GameObject btn2) {
				Destroy (osd.gameObject);
				
				buy ();
			};
			return;
		}

		// Destroy takes effect at the end of the frame, so buy still runs on this object.
		Destroy (gameObject);
		buy ();
	}

	void buy ()
	{
		if (null != buyAction) {
			buyAction ();
		}
	}
}
