/*
 * A floating bubble that follows a map building owned by the current user and shows its upgrade
 * state. It removes itself when there is no building, the building belongs to someone else, or it
 * is neither constructing nor upgradeable. During construction its TimeBar runs until the due
 * time, then the bubble switches to the complete background. Tapping the bubble either finishes a
 * build that is due or opens the building's inspect mode.
 */
using UnityEngine;

public class BuildingUpgradeBubble : MonoBehaviour
{
	//--- from scene
	public GameObject bg;
	public UISprite completeBg;
	public UISprite upgradeIcon;
	public UILabel leftTimeLabel;
	public MapBuilding building;
	private TimeBar timeBar;
	
	void Start() {
        if (null == building || building.buildingInfo.owner != UserData.getId()) {
            Destroy(gameObject);
            return;
        }
        
        CommonUI.uiFollowObj(gameObject, building.gameObject);
		UIEventListener.Get(bg).onClick = didPressBubble;
		
		if (building.buildingInfo.constructing) {
			leftTimeLabel.enabled = true;
			completeBg.enabled = false;
			
			initUpgradeTimeBar();
		} else if (building.buildingInfo.canUpgrade()) {
			leftTimeLabel.enabled = false;
			completeBg.enabled = false;
		} else {
			Destroy(gameObject);
		}
	}
	
	void Update() {
	}
	
	void initUpgradeTimeBar() {
		// The TimeBar is read from this same GameObject.
		timeBar = this.GetComponent<TimeBar>();
		timeBar.totalTime = EstateManager.sharedManager().getBuildTime(building.buildingInfo.estateType, building.buildingInfo.level+1);
		timeBar.onComplete.action = () => {
			leftTimeLabel.enabled = false;
			completeBg.enabled = true;
		};
		timeBar.startProgress(building.buildingInfo.buildDueTime);
	}
	
	void didPressBubble(GameObject obj) {
		// Only a constructing building whose due time has passed is completed, with false passed
		// to buildComplete. Any other tap enters inspect mode.
		if (building.buildingInfo.constructing && Utils.isTimeArrived(building.buildingInfo.buildDueTime)) {
			building.buildComplete(false);
		} else {
			building.enterInspectMode();
		}
	}
}
