using System.Collections;
using UnityEngine;

/// <summary>
/// Panel shown while one block is selected; mode decides whether confirm buys the block or uploads
/// the whole layout.
/// </summary>
public class BuildingBoxOperationBoard : MonoBehaviour {

	// types
	public enum kMode : int {
		/// <summary>
		/// A block or door on trial that is not yet bought; confirm charges premium currency.
		/// </summary>
		tryNew = 0,

		/// <summary>
		/// An already placed block being moved or swapped; confirm saves every block's place.
		/// </summary>
		edit,
	};

	// properties
	public BuildingCustomizeController sceneController = null;
	public BuildingBox box = null;
	public kMode mode = kMode.edit;

	public UIButton confirmBtn = null;
	public UIButton rotateBtn = null;
	public UIButton deleteBtn = null;

	// spec callbacks
	static System.Action<Hashtable> confirmBuyBoxSuccess;
	static System.Action<Hashtable> confirmBuyBoxFailure;
	static System.Action<Hashtable> confirmBuyDoorSuccess;
	static System.Action<Hashtable> confirmBuyDoorFailure;



	// Use this for initialization
	void Start() {
	}

	// Update is called once per frame
	void Update() {
	}

	/// <summary>
	/// Mode must be set before the panel is activated, since the delete button is only toggled
	/// here.
	/// </summary>
	protected void OnEnable() {

		// delete button
		if (kMode.tryNew == mode) {
			// hide delete button
			deleteBtn.gameObject.SetActive(false);
		}
		else {
			deleteBtn.gameObject.SetActive(true);
		}
	}

	// MARK: - user actions

	public void didPressConfirmBtn() {
		if (null == box) {
			return;
		}
		// A trial door replaces the model of the existing door, so it is bought through its own
		// request.
		if (kMode.tryNew == mode) {
			// check if box is door
			if (box.isDoor()) {
				buyDoor();
			}
			else {
				buyBox();
			}
		}
		else {
			uploadBoxes();
		}
	}

	public void didPressRotateBtn() {
		if (null == box) {
			return;
		}
		// Turns a quarter turn about the vertical axis per press; four presses return to the
		// start.
		box.transform.Rotate(new Vector3(0, 90, 0));
	}

	public void didPressCancelBtn() {
		if (null == box) {
			return;
		}
		// A trial door is the building's real door with a swapped model, so it is restored rather
		// than destroyed.
		if (kMode.tryNew == mode) {
			if (box.isDoor()) {
				// reset model
				box.resetModel();
				box.resetPlace();
			}
			else {
				// remove new box
				GameObject.Destroy(box.gameObject);
			}
		}
		else {
			// Cancelling an edit undoes every swap made in this session, not just the selected
			// block's.
			sceneController.building.model.resetAllBoxPlace();
			sceneController.building.model.cancelAllBoxDark();
			box.cancelHighlight();
		}
		// Cleared before leaving edit mode so the next tap starts a new selection.
		box = null;
		sceneController.exitEditMode();
	}

	public void didPressDeleteBtn() {
		if (null == box) {
			return;
		}
		if (kMode.edit != mode) {
			return;
		}
		// check if box can be removed
		if (box.canDelete()) {
			// show delete comfirm view
			OSD osd = OSD.showConfirmOsd(Localization.Get("deleteBoxConfirm"));
			// Deletion starts only from the confirm button of the dialog; closing it leaves the
			// block untouched.
			osd.btn1Block = delegate (GameObject btn) {
				// destroy osd
				GameObject.Destroy(osd.gameObject);
				// delete box
				deleteBox();
			};
		}
		else {
			OSD.showWarningOsd(Localization.Get("cannotDeleteBox"));
		}
	}

