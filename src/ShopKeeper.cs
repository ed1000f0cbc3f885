/*
 * Shopkeeper character in a shop room. Start branches on ownership: for the owner it fetches the
 * slot list and earnings from the socket manager, then shows a money bubble if earnings are
 * positive or the plain shopkeeper bubble otherwise, while visitors get the shopkeeper bubble at
 * once. A click from the owner either collects earnings or opens the slot panel, and a click from
 * a visitor loads the building's selling list before opening the panel. shopSlotList is shared
 * with ShopKeeperPanel, which reads it and edits its entries.
 */
using UnityEngine;
using LitJson;
using System.Collections.Generic;

public class ShopKeeper : OtherPlayer 
{
	#region class member
	/// <summary>
	/// Replaced as a whole by each server fetch; ShopKeeperPanel changes entries in place between
	/// fetches.
	/// </summary>
	public List<ShopSlotInfo> shopSlotList = new List<ShopSlotInfo>();
	public int earnings;

	private FurnitureBubble moneyBubble;
	private FurnitureBubble shopkeeperBubble;
	/// <summary>
	/// These offsets are added to the bubble sprites' local positions, so the money bubble sits 90
	/// units up and the shopkeeper bubble 45.
	/// </summary>
	private Vector3 vecMoneyBubble = new Vector3(0f, 90f, 0f);
	private Vector3 vecKeeperBubble = new Vector3(0f, 45f, 0f);
	#endregion

	#region interface
	protected override void Start() 
	{
		base.Start();
		if (null != roomSceneController)
		{
			if (roomSceneController.isMyRoom())
			{
				fetchSoltInfo();
			}
			else
			{
				initshopkeeperBubble();
			}
		}
	}

	/// <summary>
	/// This overrides the base Update with an empty body and does not call base, so base per-frame
	/// logic does not run for the shopkeeper.
	/// </summary>
	protected override void Update() 
	{

	}

	#endregion

	#region private
	void fetchSoltInfo()
	{
		SocketManager.sharedManager().fetchManufactureShopkeeperInfo(roomSceneController, (info) =>
		{
			// An empty list is passed as the fallback for the slot list.
			shopSlotList = info.valueForKey<List<ShopSlotInfo>>("shoplist", new List<ShopSlotInfo>());
			earnings = info.valueForKey<int>("earnings");
			if(earnings > 0)
			{
				initEarningBubble();
			}
			else
			{
				initshopkeeperBubble();
			}
		});
	}

	void fetchSellingInfo()
	{
		LoadingPanel.show();

		SocketManager.sharedManager().fetchBuildingSellingList(roomSceneController.buildingInfo, (successInfo) =>
		{
			LoadingPanel.remove();
			// Unity's overloaded equality reports a destroyed component as null, so this stops the
			// callback if the shopkeeper was destroyed while the request was pending.
			if (null == this) return;

			shopSlotList = successInfo.valueForKey<List<ShopSlotInfo>>("sellList", new List<ShopSlotInfo>());

			var panel = CommonUI.createUI<ShopKeeperPanel>();
			panel.shopKeeper = this;
			AudioPlayer.current.playSound("openPanel");
		}, (failureInfo) => 
		{
			LoadingPanel.remove();
			SocketManager.showFailureOsd(failureInfo);
		});
	}

	void initEarningBubble()
	{
		moneyBubble = CommonUI.createUI<FurnitureBubble>("MoneyBubble");
		if (moneyBubble != null) 
			moneyBubble.bubbleSp.transform.localPosition += vecMoneyBubble;

		moneyBubble.overlord = gameObject;
	}

	void initshopkeeperBubble()
	{
		shopkeeperBubble = CommonUI.createUI<FurnitureBubble>("ShopKeeperBubble");
		if (shopkeeperBubble != null) 
			shopkeeperBubble.bubbleSp.transform.localPosition += vecKeeperBubble;

		shopkeeperBubble.overlord = gameObject;
	}

	void OnClick()
	{
		if (null == roomSceneController)
			return;

		if(roomSceneController.isMyRoom())
		{
			if(earnings > 0)
			{
				SocketManager.sharedManager().collectShopkeeperMoney(roomSceneController, (info) =>
				{
					UserData.sharedData().updateMyInfo(info);
					// The collected amount is stored in earnings before showCollectMoneyEffect
					// runs, because the effect reads it for its label. Only afterwards is earnings
					// reset to 0.
					earnings = info.valueForKey<int>("collectMoney");
					showCollectMoneyEffect();

					earnings = 0;
					if(shopkeeperBubble == null)
						Invoke("initshopkeeperBubble", 1.2f);
				});
			}
			else
			{
				var panel = CommonUI.createUI<ShopKeeperPanel>();
				panel.shopKeeper = this;
				AudioPlayer.current.playSound("openPanel");
			}
		}
		else
		{
			fetchSellingInfo();
		}		
	}

	void showCollectMoneyEffect()
	{
		if (null == moneyBubble)
			return;

		// For example, earnings of 120 show "+120" as the bubble is removed.
		moneyBubble.textLabel.text = string.Format("+{0}", earnings);
		moneyBubble.removeSelf(true);

		moneyBubble = null;

		// If the fly-effect prefab fails to load, the money bubble has already been removed, but
		// no coins fly. When it loads, the coins are aimed at the room's coin icon.
		GameObject fabEffect = Resources.Load("Prefab/Component/MoneyFlyEffect") as GameObject;
		if (null == fabEffect)
			return;

		GameObject gameObj = NGUITools.AddChild(UICamera.mainCamera.gameObject, fabEffect);
		CommonUI.uiLayOnObj(gameObj, this.gameObject);

		MoneyFlyEffect ice = gameObj.GetComponent<MoneyFlyEffect>();
		if (null != ice)
		{
			ice.emitterType = MoneyFlyEffect.kEmitterType.gold;
			ice.attractor.transform.position = RoomSceneController.sharedController().moneyNode.coinIcon.transform.position;
		}
	}
	#endregion
}
