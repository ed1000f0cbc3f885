/*
 * Shows one purchasable store item and sends clicks to the owning IapStorePanel's buy
 * confirmation. initCommodityItem fills the name, sprite, price and money icon from the
 * commodity's id and price fields. It also shows the first bundled prop, if there is one.
 */
using UnityEngine;

public class CommodityBuyItem : MonoBehaviour {

	public UILabel 		commodityNameLabel;
	public UISprite		commoditySp;
	public UILabel 		priceLabel;
	public UISprite		priceTypeIcon;
	public PropItem 	propItem;
	[Header("Dynamic Load")]
	public IapStorePanel	panel;

	public CommodityInfo	itemInfo;
	
	public void initCommodityItem(CommodityInfo info){

		// A null info returns at once, keeping whatever the item showed before.
		if (info == null) {
			return;
		}

		//assign a commodityId
		itemInfo = info;

		// Keys are built from the id. For example, commodity 3 uses localization key
		// "CommodityBuy3" and sprite "CommodityBuyItem3".
		commodityNameLabel.text = Localization.Get (string.Format ("CommodityBuy{0}", itemInfo.commodityId));
		commoditySp.spriteName = string.Format ("CommodityBuyItem{0}" , itemInfo.commodityId);
		priceLabel.text = itemInfo.price.ToString ();
		priceTypeIcon.spriteName = IconName.getMoneyIconName (itemInfo.priceType);

		// The prop slot shows only when the list has a first prop with a positive id; otherwise it
		// is hidden.
		if (itemInfo.props != null && itemInfo.props.Count > 0 && itemInfo.props[0].propId > 0) {
			propItem.gameObject.SetActive(true);
			propItem.prop = itemInfo.props [0];
			propItem.refresh ();
		} else {
			propItem.gameObject.SetActive(false);
		}
	}

	void OnClick(){
		//07-22 收集手机号被封，跳过此环节直接购买
		if (LoginManager.current.isFormalAccount || PlayerPrefs.GetInt ("phonePrompt", 1) == 1) {
			panel.showBuyPropConfirm (this);
			return;
		}
		else{
			// Stores 1 so the next click goes straight to confirmation. The hint's first button
			// closes the hint and opens the same confirmation.
			PlayerPrefs.SetInt("phonePrompt", 1);
			OSD osd = OSD.showHintOsd (Localization.Get ("phonePrompt"));
			osd.btn1Block = (GameObject btn) => {
				Destroy (osd.gameObject);
				panel.showBuyPropConfirm (this);
				
			};
		}

	}

	void Update () {

	}
}
