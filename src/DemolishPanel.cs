/*
 * Demolishes one chosen building for a fixed diamond price. The select button opens the mini map
 * in move-house mode, and selectBuilding is what fills the building item. The confirm button is
 * live only once a building is shown. Confirming checks the building type and the user's diamonds,
 * then asks finalConfirm before calling the server. After a success the panel locks itself and
 * reloads that building on the map.
 */
using UnityEngine;
using System.Collections;

public class DemolishPanel : MonoBehaviour {
	private const int		demolishPrice = 100;

	public GameObject 		selectBtn;
	public BuildingItem		buildingItem;
	public GameObject 		confirmBtn;
	public GameObject       completeBtn;
	public GameObject		hintNode;
	public UILabel			priceLabel;
	public GameObject		completeEffect;
	public OSD				finalConfirm;

	/// <summary>
	/// The building item and complete button start hidden, so checkConfirmBtn in Start disables
	/// confirm until a building is chosen.
	/// </summary>
	protected void Awake() {
		UIEventListener.Get (selectBtn).onClick = didPressSelectBtn;
		buildingItem.gameObject.SetActive (false);
		completeBtn.SetActive (false);
	}

	void Start () {
		priceLabel.text = demolishPrice.ToString ();
		checkConfirmBtn ();
	}

	void Update () {
	
	}

	private void didPressSelectBtn(GameObject obj) {
		MiniMapPanel panel = CommonUI.createUI<MiniMapPanel> ();
		panel.entrance = MiniMapPanel.kEntrance.moveHouse;
	}

	public void selectBuilding(BuildingInfo buildingInfo) {
		buildingItem.buildingInfo = buildingInfo;
		buildingItem.refresh ();
		buildingItem.gameObject.SetActive (true);
		hintNode.SetActive (false);
		checkConfirmBtn ();
	}

	/// <summary>
	/// Uses the building item's visibility as the "building chosen" flag. It enables the button and
	/// its handler together, or disables both.
	/// </summary>
	private void checkConfirmBtn( ) {
		if (buildingItem.gameObject.active) {
			CommonUI.enableButton (confirmBtn, true, true);
			UIEventListener.Get (confirmBtn).onClick = didPressConfirmBtn;
		} else {
			CommonUI.enableButton (confirmBtn, false, true);
			UIEventListener.Get (confirmBtn).onClick = null;
		}
	}

	private void didPressConfirmBtn(GameObject obj) {
		// These two estate types are refused with a warning, before any price check.
		if (buildingItem.buildingInfo.estateType == 30100 || buildingItem.buildingInfo.estateType == 3900100) {
			OSD.showWarningOsd (Localization.Get("cannotDemolish"));
			return;
		}
		// A diamond shortfall opens the not-enough-money warning for diamonds and stops there.
		if (demolishPrice > UserData.sharedData ().basic.diamond) {
			NotEnoughMoneyWarning warning = CommonUI.createUI<NotEnoughMoneyWarning> ();
			warning.moneyType = kMoneyType.diamond;
			return;
		}

		finalConfirm.gameObject.SetActive (true);
		// Both OSD handlers are assigned again on each confirm press, replacing the previous ones.
		finalConfirm.btn1Block = (GameObject go) => {
			finalConfirm.gameObject.SetActive (false);
			LoadingPanel.show(30f);
			SocketManager.sharedManager().demolishBuilding(buildingItem.buildingInfo, 
			                                               (Hashtable successInfo) => {
				LoadingPanel.remove();
				UserData.sharedData().updateMyInfo(successInfo);
				// After success, confirm is replaced by the complete button and effect. Select is
				// unhooked so no second building can be chosen on this panel.
				confirmBtn.SetActive(false);
				completeBtn.SetActive(true);
				completeEffect.SetActive(true);
				UIEventListener.Get(selectBtn).onClick = null;
				//更新地图和建筑
				MapBuilding.reload(buildingItem.buildingInfo.uniquePos);
			}, (Hashtable failureInfo) => {
				LoadingPanel.remove();
				SocketManager.showFailureOsd(failureInfo);
			});
		};

		finalConfirm.btn2Block = (GameObject go) => {
			finalConfirm.gameObject.SetActive (false);
		};
	}
}
