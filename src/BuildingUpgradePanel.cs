/*
 * An inspect panel for one map building, routing its buttons back to the MapBuilding. It shows the
 * building's name plate, category and level, plus one state section: constructing, upgradable or
 * max level. Awake hides every section and wires the handlers, and Start fills the view, so
 * building must be set before Start. While enabled, the panel counts in VariableBridge's menuNest.
 * Tapping the plate offers a rename when the building has no name. For a named building it opens
 * BuildingPlateChangePanel, which calls back into showBuildingName after a change.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using System;

public class BuildingUpgradePanel : MonoBehaviour
{
	public MapBuilding building;
	public UISprite buildingSp;
	public UISprite levelSp;
	public UILabel nameLabel;
	public UILabel categoryLabel;
	public UILabel descriptionLabel;
	public UILabel diamondLabel;
	public GameObject maxLevelHint;
	
	[Header("Upgrade")]
	public GameObject upgradeNode;
	public GameObject upgradeBtn;
	public GameObject materialNode;
	public UILabel totalTimeLabel;
	public List<PropItem> materialItems;
	public List<PropInfo> consumeList;
	
	[Header("Constructing")]
	public GameObject constructingNode;
	public GameObject quickBtn;
	public GameObject completeBtn;
	public UILabel leftTimeLabel;
	public TimeBar timeBar;
	
	[Header("Customize")]
	public GameObject customizeNode;
	public GameObject customizeBtn;
	
	[Header("Enter")]
	public GameObject enterNode;
	public GameObject enterBtn;
	
	[Header("Rename")]
	public GameObject renamePanel;
	public UIInput renameField;
	public GameObject renameConfirmBtn;
	public GameObject renameCancelBtn;
	public UISprite namePlate;
	
	public bool buildable = true;
	
	protected void Awake() {
		upgradeNode.SetActive(false);
		constructingNode.SetActive(false);
		customizeNode.SetActive(false);
		enterNode.SetActive(false);
		maxLevelHint.SetActive(false);
		renamePanel.SetActive(false);
		
		UIEventListener.Get(upgradeBtn).onClick = didPressUpgradeBtn;
		UIEventListener.Get(quickBtn).onClick = didPressQuickBtn;
		UIEventListener.Get(completeBtn).onClick = didPressCompleteBtn;
		UIEventListener.Get(enterBtn).onClick = didPressEnterBtn;
		UIEventListener.Get(customizeBtn).onClick = didPressCustomizeBtn;
		UIEventListener.Get(renameConfirmBtn).onClick = didPressRenameConfirmBtn;
		UIEventListener.Get(renameCancelBtn).onClick = didPressRenameCancelBtn;
		
		// Tapping the name plate leads to either a rename or a plate change; see
		// didPressNamePlate.
		UIEventListener.Get(namePlate.gameObject).onClick = didPressNamePlate;
	}
	    
    void Start() {
        showBuildingName();
		showCategoryDetail();
		
		// Customize is offered only for estate type 30100 and only outside construction.
		if (building.buildingInfo.estateType == 30100 && !building.buildingInfo.constructing) {
			customizeNode.SetActive(true);
		}
		
		// 未建造 无法进入
		if (building.buildingInfo.level > 0) {
			enterNode.SetActive(true);
		}
    }
    
    void Update() {
    }
	
	protected void OnEnable() {
		// Paired with OnDisable so menuNest goes up by one while this panel is enabled and back
		// down when it is disabled or destroyed.
		VariableBridge.sharedBridge().menuNest++;
	}
	
	protected void OnDisable() {
		VariableBridge.sharedBridge().menuNest--;
	}
	
	public void showBuildingName() {
		// An unnamed building shows a localized placeholder and keeps the current plate sprite.
		// Only a named building gets the sprite for its plateId.
		if (string.IsNullOrEmpty(building.buildingInfo.name)) {
			nameLabel.text = Localization.Get("BuildingUpgradePanel3"); //建造建筑物
		} else {
			nameLabel.text = building.buildingInfo.name;
			
			string plateSpriteName = string.Format("BuildingPlate_{0}", building.buildingInfo.plateId);
			namePlate.spriteName = plateSpriteName;
		}

	}
	
	public void showCategoryDetail() {
		EstateManager manager = EstateManager.sharedManager();
		int category = building.buildingInfo.estateType;
		int level = building.buildingInfo.level;
		int maxLevel = manager.getMaxLevel(category);
		
		string categoryName = manager.getCategoryName(category);
		categoryLabel.text = categoryName;
		
		descriptionLabel.text = manager.getCategoryDescription(category);
		
		buildingSp.spriteName = string.Format("ui_estate_{0}", category.ToString());
		
		// Level 0 is not mapped to one star here, so it yields ui_estate_star00.
		levelSp.spriteName = string.Format("ui_estate_star{0:d2}", level);
		levelSp.MakePixelPerfect();
		
		// 建造中
		if (building.buildingInfo.constructing) {
			constructingNode.SetActive(true);
			quickBtn.SetActive(true);
			completeBtn.SetActive(false);
			
			// The bar measures the build time of level+1 and counts toward buildDueTime. On
			// completion, the quick button is swapped for the complete button.
			timeBar.totalTime = EstateManager.sharedManager().getBuildTime(category, level + 1);
			timeBar.onComplete.action = () => {
				quickBtn.SetActive(false);
				completeBtn.SetActive(true);
			};
			timeBar.startProgress(building.buildingInfo.buildDueTime);
			
			// The diamond cost is set once here, from the time left at this moment.
			// didPressQuickBtn recomputes the cost from the bar when pressed.
			diamondLabel.text = Utils.leftTimeToDiamond(timeBar.leftTime).ToString();
			
		} else if (level < maxLevel) {
			upgradeNode.SetActive(true);
			
			// consumeList must be set first, because showBuildMaterials and checkBuildable both
			// read it.
			this.consumeList = manager.getBuildMaterials(category, level + 1);
			showBuildMaterials();
			checkBuildable();
			
			int timeToBuild = manager.getBuildTime(category, level + 1);
			// Converts seconds to a TimeSpan for display; for example, 3700 seconds becomes 1 h 1
			// min 40 s.
			TimeSpan span = new TimeSpan(0, 0, timeToBuild);
			string timeStr = TimeBar.timeSpanToSmartChinese(span);
			totalTimeLabel.text = timeStr;
			
			// 若是可以升级的村庄，引导玩家升级
			if (building.buildingInfo.estateType == 30100 && buildable) {
				GuideController.current.triggerUpgradeVillaGuide(Guide_UpgradeVilla.kStep.startUpgrade, upgradeBtn);
			}
			
		} else { // maxLevel
			maxLevelHint.SetActive(true);
		}
		
	}
	
	void showBuildMaterials() {
		// Every item is cleared first, so slots with no entry in consumeList end up empty.
		foreach (PropItem item in this.materialItems) {
			item.reset();
		}
		
		if (this.consumeList == null) {
			return;
		}

		// Item i shows material i, in list order.
		for (int i = 0; i < this.consumeList.Count; i++) {
			PropItem item = this.materialItems[i]; 
			PropInfo info = this.consumeList[i];
			item.prop = info;
			item.refresh();
            item.checkPropNumEnough();
		}
	}

	void checkBuildable() {
		// During construction, buildable and the button state are left unchanged.
		if (building.buildingInfo.constructing) {
			return;
		}
		
		this.buildable = true;
		
		// Stops at the first material the user lacks. An empty list keeps buildable true.
		for (int i = 0; i < this.consumeList.Count; i++) { 
			PropInfo item = this.consumeList[i];
			if (!UserData.sharedData().isPropNumEnough(item)) {
				this.buildable = false;
				break;
			}
		}
		
		CommonUI.enableButton(this.upgradeBtn, this.buildable);
	}
	
	public void didPressBackBtn() {
		building.exitInspectMode();
	}
	
	void didPressUpgradeBtn(GameObject btn) {
		// The flag guards the press as well as the button's enabled state.
		if (this.buildable) {
            building.startUpgrade();
		}
	}
	
	void didPressQuickBtn(GameObject btn) {
		// Compares the diamond cost of the remaining time with the user's diamonds. A cost above
		// the balance shows the warning; an equal or lower cost finishes the build with true.
		int leftDiamond = Utils.leftTimeToDiamond(this.timeBar.leftTime);
		if (leftDiamond > UserData.sharedData().basic.diamond) {
			NotEnoughMoneyWarning limitUI = CommonUI.createUI<NotEnoughMoneyWarning>();
			limitUI.moneyType = kMoneyType.diamond;
		} else {
			building.buildComplete(true);
		}
	}
	
	void didPressCompleteBtn(GameObject btn) {
		building.buildComplete(false);
	}
	
	void didPressEnterBtn(GameObject btn) {
        MainSceneController.sharedController().goIntoRoom(building.buildingInfo);
	}
	
	void didPressCustomizeBtn(GameObject btn) {
		GameObject scene = MainSceneController.sharedController().scene;
		// The bridge carries the building and two callbacks into the pushed customize scene.
		// onEnter hides the main scene, and onExit shows it again if it still exists.
		VariableBridge.BuildingCustomizeSceneBridge bridge = VariableBridge.sharedBridge().buildingCustomizeSceneBridge;
        bridge.buildingInMainScene = building;
        bridge.onEnter = () => {
            scene.SetActive(false);
        };
        bridge.onExit = () => {
            if (scene != null) {
                scene.SetActive(true);
            }
        };
		Director.pushScene("BuildingCustomizeScene");
	}
	
	void didPressNamePlate(GameObject obj) {
		string buildingName = building.buildingInfo.name;
		if (string.IsNullOrEmpty(buildingName)) {
			showRenamePanel();
		} else {
			BuildingPlateChangePanel panel = CommonUI.createUI<BuildingPlateChangePanel>();
			panel.buildingUpgradePanel = this;
		}
	}
	
	void didPressRenameConfirmBtn(GameObject btn) {
		// The input is trimmed; an empty result just closes the rename panel.
		string buildingName = this.renameField.value.Trim();
		if (string.IsNullOrEmpty(buildingName)) {
			hideRenamePanel();
			return;
		}
		// The limit is 16 as measured by Utils.getStrLength. The panel stays open so the name can
		// be edited.
		if (Utils.getStrLength(buildingName) > 16) { 
			OSD.showWarningOsd(Localization.Get("buildingNameTooLong"));
			return;
		}
		hideRenamePanel ();
		string wordName = Localization.Get ("buildingWillBeNamedAs");
		// The name is wrapped in an NGUI color tag only for the confirm dialog; the plain trimmed
		// name is what gets sent.
		string showBuildingName = string.Format("[FFF700]{0}[-]",buildingName);
		OSD osd = OSD.showConfirmOsd(wordName, showBuildingName);
		osd.btn1Block = delegate(GameObject confirmBtn) {
			Destroy (osd.gameObject);

			LoadingPanel.show (30, 1);
			SocketManager.sharedManager ().renameBuilding (buildingName, building.buildingInfo, (Hashtable successInfo) => {
				LoadingPanel.remove ();
				// The local name and the map plate are updated only after the server accepts.
				building.buildingInfo.name = buildingName;
				building.reload ();
				this.showBuildingName ();
				      
			}, (Hashtable failureInfo) => {
				LoadingPanel.remove ();
				SocketManager.showFailureOsd (failureInfo);
			});
		};
	}
	
	void didPressRenameCancelBtn(GameObject btn) {
		hideRenamePanel();
	}
	
	void showRenamePanel() {
		this.renamePanel.SetActive(true);
		
		// The field is cleared on both show and hide, so an earlier entry never reappears.
		this.renameField.value = string.Empty;
	}
	
	void hideRenamePanel() {
		this.renamePanel.SetActive(false);
		this.renameField.value = string.Empty;
	}
}
