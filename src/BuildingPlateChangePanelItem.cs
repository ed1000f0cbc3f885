/*
 * One plate choice in the plate change list. Start shows the plate sprite, the price or a free
 * label, and marks the plate the building already uses. Clicking any other plate opens a diamond
 * payment confirmation. Confirming checks the balance, then asks the server to change the plate.
 * On success it updates user info, closes the list panel, stores the new plateId, and refreshes
 * both the upgrade panel's name and the map building.
 */
using UnityEngine;
using System.Collections;

public class BuildingPlateChangePanelItem : MonoBehaviour
{
	//--- set from scene
	public UISprite plateSp;
	public UILabel priceLabel;
	public UILabel freeLabel;
	public UISprite priceTypeIcon;
	public GameObject inUseNode;
	public GameObject priceNode;
	//--- set by BuildingPlateChangePanel
	public BuildingPlateChangePanel panel;
	public int plateId;
	
	void Start() {
		this.plateSp.spriteName = string.Format("BuildingPlate_{0}", plateId);
		BuildingPlateManager plateManager = BuildingPlateManager.sharedManager();
		int price = plateManager.getPlatePrice(plateId);
		// A price of 0 or less hides the price and currency icon and shows the free label instead.
		if (price > 0) {
			this.priceLabel.text = price.ToString();
		} else {
			this.priceLabel.enabled = false;
			this.priceTypeIcon.enabled = false;
			this.freeLabel.enabled = true;
		}
		
		if (inUse()) {
			inUseNode.SetActive(true);
			priceNode.SetActive(false);
		}
	}
	
	void Update() {
	}
	
	bool inUse() {
		// Compares against the building shown by the parent upgrade panel, so panel and its
		// buildingUpgradePanel must already be set.
		return this.panel.buildingUpgradePanel.building.buildingInfo.plateId == this.plateId;
	}
	
	void OnClick() {
		if (inUse()) {
			return;
		}
		
		int price = BuildingPlateManager.sharedManager().getPlatePrice(plateId);
		// Every plate is charged in diamonds.
		kMoneyType priceType = kMoneyType.diamond;
		UseMoneyConfirm confirm = CommonUI.createUI<UseMoneyConfirm>();
		confirm.priceType = priceType;
		confirm.price = price;
		confirm.content = Localization.Get("buildingPlateChangeConfirm");
		confirm.confirmText = Localization.Get("ok");
		confirm.confirmAction = () => {
			// The balance is checked only on confirm. When it falls short, the dialog closes and a
			// not-enough-money warning opens for diamonds.
			if (!UserData.sharedData().hasEnoughMoney(priceType, price)) {
				Destroy(confirm.gameObject);
				NotEnoughMoneyWarning limitUI = CommonUI.createUI<NotEnoughMoneyWarning>();
				limitUI.moneyType = priceType;
				return;
			}
			
			MapBuilding building = this.panel.buildingUpgradePanel.building;
			
			LoadingPanel.show(30, 1);
			SocketManager.sharedManager().changeBuildingPlate(building.buildingInfo, plateId, (Hashtable successInfo) => {
				LoadingPanel.remove();

                UserData.sharedData().updateMyInfo(successInfo, ulong.MaxValue);
				Destroy(this.panel.gameObject);
				// plateId is changed locally only after the server accepts, so a failed request
				// leaves the building unchanged.
				building.buildingInfo.plateId = this.plateId;
				this.panel.buildingUpgradePanel.showBuildingName();
				building.reload();
			}, (Hashtable failureInfo) => {
				LoadingPanel.remove();
				SocketManager.showFailureOsd(failureInfo);
			});
		};
	}
}
