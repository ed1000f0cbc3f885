/*
 * Drives a coin-storing furniture piece. On start it asks the server for the coins held by the
 * room owner's cat, and in the player's own room it shows a bubble once that amount reaches the
 * threshold for the cat's level. Pressing the cat while a bubble exists collects the coins and
 * plays a coin-flight effect. Pressing it with no bubble opens MoneyCatPanel, whose upgrade button
 * calls back into upgrade. So moneyBubble decides which of the two paths a press takes.
 */
using UnityEngine;

public class MoneyCat : FunctionalFurniture {
	[Header("MoneyCat")]
	public FurnitureBubble moneyBubble;

	/// <summary>
	/// Stored coin count from the server; it is only written in the player's own room, so elsewhere
	/// it stays 0 and no bubble appears.
	/// </summary>
	private int moneyInBubble;

	protected override void Start () {
		base.Start ();
		reload ();
		if (isMine () && !Setting.current.hideCatWorkerName) {
			showName(CatManager.sharedManager().getName(uniqueId), 1f);
		}
	}

	protected override void Update () {
		base.Update ();
	}

	private void reload() {
		string friendId = this.sceneController.buildingInfo.owner;
		// The query is for the building owner, so visiting another room still fetches that owner's
		// cat; a failed fetch is ignored.
		SocketManager.sharedManager ().fetchLuckyCat (friendId, (successInfo) => {
			if (sceneController.isMyRoom ()) {
				moneyInBubble = HashtableExtension.valueForKey<int> (successInfo, "moneyInBubble", 0);
				showMoneyBubble ();
			}
		}, (failureInfo) => {
		});
	}

	public void showUpgradeBoard() {
		MoneyCatPanel panel = CommonUI.createUI<MoneyCatPanel> (null, null);
		panel.cat = this;
		AudioPlayer.current.playSound ("openPanel");
	}

	public void showMoneyBubble () {
		MoneyCatManager m = MoneyCatManager.sharedManager ();
		int threshold = m.getThreshold (level);
		int capacity = m.getCapacity (level);
		// Below the threshold no bubble is created and moneyBubble stays null, so a press opens
		// the upgrade board instead of collecting.
		if (moneyInBubble >= threshold) {
			moneyBubble = CommonUI.createUI<FurnitureBubble> ("MoneyBubble", sceneController.bubbleNode);
			moneyBubble.overlord = gameObject;
			// At or past capacity the bubble switches sprite, marking a cat that can hold no more.
			if (moneyInBubble >= capacity) {
				// full capacity
				moneyBubble.bubbleSp.spriteName = "ui_decoration_Bubble01";
			}
		}
	}

	private void showCollectMoneyEffect() {
		GameObject p = Resources.Load ("Prefab/Component/MoneyFlyEffect") as GameObject;
		// A missing prefab just skips the effect.
		if (null == p) {
			return;
		}
		GameObject instant = NGUITools.AddChild (UICamera.mainCamera.gameObject, p);
		CommonUI.uiLayOnObj (instant, gameObject);
		MoneyFlyEffect effect = instant.GetComponent<MoneyFlyEffect> ();
		if (effect != null) {
			effect.emitterType = MoneyFlyEffect.kEmitterType.gold;
			// The coins fly from the cat toward the room's coin icon.
			effect.attractor.transform.position = RoomSceneController.sharedController ().moneyNode.coinIcon.transform.position;
		}
	}

	protected override void didPressInMyRoom () {
		if (moneyBubble != null) {
			LoadingPanel.show ();
			SocketManager.sharedManager ().collectLuckyCatMoney ((successInfo) => {
				LoadingPanel.remove ();
				int collectNumber = HashtableExtension.valueForKey<int> (successInfo, "collectMoney", 0);
				moneyBubble.textLabel.text = string.Format ("+{0}", collectNumber);
				moneyBubble.removeSelf (true);
				// Clearing the reference sends the next press to the upgrade board until a new
				// bubble is shown.
				moneyBubble = null;
				showCollectMoneyEffect ();
				// The user info update runs one second later on the main thread, after the flight
				// effect has started.
				Loom.QueueOnMainThread (() => {// delay 1 second
					UserData.sharedData ().updateMyInfo (successInfo, ulong.MaxValue);
				}, 1f);
			}, (failureInfo) => {
				LoadingPanel.remove ();
				SocketManager.showFailureOsd (failureInfo);
			});
		} else {
			showUpgradeBoard ();
		}
	}

	protected override void didPressInOtherRoom () {
	}

	public void upgrade(System.Action completion) {
		// The server receives classify modulo 99000 as the entry, e.g. classify 99003 sends 3.
		int entry = classify % 99000;
		LoadingPanel.show ();
		SocketManager.sharedManager ().upgradeFunctionalFurniture (this.furnitureId, entry, (successInfo) => {
			LoadingPanel.remove ();
			// On success the local id is incremented and the GameObject renamed, keeping the
			// object's name equal to its id.
			furnitureId ++;
			gameObject.name = furnitureId.ToString ();
			UserData.sharedData ().updateMyInfo (successInfo, ulong.MaxValue);
			int luxury = HashtableExtension.valueForKey<int> (successInfo, "roomLuxury", 0);
			sceneController.refreshLuxury (luxury, gameObject);
			showUpgradeEffect ();
			AudioPlayer.current.playSound ("completeUpgradeWorkbench");
			if (null != completion) {
				completion();
			}
		}, (failureInfo) => {
			LoadingPanel.remove ();
			SocketManager.showFailureOsd (failureInfo);
		});
	}
}
