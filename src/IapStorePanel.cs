/*
 * Drives the store screen, with three tabs chosen by toggles: in-app purchases, diamond-priced
 * goods and heart-priced goods. Each tab sets currentPriceType and either rebuilds the shared
 * container from cached data or fetches it. The commodity list is fetched once and split by price
 * type, while the in-app tab first loads the payment store. Asynchronous replies check that the
 * panel still exists and that their tab is still selected before touching the container. The buy
 * board is one shared confirm dialog whose confirm handler is replaced for each item shown.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

[System.Serializable]
public class CommodityInfo
{
	public int commodityId;
	public string commodityName;
	/// <summary>
	/// Matched against currentPriceType in initCommodityList to decide which tab lists this good.
	/// </summary>
	public kMoneyType priceType;
	public int price;
	public List<PropInfo> props = new List<PropInfo> ();
}

public class IapStorePanel : MonoBehaviour
{
	public GameObject commodityBuyItemPrefab;
	public GameObject commodityRechargeItemPrefab;

	public UIScrollView scroller;
	public UIGrid container;

	public UILabel failConnectTips;

	public GameObject effectsPanel;

	public MoneyNode moneyNode;

	#region BuyConfirm

	[Header("Buy Confirm")]
	public GameObject buyBoard;

	public GameObject buyBoardConfirmBtn;
	public UISprite buyBoardCommiditySp;
	public UISprite buyBoardPriceTypeIcon;
	public UILabel buyBoardPriceLabel;

	#endregion

	#region Toggle

	[Header("Toggle")]
	public UIToggle iapToggle;
	public UIToggle diamondToggle;
    public UIToggle heartToggle;

	#endregion

	public List<CommodityInfo> commodityList = new List<CommodityInfo> ();
	public List<IapInfo> iapList = new List<IapInfo> ();

	/// <summary>
	/// The selected tab. Replies that arrive after the user has switched tabs compare against it
	/// and do not redraw.
	/// </summary>
	public kMoneyType currentPriceType;
    
    /// <summary>
    /// Cache flags. When set, a tab switch rebuilds from the stored list without a network call.
    /// </summary>
    public bool commodityLoadDone;
    public bool iapLoadDone;

	protected void Awake ()
	{
	}

	void Start ()
	{
		// Resets the phone prompt flag so IapItem shows its hint once per opening of the store.
		PlayerPrefs.SetInt ("phonePrompt", 0);

		failConnectTips.text = Localization.Get ("hostDown");

		// Selects the toggle that matches the price type set before Start; any other value selects
		// none.
		switch (currentPriceType) {
		case kMoneyType.iap:
			iapToggle.value = true;
			break;
		case kMoneyType.diamond:
			diamondToggle.value = true;
			break;
        case kMoneyType.heart:
            heartToggle.value = true;
            break;
		default:
			break;
		}
	}

	void Update ()
	{
    }

    void OnDestroy()
    {
    }


	void fetchCommodityList ()
	{
		LoadingPanel.show (30, 1);
		
		SocketManager.sharedManager ().fetchCommodityList (delegate(Hashtable info) {
			LoadingPanel.remove ();
			
			commodityList = info.valueForKey<List<CommodityInfo>> ("commodityList", new List<CommodityInfo> ());

            // Set before the tab check so that a reply arriving while another tab is shown is
            // still cached for later.
            commodityLoadDone = true;

            // A destroyed MonoBehaviour compares equal to null in Unity, so this stops work on a
            // closed panel. The tab check keeps a late reply from overwriting another tab's items.
            if (null == this ||
                (currentPriceType != kMoneyType.diamond && currentPriceType != kMoneyType.heart))
            {
                return;
            }

			initCommodityList ();
		}, delegate(Hashtable failureInfo) {
			LoadingPanel.remove ();
			
			SocketManager.showFailureOsd (failureInfo);
		}
		);
	}

	void fetchIapList ()
	{
		LoadingPanel.show (30, 1);

        SocketManager.sharedManager().fetchIapList(delegate(Hashtable successInfo)
        {
            LoadingPanel.remove();

            iapList = successInfo.valueForKey<List<IapInfo>>("iapList", new List<IapInfo>());

            // iapLoadDone is cleared after a purchase, which forces this fetch again the next time
            // the list is needed.
            iapLoadDone = true;

            if (null == this ||
                currentPriceType != kMoneyType.iap)
            {
                return;
            }

            initIapList();
        },
        delegate(Hashtable failureInfo2)
        {
            LoadingPanel.remove();

            SocketManager.showFailureOsd(failureInfo2);
        });
	}

	public void onIapToggleChange ()
	{
		if (UIToggle.current.value) {
			currentPriceType = kMoneyType.iap;

            LoadingPanel.show(30, 1);

			// The payment store must load before in-app items are listed. On failure the host-down
			// tip is shown instead of the list.
			PayMentManager.current.loadStore(delegate() {
                LoadingPanel.remove();

                if (null == this || currentPriceType != kMoneyType.iap)
                {
                    return;
                }

				failConnectTips.gameObject.SetActive(false);

                if (iapLoadDone)
                {
                    initIapList();
                }
                else
                {
                    fetchIapList();
                }

                
			}, delegate() {
				LoadingPanel.remove();

                if (null == this || currentPriceType != kMoneyType.iap)
                {
                    return;
                }


				failConnectTips.gameObject.SetActive(true);
			});
		}
	}

	public void onDiamondToggleChange ()
	{
		if (UIToggle.current.value) {

			failConnectTips.gameObject.SetActive(false);

			currentPriceType = kMoneyType.diamond;

            // The diamond and heart tabs share one commodity list, so either tab can use the cache
            // the other filled.
            if (commodityLoadDone)
            {
                initCommodityList();
            }
            else
            {
                fetchCommodityList();
            }
		}
	}

    public void onHeartToggleChange()
    {
        if (UIToggle.current.value)
        {
            // The heart counter in the money node is visible only while the heart tab is on.
            moneyNode.heartNode.SetActive(true);

            failConnectTips.gameObject.SetActive(false);

            currentPriceType = kMoneyType.heart;

            if (commodityLoadDone)
            {
                initCommodityList();
            }
            else
            {
                fetchCommodityList();
            }
        }
        else
        {
            moneyNode.heartNode.SetActive(false);
        }
    }

	void initCommodityList ()
	{
		// Clears the previous tab's cells, because all tabs draw into the same container.
		NGUITools.DestroyChildren (container.transform);

		for (int i = 0; i < commodityList.Count; i++) {
			CommodityInfo item = commodityList [i];

			// Skips goods priced in a currency other than the selected tab's; a priceType of iap
			// never matches these tabs.
			if (currentPriceType != item.priceType)
				continue;

			GameObject commodityBuyItemObj = NGUITools.AddChild (container.gameObject, commodityBuyItemPrefab);
			CommodityBuyItem commodityBuyItem = commodityBuyItemObj.GetComponent<CommodityBuyItem> ();
			if (null != commodityBuyItem) {
				commodityBuyItem.initCommodityItem (item);
				commodityBuyItem.panel = this;
				commodityBuyItemObj.SetActive (true);
			}
		}

		container.Reposition ();

		// Scrolls back to the start after each rebuild.
		scroller.SetDragAmount (0, 0, false);
	}

	void initIapList ()
	{
		NGUITools.DestroyChildren (container.transform);

		// The template is active only while cloning, so the copies start active and the template
		// itself stays hidden.
		commodityRechargeItemPrefab.SetActive (true);

		for (int i = 0; i < iapList.Count; i++) {
			IapInfo item = iapList [i];
			
			GameObject iapItemObj = NGUITools.AddChild (container.gameObject, commodityRechargeItemPrefab);
			IapItem commodityIapItem = iapItemObj.GetComponent<IapItem> ();
			if (null != commodityIapItem) {
                // Data is assigned before the clone's Start, which reads iapInfo to fill the cell.
                commodityIapItem.iapInfo = item;
				commodityIapItem.panel = this;
			}
		}

		commodityRechargeItemPrefab.SetActive (false);

		container.Reposition ();
		
		scroller.SetDragAmount (0, 0, false);
	}
	
	public void showBuyPropConfirm (CommodityBuyItem item)
	{
		buyBoard.SetActive (true);
        
        buyBoardCommiditySp.spriteName = item.commoditySp.spriteName;
        buyBoardCommiditySp.MakePixelPerfect ();

        buyBoardPriceTypeIcon.enabled = true;
        buyBoardPriceTypeIcon.spriteName = IconName.getMoneyIconName(item.itemInfo.priceType);
        buyBoardPriceLabel.text = item.itemInfo.price.ToString ();

		// Replacing onClick, rather than adding to it, means the board buys only the item most
		// recently shown.
		UIEventListener.Get (buyBoardConfirmBtn).onClick = delegate(GameObject go) {
			buyBoard.SetActive (false);
			
			// Money is checked only when the player confirms. A shortfall opens a warning with the
			// in-app offer hidden.
			if (!UserData.sharedData ().hasEnoughMoney (item.itemInfo.priceType, item.itemInfo.price)) {
				var warning = CommonUI.createUI<NotEnoughMoneyWarning> ();
				warning.moneyType = item.itemInfo.priceType;
				warning.showIap = false;
				return;
			}
			
			SocketManager.sharedManager ().buyCommodityProp (item.itemInfo, delegate(Hashtable successInfo) {
				// The server's nextPrice becomes the item's new price, or 0 if the reply lacks it,
				// and the label is updated to match.
				item.itemInfo.price = successInfo.valueForKey ("nextPrice", 0);
				item.priceLabel.text = item.itemInfo.price.ToString ();
				
				List<PropInfo> rewards = successInfo.valueForKey<List<PropInfo>> ("propList", null);
				if (null != rewards && rewards.Count > 0) {
					var resultPanel = CommonUI.createUI<RewardResultPanel> ();
					resultPanel.rewards = rewards;
				}
				
				UserData.sharedData ().updateMyInfo (successInfo, ulong.MaxValue);
			}, null);
		};
    }

    public void showBuyDiamondConfirm(IapItem item)
    {
        buyBoard.SetActive(true);

        buyBoardCommiditySp.spriteName = item.itemSp.spriteName;
        buyBoardCommiditySp.MakePixelPerfect();

        // In-app prices are localized text from the payment store, so the currency icon is hidden.
        buyBoardPriceTypeIcon.enabled = false;
        buyBoardPriceLabel.text = item.priceLabel.text;

        UIEventListener.Get(buyBoardConfirmBtn).onClick = delegate(GameObject go)
        {
			buyBoard.SetActive(false);
			
			PayMentManager.current.purchase(item.iapInfo.productId, delegate() {
				if (null == this)
				{
					return;
				}
				
				// Clearing the cache makes the next in-app listing fetch again. The list is
				// fetched right away only if that tab is still selected.
				iapLoadDone = false;
				if (currentPriceType == kMoneyType.iap)
				{
					fetchIapList();
				}
				
				// 飞钻石
				showCollectDiamondEffect(item);
			});
        };
    }

	void showCollectDiamondEffect (IapItem item)
	{
		// Without the prefab in Resources no effect is shown and the purchase is otherwise
		// unaffected.
		GameObject moneyFlyEffectPrefab = Resources.Load ("Prefab/Component/MoneyFlyEffect") as GameObject;
		
		if (null == moneyFlyEffectPrefab) {
			return;
		}
		
		GameObject moneyFlyEffectObj = NGUITools.AddChild (UICamera.mainCamera.gameObject, moneyFlyEffectPrefab);
		if (null != item) {
			moneyFlyEffectObj.transform.position = item.transform.position;
		}
		MoneyFlyEffect moneyFlyEffect = moneyFlyEffectObj.GetComponent<MoneyFlyEffect> ();
		if (null != moneyFlyEffect) {
			moneyFlyEffect.emitterType = MoneyFlyEffect.kEmitterType.diamond;
			// The particles fly from the bought cell to the diamond icon in the money node.
			moneyFlyEffect.attractor.transform.position = moneyNode.diamondIcon.transform.position;
		}
	}
}
