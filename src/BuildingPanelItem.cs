/*
 * Renders one building entry in an estate list and turns its buttons into actions. Awake hides
 * both action buttons and wires the click handlers. Start then fills the sprites and name from
 * buildingInfo and shows exactly one of upgradeBtn or transmitBtn. The transmit button, the
 * upgrade button and a finished construction timer all end in transmitToBuilding. On success it
 * destroys the owning panel and hands off to the main scene. Holding the material button shows the
 * next level's material list until release. Both buildingInfo and panel must be set before Start.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class BuildingPanelItem : MonoBehaviour
{
	public UISprite buildingSp;
	public UISprite levelSp;
	public UILabel nameLabel;
	
	public GameObject materialBtn;
	public GameObject transmitBtn;
	public GameObject upgradeBtn;
	public GameObject enterBtn;
	
	public GameObject levelNode;
	public GameObject materialNode;
	public GameObject timebarNode;
	public TimeBar timebar;
	
	public List<PropItem> materialItems;
	
	
	[Header("Dynamic Load")]
	public BuildingInfo buildingInfo;
	public EstatePanel panel;
	
	protected void Awake() {
		transmitBtn.SetActive(false);
		upgradeBtn.SetActive(false);
		
		// Whichever handler each button is given, both handlers call transmitToBuilding, so either
		// button sends the same request.
		UIEventListener.Get(upgradeBtn).onClick = didPressTransmitBtn;
		UIEventListener.Get(transmitBtn).onClick = didPressUpgradeBtn;
		UIEventListener.Get(enterBtn).onClick = didPressEnterBtn;
		// onPress fires with true on press and false on release, so the materials popup stays
		// visible only while the button is held.
		UIEventListener.Get(materialBtn).onPress = didPressMaterialBtn;
	}
	
	void Start() {
		buildingSp.spriteName = string.Format("ui_estate_{0}", buildingInfo.estateType);
		// Level 0 still shows the one-star sprite, so levels 0 and 1 both give ui_estate_star01.
		// The d2 format pads to two digits, so level 12 gives ui_estate_star12.
		if (buildingInfo.level == 0) {
			levelSp.spriteName = string.Format("ui_estate_star{0:d2}", 1);
		} else {
			levelSp.spriteName = string.Format("ui_estate_star{0:d2}", buildingInfo.level);
		}
		levelSp.MakePixelPerfect();
		
		// At max level there is no next-level material list, so the button is hidden.
		materialBtn.SetActive(!buildingInfo.isLevelMax());
		
		if (buildingInfo.constructing) {
			levelNode.SetActive(false);
			timebarNode.SetActive(true);
			// The timer covers the build time of the level being built, one above the current
			// level. When it completes, the item transmits straight to the building.
			timebar.totalTime = EstateManager.sharedManager().getBuildTime(buildingInfo.estateType, buildingInfo.level + 1);
			timebar.onComplete.onClick = () => {
				transmitToBuilding();
			};
			timebar.startProgress(buildingInfo.buildDueTime);
		}
		
		if (string.IsNullOrEmpty(buildingInfo.name)) {
			nameLabel.text = EstateManager.sharedManager().getCategoryName(buildingInfo.estateType);
		} else {
			nameLabel.text = buildingInfo.name;
		}
		
		// Upgrade is offered only when it is allowed and no construction is running. In every
		// other case, including during construction, the transmit button is shown.
		if (buildingInfo.canUpgrade() && !buildingInfo.constructing) {
			upgradeBtn.SetActive(true);
			
			if (buildingInfo.estateType == 30100) {
				// The guide step for estate type 30100 is triggered 0.3 seconds later and points
				// at upgradeBtn.
				Utils.runAfterDelay(() => {
                    GuideController.current.triggerUpgradeVillaGuide(Guide_UpgradeVilla.kStep.goToUpgrade, upgradeBtn);
				}, 0.3f);
			}
		} else {
			transmitBtn.SetActive(true);
		}
	}
	
	void Update() {
	}
	
	void didPressTransmitBtn(GameObject btn) {
		transmitToBuilding();
	}
	
	void didPressUpgradeBtn(GameObject btn) {
		transmitToBuilding();
	}
	
	/// <summary>
	/// Shows a loading overlay, then asks the server to move to this building. Both callbacks
	/// remove the overlay. Success destroys the whole estate panel, not just this item, and starts
	/// the transmit in the main scene. Failure shows the server's error.
	/// </summary>
	void transmitToBuilding() {
		LoadingPanel.show(30, 1);
		SocketManager.sharedManager().commitTransmitToBuilding(this.buildingInfo, (Hashtable successInfo) => {
			LoadingPanel.remove();
			
            Destroy(panel.gameObject);
			MainSceneController.sharedController().startTransmit(true);
		}, (Hashtable failureInfo) => {
			LoadingPanel.remove();

			SocketManager.showFailureOsd(failureInfo);
		});
	}
	
	void didPressEnterBtn(GameObject btn) {
		// Only a building above level 0 can be entered; otherwise a localized warning is shown.
		if (buildingInfo.level > 0) {
			MainSceneController.sharedController().goIntoRoom(buildingInfo);
		} else {
			OSD.showWarningOsd(Localization.Get("notBuilt"));
		}
	}
	
	void didPressMaterialBtn(GameObject btn, bool press) {
		if (press) {
			materialNode.SetActive(true);
			showBuildMaterials();
		} else {
			materialNode.SetActive(false);
		}
	}
	
	void showBuildMaterials() {
		// Gets the materials for the next level. A null result leaves the items as they are.
		List<PropInfo> list = EstateManager.sharedManager().getBuildMaterials(buildingInfo.estateType, buildingInfo.level + 1);
		if (list == null) {
			return;
		}
		
		// Fills items in order and resets the extra ones. For example, 5 items and 3 materials
		// fill items 0 to 2 and reset items 3 and 4. Materials beyond the item count are not
		// shown.
		for (int i = 0; i < this.materialItems.Count; i++) {
			PropItem item = this.materialItems[i]; 
			if (list.Count > i) {
				PropInfo info = list[i];
				item.prop = info;
				item.refresh();
				item.checkPropNumEnough();
			} else {
				item.reset();
			}
		}
	}
}