	void buyBox() {
		Hashtable exterialInfo = ExterialManager.sharedManager().getExterialInfo(sceneController.estateType, box.modelId, box.classify);
		int p = ExterialManager.sharedManager().getExterialPrice(exterialInfo);
		// Price is checked locally first so no request goes out when the balance is short.
		if (p > UserData.sharedData().basic.diamond) {
			NotEnoughMoneyWarning warning = CommonUI.createUI<NotEnoughMoneyWarning>(null, null);
			warning.moneyType = kMoneyType.diamond;
			return;
		}
		// show loading
		LoadingPanel.show(30f, 1f);
		// set success callback
		// send socket event
		SocketManager.sharedManager().buyBuildingBox(box, (successInfo) => {
			LoadingPanel.remove();
			// The place is committed only after the server accepts; on failure the trial block
			// stays in place.
			box.confirmPlace();
			sceneController.exitEditMode();
			// play sound
			AudioPlayer.current.playSound("putFurniture", 1.0f);
			// reload building
			reloadBuilding();
			// update user info
			UserData.sharedData().updateMyInfo(successInfo, ulong.MaxValue);
			// Cleared last because the calls above still read box.
			box = null;
		}, (failureInfo) => {
			LoadingPanel.remove();
			// show error osd
			SocketManager.showFailureOsd(failureInfo);
		});
	}

	/**
	 * buy selected door, first check if user has related resource
	 */
	void buyDoor() {
		Hashtable exterialInfo = ExterialManager.sharedManager().getExterialInfo(sceneController.estateType, box.modelId, box.classify);
		int p = ExterialManager.sharedManager().getExterialPrice(exterialInfo);
		if (p > UserData.sharedData().basic.diamond) {
			NotEnoughMoneyWarning warning = CommonUI.createUI<NotEnoughMoneyWarning>(null, null);
			warning.moneyType = kMoneyType.diamond;
			return;
		}
		// show loading
		LoadingPanel.show(30f, 1f);
		// set success callback
		// send socket event
		SocketManager.sharedManager().buyBuildingDoor(box, (successInfo) => {
			LoadingPanel.remove();
			// Model is committed before place so the bought door keeps the tried model.
			box.confirmModel();
			box.confirmPlace();
			sceneController.exitEditMode();
			// play sound
			AudioPlayer.current.playSound("putFurniture", 1.0f);
			// reload building
			reloadBuilding();
			// update user info
			UserData.sharedData().updateMyInfo(successInfo, ulong.MaxValue);
			// display bought door
			sceneController.shop.selectClassify(box.classify);
			box = null;
		}, (failureInfo) => {
			LoadingPanel.remove();
			// show error osd
			SocketManager.showFailureOsd(failureInfo);
		});
	}

	/**
	 * upload boxes info
	 */
	void uploadBoxes() {
		// Every block is sent, since swaps can move several blocks at once.
		BuildingBox[] boxes = sceneController.building.model.GetComponentsInChildren<BuildingBox>();
		LoadingPanel.show(30f, 1f);
		// set success callback
		// send socket event
		SocketManager.sharedManager().uploadBuildingBoxes(boxes, (successInfo) => {
			LoadingPanel.remove();
			// Assumes box is still set when the reply comes.
			box.cancelHighlight();
			box = null;
			sceneController.exitEditMode();
			// play sound
			AudioPlayer.current.playSound("putFurniture", 1.0f);
			// cancel all box dark effect
			sceneController.building.model.cancelAllBoxDark();
			sceneController.building.model.confirmAllBoxPlace();
			// reload building
			reloadBuilding();
		}, (failureInfo) => {
			LoadingPanel.remove();
			// show error osd
			SocketManager.showFailureOsd(failureInfo);
		});
	}

	void deleteBox() {
		// show loading
		LoadingPanel.show(30f, 1f);
		// set success callback
		// send socket event
		SocketManager.sharedManager().deleteBuildingBox(box, (successInfo) => {
			LoadingPanel.remove();
			// The block object is removed only after the server confirms the delete.
			GameObject.Destroy(box.gameObject);
			box = null;
			sceneController.exitEditMode();
			sceneController.building.model.resetAllBoxPlace();
			// play sound
			AudioPlayer.current.playSound("putFurniture", 1.0f);
			// reload building
			reloadBuilding();
			// update user info
			UserData.sharedData().updateMyInfo(successInfo, ulong.MaxValue);
		}, (failureInfo) => {
			LoadingPanel.remove();
			// show error osd
			SocketManager.showFailureOsd(failureInfo);
		});
	}

	/// <summary>
	/// The building in the main scene is a separate copy and is rebuilt after each saved change.
	/// </summary>
	void reloadBuilding() {
		sceneController.buildingInMainScene.reload();
	}
}
