/*
 * One slot cell in the shopkeeper panel. Start shows one of three nodes: the lock with its price,
 * the stocked prop, or the replenish prompt when the slot is empty. OnClick chooses by ownership
 * and slot state between the unlock confirm, cancel-sale confirm, replenish picker and buy
 * confirm. Each of these ends by calling back into the owning ShopKeeperPanel.
 */
using UnityEngine;

public class ShopKeeperPanelItem : PropItem
{
	#region class member
	[Header("ShopKeeperPanelItem")] 
	public GameObject propNode;
	public GameObject lockNode;
	public GameObject replenishNode;
	public UILabel unlockPriceLabel;

	/// <summary>
	/// locked, slotId, unlockPrice and panel are set by ShopKeeperPanel's item callback before
	/// Start reads them.
	/// </summary>
	public bool locked;
	public int slotId;
	public int unlockPrice;	
	public ShopKeeperPanel panel;
	#endregion
	#region Interface	
	protected override void Start() 
	{
		base.Start();
		if (locked)
		{
			replenishNode.SetActive(false);
			propNode.SetActive(false);
			lockNode.SetActive(true);
			unlockPriceLabel.text = unlockPrice.ToString();
		}
		else
		{		
			// A slot counts as stocked only when its prop has both id and number above zero, so a
			// (0,0) prop is treated as empty.
			if (null != prop && prop.propId > 0 && prop.number > 0)
			{
				replenishNode.SetActive(false);
				propNode.SetActive(true);
				refresh();
			}
			else
			{
				replenishNode.SetActive(true);
				propNode.SetActive(false);
			}
			lockNode.SetActive(false);
		}
	}
			
	void OnClick()
	{
		// Owners manage slots; visitors can only buy from unlocked, stocked cells.
		if (RoomSceneController.sharedController().isMyRoom())
		{
			if (locked)
			{
				showUnlockSlot();
			}
			else if (null != prop && prop.propId > 0 && prop.number > 0)
			{
				showCancelSell();
			}
			else
			{
				showReplenish();
			}
		}
		else if (!locked && null != prop && prop.propId > 0 && prop.number > 0)
		{
			showBuy();
		}
	}
			
	#endregion
			
	#region private
	void showReplenish()
	{
		var panel = CommonUI.createUI<WorkBenchShopCtrl>("WorkBenchShopCtrlPanel");
		panel.shopKeeperPanel = this.panel;
		// The picker keeps the owning panel and slot so that its confirm can call replenish for
		// this cell.
		panel.slot = slotId;
	}
			
	void showUnlockSlot()
	{
		OSD osd = OSD.showConfirmOsd(Localization.Get("unlockShopSlotConfirm"));
		if (null != osd)
		{
			osd.btn1Block = (btn) => 
			{	
				Destroy(osd.gameObject);
				panel.unlockSlot(slotId);
			};		
		}
	}
	void showCancelSell()
	{
		OSD osd = CommonUI.createUI<OSD>("ItemWithIconConfirm");
		osd.icon.spriteName = prop.iconName;

		PropInfo info = UserData.sharedData().inventory.getPropInfo(prop.propId);

		// Compares the number on sale plus the number held, counting 0 held when the inventory has
		// no entry, against kPropNumMax to choose the warning text.
		if (prop.number + (null != info ? info.number : 0) > UserData.Inventory.kPropNumMax)
		{
			osd.contextLabel.text = Localization.Get("cancelSellInvenoryFullConfirm");
		}
		else
		{
			osd.contextLabel.text = Localization.Get("cancelSellConfirm");
		}

		osd.btn2Block = (btn) =>
		{
			panel.cancelSell(slotId);
			Destroy(osd.gameObject);
		};
		
	}
	void showBuy()
	{
		var buyPanel = CommonUI.createUI<ItemBuyConfirm>();
		buyPanel.prop = prop;
		buyPanel.priceType = this.priceType;
		buyPanel.priceFactor = this.priceFactor;

		buyPanel.buyAction = () => {

			// Non-formal accounts get a hint, and no buy request is sent.
			if (!LoginManager.current.isFormalAccount)
			{
				OSD.showHintOsd(Localization.Get("pleaseBindMobile"));
				return;
			}

			panel.buyItem(slotId, prop);
		};
	}
	#endregion
}
