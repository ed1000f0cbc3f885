/*
 * Loads the player's hand-in goals from the server, creates one HandInItem per goal in a grid, and
 * counts how many are already finished. The reward button is enabled only when every goal is
 * finished and no reward has been taken. Items raise completeCnt and call refreshRewardStatus as
 * they complete, and a successful claim marks the panel as rewarded.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

[System.Serializable]
public class HandInInfo
{
	public int handInID;
	public PropInfo prop;
	public int handInMax;
}

public class HandInPanel : MonoBehaviour
{
	public GameObject handInItemPrefab;

	public UIGrid grid;
	public UISprite modelSp;
	public UILabel npcNameLabel;
	public Npc npc;

	public GameObject rewardBtn;
	public GameObject rewardedIcon;

	public List<HandInInfo> handInGoodList = new List<HandInInfo> ();

	/// <summary>
	/// Number of goals whose count has reached handInMax; it is reset in initHandInPropItem and
	/// raised by HandInItem.
	/// </summary>
	public int completeCnt = 0;

	public bool alreadyRewarded = false;

	protected void Awake ()
	{
		UIEventListener.Get (rewardBtn).onClick = didPressRewardBtn;
	}

	void Start ()
	{
		fetchHandInGood ();

		if (npc != null) {
			npcNameLabel.text = npc.npcName;
            modelSp.spriteName = npc.getModelSpriteName();
		}
	}

	void fetchHandInGood ()
	{
		// The failure callback is null, so a failed fetch leaves the grid empty and the reward
		// state unchanged.
		SocketManager.sharedManager ().fetchHandInGoodList (
			delegate(Hashtable info) {
			handInGoodList = info.valueForKey<List<HandInInfo>> ("handInGoods", new List<HandInInfo> ());
			alreadyRewarded = info.valueForKey ("alreadyRewarded", false);
			initHandInPropItem ();
			refreshRewardStatus ();
		}, null);
	}

	public void refreshRewardStatus ()
	{
		if (alreadyRewarded) {
			rewardBtn.SetActive (false);
			rewardedIcon.SetActive (true);
		} else {
			rewardBtn.SetActive (true);
			rewardedIcon.SetActive (false);

			// With an empty goal list, 0 >= 0 holds, so the button is enabled unless the reward is
			// already taken.
			if (completeCnt >= handInGoodList.Count) {
				CommonUI.enableButton (rewardBtn, true, true);
			} else {
				CommonUI.enableButton (rewardBtn, false, true);
			}
		}
	}

	void initHandInPropItem ()
	{

		completeCnt = 0;
		foreach (var item in handInGoodList) {
			// panel is set before initItem so the item's Start, which checks panel, runs its base
			// setup.
			GameObject obj = NGUITools.AddChild (grid.gameObject, handInItemPrefab);
			HandInItem handInItem = obj.GetComponent<HandInItem> ();
			if (null != handInItem) {
				handInItem.panel = this;
				handInItem.initItem (item);
				obj.SetActive (true);
			}

			// Uses >= rather than the items' == check, so a count above the maximum still counts
			// as finished here.
			if (item.prop.number >= item.handInMax) {
				completeCnt++;
			}
		}

		grid.Reposition ();
	}


	void Update ()
	{
	}

	void didPressRewardBtn (GameObject btn)
	{

		// Repeats the enable rule, so a click on a disabled button still does nothing.
		if (completeCnt < handInGoodList.Count) {
			return;
		}

		if (alreadyRewarded) {
			return;
		}

		LoadingPanel.show (30, 1);

		SocketManager.sharedManager ().commitObtainHandInReward (delegate(Hashtable successInfo) {
			LoadingPanel.remove ();
			
			UserData.sharedData ().updateMyInfo (successInfo);

			List<PropInfo> rewards = successInfo.valueForKey<List<PropInfo>> ("rewards", null);
			if (null != rewards && rewards.Count > 0) {
				var resultPanel = CommonUI.createUI<RewardResultPanel> ();
				resultPanel.rewards = rewards;
			}

			// Marks the panel as rewarded only after the server confirms; a failure leaves the
			// button usable.
			alreadyRewarded = true;

			rewardBtn.SetActive (false);
			rewardedIcon.SetActive (true);
		}, delegate(Hashtable failureInfo) {
			LoadingPanel.remove ();
			
			SocketManager.showFailureOsd (failureInfo);
		}
		);
	}
}
