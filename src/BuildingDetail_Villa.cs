/*
 * After the base setup, looks up the reward chest for the building's level and fills every
 * PropItem under workRewardListNode with one unit of that chest's reward. Item i takes reward
 * index i + 1, so the first item shows reward 1.
 */
using UnityEngine;
using LitJson;


public class BuildingDetail_Villa : BuildingDetail {
	[Header("Villa")]
	public GameObject workRewardListNode;

	protected override void Start () {
		base.Start ();
		
		initVillaInfo();
	}

	private void initVillaInfo() {
		BuildingInfo info = building.buildingInfo;
		int rewardChest = EstateManager.sharedManager().getRewardChest(info.level);

		PropItem[] items = workRewardListNode.GetComponentsInChildren<PropItem>();
		if (items == null) {
			return;
		}
		for (int i = 0; i < items.Length; i++) {
			PropItem item = items[i];
			int propId = RewardChestManager.sharedManager().getReward(rewardChest, i + 1);
			item.prop = new PropInfo(propId, 1);
			item.refresh();
		}
	}
}
