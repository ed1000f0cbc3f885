/*
 * A shop slot built on PropItem. On start it shows either a sold-out label or the item. A click
 * opens a purchase confirmation whose buy action sends the merchant type and slot id to the
 * server, and on success it marks the slot sold out.
 */
using UnityEngine;

public class MerchantItem : PropItem {
	[Header("MerchantItem")]
	public UILabel soldOutLabel;
	public int slotId;
	public kMerchantType merchantType;
	// Use this for initialization
	
	protected override void Start () {
		base.Start();
		showNameColor = true;
		// A stock count of zero means the slot is already bought.
		if (0 == prop.number) {
			showSoldOut();
		}else {
			showItemInfo();
		}
	}

	void OnClick() {
        // Ignores clicks when there is no prop, the prop id is zero or the stock is zero.
        if (null == prop || 0 == prop.propId || 0 == prop.number) return;
        ItemBuyConfirm iconfirm = CommonUI.createUI<ItemBuyConfirm>(null);
        iconfirm.prop = prop;
        iconfirm.priceType = priceType;
        iconfirm.priceFactor = priceFactor;
        iconfirm.buyAction = delegate
        {
            SocketManager.sharedManager().buyMerchantItem(merchantType, slotId, delegate (System.Collections.Hashtable successInfo) {
                // The slot is marked sold out only after the server confirms, then the buy sound
                // plays and the returned user info is applied.
                showSoldOut();
                AudioPlayer.current.playSound("buyItem");
                UserData.sharedData().updateMyInfo(successInfo);
            }, null);
        };
	}

	void showItemInfo () {
		soldOutLabel.enabled = false;
		refresh();
	}

	void showSoldOut() {
		soldOutLabel.enabled = true;
		reset();
	}
}
