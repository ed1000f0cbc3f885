/*
 * Shows a merchant's stock in a grid. On start it asks the server for the list for merchantType
 * and stores the returned items, refresh price and due time, then rebuilds the grid and updates
 * the labels. The refresh button is shown only for the guild merchant; it requests a new list
 * after checking the diamond balance. Each rebuild replaces all grid children with MerchantItem
 * instances carrying the slot number and price type that purchases depend on.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class MerchantPanel : MonoBehaviour {
	public GameObject itemPrefab;
	public UIGrid container;
	public UISprite modelSp;
	public UILabel refreshPriceLabel;
	public UILabel refreshTimeLabel;
	public UILabel npcNameLabel;
	public GameObject refreshBtn;
	//dynamic load
	public Npc npc;
	public List<PropInfo> propList;
	public long refreshDueTime;
	public int refreshPrice;
	public kMerchantType merchantType;

	protected void Awake() {
		// Bound once in Awake; Start only toggles whether the button is visible.
		UIEventListener.Get(refreshBtn).onClick = this.didPressRefreshBtn;
	}

	// Use this for initialization
	void Start () {
		if (kMerchantType.guild == merchantType) {
			refreshBtn.SetActive(true);
		} else {
			refreshBtn.SetActive(false);
		}
		SocketManager.sharedManager().fetchMerchantList(merchantType, delegate(Hashtable successInfo) {
			propList = successInfo.valueForKey<List<PropInfo>>("propList");
			refreshPrice = successInfo.valueForKey<int>("refreshPrice");
			refreshDueTime = successInfo.valueForKey<long>("refreshDueTime");

			refreshItemList(propList);
			refreshPriceLabel.text = refreshPrice.ToString();
			// The due time is converted with Utils.timestampToDate, and only its hour and minute
			// are shown, for example "18:30".
			System.DateTime date = Utils.timestampToDate(refreshDueTime);
			refreshTimeLabel.text = string.Format("{0:HH:mm}", date);
		}, null);

		if (null != npc) {
			npcNameLabel.text = npc.npcName;
			modelSp.spriteName = npc.getModelSpriteName();
		}
    }

	// Update is called once per frame
	void Update () {
	
	}

	void didPressRefreshBtn(GameObject btn) {
		// If the price exceeds the diamond balance, a diamond warning opens and no request is
		// sent.
		if(refreshPrice > UserData.sharedData().basic.diamond){
			NotEnoughMoneyWarning warnPanel = CommonUI.createUI<NotEnoughMoneyWarning>(null);
            warnPanel.moneyType = kMoneyType.diamond;
			return;
		}

		// Unlike the initial fetch, no merchant type is passed here. On success it rebuilds the
		// grid the same way and also applies the returned user info.
		SocketManager.sharedManager().refreshMerchantList(delegate (Hashtable successInfo) {
			propList = successInfo.valueForKey<List<PropInfo>>("propList");
			refreshPrice = successInfo.valueForKey<int>("refreshPrice");
			refreshDueTime = successInfo.valueForKey<long>("refreshDueTime");

			refreshItemList(propList);
			refreshPriceLabel.text = refreshPrice.ToString();
			System.DateTime date = Utils.timestampToDate(refreshDueTime);
			refreshTimeLabel.text =  string.Format("{0:HH:mm}", date);
			UserData.sharedData().updateMyInfo(successInfo);
		}, null);
	}

	void refreshItemList(List<PropInfo> propList) {
		// A null list leaves the current grid unchanged.
		if (null == propList) return;
		NGUITools.DestroyChildren(container.transform);
		for (int i = 0; i < propList.Count; i++) {
			PropInfo prop = propList[i];
			GameObject itemNode = (GameObject)Instantiate(itemPrefab);
			itemNode.SetActive(true);
			MerchantItem item = itemNode.GetComponent<MerchantItem>();
			if (null != item) {
				item.merchantType = merchantType;
				// Slot ids are one-based, so index 0 becomes slot 1; buyMerchantItem sends this
				// id.
				item.slotId = i + 1;
				item.prop = prop;
				item.priceFactor = 6f;
				// The first three slots are priced in coin and the rest in cube, so index 2 is
				// coin and index 3 is cube. Every slot uses a price factor of 6.
				item.priceType = (i < 3 ? kMoneyType.coin : kMoneyType.cube);
			}
			CommonUI.addChild(container.gameObject, itemNode);
		}
		// Lays out the newly added children in the grid.
		container.Reposition();
	}
}
