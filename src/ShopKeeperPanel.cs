/*
 * Shows a shopkeeper's slots through a PropRevealer and sends slot actions to the server. reload
 * builds one prop and one slot info per slot so the revealer's item callback can configure each
 * ShopKeeperPanelItem. replenish, unlockSlot, cancelSell and buyItem each show a loading panel and
 * send a socket request. On success they update user data, change shopKeeper.shopSlotList and call
 * reload; on failure they remove the loading panel and show the failure message. The creator must
 * set shopKeeper before Start.
 */
using UnityEngine;
using LitJson;
using System.Collections.Generic;
using System;

public class ShopKeeperPanel : MonoBehaviour 
{
	#region class memeber
	public PropRevealer revealer;
	[Header("Dynamic Load")]
	public ShopKeeper shopKeeper;

	#endregion


	#region interface
	
	void Start()
	{
		reload();
	}

	// Update is called once per frame
	void Update () 
	{

	}
	#endregion

	#region private
	void reload()
	{
		if (null == shopKeeper || null == shopKeeper.shopSlotList)
			return;


		// Both lists are filled in slot order, one entry per slot, so a prop and its slot sit at
		// the same index.
		List<PropInfo> propList = new List<PropInfo>();
		List<object> extraParaList = new List<object>();

		foreach (ShopSlotInfo info in shopKeeper.shopSlotList)
		{
			propList.Add(info.props);
			extraParaList.Add(info);
		}

		revealer.props = propList;
		revealer.extraParas = extraParaList;
		revealer.initItemAction = (item, para) =>
		{
			var shopkeeperItem = (ShopKeeperPanelItem)item;
			ShopSlotInfo slotInfo = (ShopSlotInfo)para;

			shopkeeperItem.priceType = kMoneyType.coin;
			// A positive unlockCondition both locks the slot and sets its price; for example, 500
			// shows a locked cell priced 500, and 0 shows an open cell.
			shopkeeperItem.locked = (slotInfo.unlockCondition > 0);
			shopkeeperItem.slotId = slotInfo.slotId;
			shopkeeperItem.unlockPrice = slotInfo.unlockCondition;
			shopkeeperItem.panel = this;
		};

		// Refreshing the current page rather than page 0 keeps the user on the same page after
		// each update.
		revealer.refresh(revealer.currentPage);
	}

	void reloadSellingList()
	{
		if (null == shopKeeper || null == shopKeeper.shopSlotList)
			return;
	}

	public void replenish(int slotId, PropInfo prop, System.Action completion)
	{
		LoadingPanel.show();

		SocketManager.sharedManager().addStockProto(RoomSceneController.sharedController(), slotId, prop, (successInfo) =>
		{

			LoadingPanel.remove();
			UserData.sharedData().updateMyInfo(successInfo);

			AudioPlayer.current.playSound("replenish");

			// The slot is matched by id. If no slot matches, the list is left as it was, but
			// reload still runs.
			ShopSlotInfo info = shopKeeper.shopSlotList.Find(x => x.slotId == slotId);

			if (info != null)
				info.props = prop;

			reload();

			if (null != completion)
				completion();

		}, (failureInfo) => 
		{
			LoadingPanel.remove();
			SocketManager.showFailureOsd(failureInfo);
		});	
	}

	public void unlockSlot(int slotId)
	{
		LoadingPanel.show();

		SocketManager.sharedManager().unlockManufactureShopSlot(ShopController.sharedController().sceneController, 
		slotId, (successInfo) =>
		{
			LoadingPanel.remove();

			UserData.sharedData().updateMyInfo(successInfo);
			AudioPlayer.current.playSound("unlockSlot");

			ShopSlotInfo info = shopKeeper.shopSlotList.Find(x => x.slotId == slotId);
			if (info != null)
			{
				info.unlockCondition = 0;
				// A freshly unlocked slot is emptied to a (0,0) prop, which ShopKeeperPanelItem
				// shows as the replenish prompt because that view needs a positive id and number.
				info.props = new PropInfo(0, 0);
			}

			List<ShopSlotInfo> nextLockedSlotList = successInfo.valueForKey<List<ShopSlotInfo>>("nextlockedSlot");				
			// Further locked slots from the reply are appended at the end of the list, so they
			// appear after the existing ones.
			if (nextLockedSlotList != null)
				shopKeeper.shopSlotList.AddRange(nextLockedSlotList);

			reload();

		}, (failureInfo) => 
		{
			LoadingPanel.remove();
			SocketManager.showFailureOsd(failureInfo);
		});	
	}

	public void cancelSell(int slotId)
	{
		LoadingPanel.show();

		SocketManager.sharedManager().cancelStock(ShopController.sharedController().sceneController, 
		slotId, (successInfo) =>
		{
			LoadingPanel.remove();
			UserData.sharedData().updateMyInfo(successInfo);

			ShopSlotInfo info = shopKeeper.shopSlotList.Find(x => x.slotId == slotId);

			if (info != null)
			{
				// After cancelling a sale the slot returns to the same empty, unlocked state as a
				// freshly unlocked slot.
				info.unlockCondition = 0;
				info.props = new PropInfo(0, 0);
			}
			reload();

		}, (failureInfo) => 
		{
			LoadingPanel.remove();
			SocketManager.showFailureOsd(failureInfo);
		});	
	}

	public void buyItem(int slotId, PropInfo prop)
	{
		LoadingPanel.show();

		SocketManager.sharedManager().buyProduction(ShopController.sharedController().sceneController, 
		slotId, (successInfo) => 
		{
			
			LoadingPanel.remove();
			UserData.sharedData().updateMyInfo(successInfo);

			CollectTip tip = CommonUI.createUI<CollectTip>();
			tip.overlord = shopKeeper.gameObject;
			tip.prop = prop;
			
			AudioPlayer.current.playSound("buyItem");
			
			ShopSlotInfo info = shopKeeper.shopSlotList.Find(x => x.slotId == slotId);

			if (info != null)
				shopKeeper.shopSlotList.Remove(info);

			reload();

			// The owner is sent a notify mail whose content joins "propSold", the buyer's nickname
			// and the prop id with "[separator]"; for example, prop 1001 gives
			// "propSold[separator]Nick[separator]1001".
			Mail mail = new Mail();
			mail.mailId = 0;
			mail.from = UserData.getId();
			mail.to = shopKeeper.roomSceneController.buildingInfo.owner;
			mail.type = Mail.kType.notify;
			mail.content = "propSold";
			
			mail.content += "[separator]";
			mail.content += UserData.sharedData().basic.nickName;
			mail.content += "[separator]"; 
			mail.content += prop.propId.ToString();

			MailBox.current.sendMail(mail, null);
			
		}, (failureInfo) =>
		{
			LoadingPanel.remove();
			SocketManager.showFailureOsd(failureInfo);
		});	
	}

	#endregion

}
