using UnityEngine;
using System.Collections;
using System.Collections.Generic;

/// <summary>
/// One invite slot. Its fields are set by InvitePanel before Start, and Start uses them to show the
/// invited player, the level and mobile toggles, and the reward button state. The button is enabled
/// only for a valid player who meets both conditions and has not been rewarded, and the click
/// handler repeats those checks before asking the server for the diamond reward.
/// </summary>
public class InvitePanelItem : MonoBehaviour
{
	public UILabel nameLabel;
	public UILabel notInviteLabel;
	public UITexture avatar;

	public GameObject rewardBtn;
	public GameObject rewardedNode;

	public UIToggle lvToggle;
	public UIToggle mobileToggle;

	public string playerId;
	public bool levelCondition;
	public bool mobileCondition;
	public bool alreadyReward;
    
    public OtherPlayerItem playerItem;
    
	protected void Awake ()
	{
		UIEventListener.Get (rewardBtn).onClick = didPressRewardBtn;
	}
	
	void Start ()
	{
		// Invalid ids show the not-invited label; the toggles and player item are left untouched.
		if (!PlayerInfo.isValidPlayerId (playerId)) {
			notInviteLabel.enabled = true;
		} else {
			notInviteLabel.enabled = false;

            UnityEngine.Debug.Log(playerId);

            playerItem.playerId = playerId;
            playerItem.refresh();
			lvToggle.value = levelCondition;
			mobileToggle.value = mobileCondition;
		}

		if (PlayerInfo.isValidPlayerId (playerId) && levelCondition && mobileCondition) {
			if (alreadyReward) {
				rewardBtn.SetActive (false);
				rewardedNode.SetActive (true);
			} else {
				rewardBtn.SetActive (true);
				rewardedNode.SetActive (false);
			}
		} else {
			// Slots without a valid player or without both conditions show a disabled button
			// rather than hiding it.
			rewardBtn.SetActive (true);
			rewardedNode.SetActive (false);
			CommonUI.enableButton (rewardBtn, false, true);
		}
	}
	
	void Update ()
	{
	}

	void didPressRewardBtn (GameObject btn)
	{
		if (!PlayerInfo.isValidPlayerId (playerId)) {
			return;
		}

		if (!levelCondition || !mobileCondition) {
			return;
		}

		if (alreadyReward) {
			return;
		}

		LoadingPanel.show (30, 1);
		
		SocketManager.sharedManager ().commitObtainInviteReward (playerId, delegate(Hashtable successInfo) {
			LoadingPanel.remove ();          
			
			UserData.sharedData ().updateMyInfo (successInfo);
			
			// rewardDiamond defaults to 0 when the reply lacks it. It becomes the single entry of
			// the result panel's list.
			int rewardDiamond = successInfo.valueForKey<int> ("rewardDiamond", 0);
			
			var resultPanel = CommonUI.createUI<RewardResultPanel> ();
			
			var rewards = new List<PropInfo> ();
			PropInfo prop = new PropInfo (3, rewardDiamond);
			rewards.Add (prop);
			resultPanel.rewards = rewards;

			// Updated only after success, so a failed claim can be retried.
			alreadyReward = true;
			
			rewardBtn.SetActive (false);
			rewardedNode.SetActive (true);
		}, delegate(Hashtable failureInfo) {
			LoadingPanel.remove ();
			
			SocketManager.showFailureOsd (failureInfo);
		}
		);
	}
}
