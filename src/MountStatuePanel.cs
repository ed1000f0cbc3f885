/*
 * Shows a mount with the player's character riding it, plus its speed rank and required
 * reputation. It lets the player equip the mount, or unequip it if it is already the current one.
 * Start picks which of the confirm and cancel buttons is visible by comparing against the current
 * mount. Both commit paths send the choice to the server; on success they update user data and the
 * main scene character and close the panel, while failures keep it open and show the error.
 */
using UnityEngine;

public class MountStatuePanel : MonoBehaviour {
	/// <summary>
	/// Set by MountStatue before Start, which reads it through initModel and showMountInfo.
	/// </summary>
	public MountInfo mount;
	public PlayerModel playerModel;
	public MountModel mountModel;
	public GameObject touchArea;
	public GameObject confirmBtn;
	public GameObject cancelMountBtn;
	public UILabel nameLabel;
	public UILabel descriptionLabel;
	public UILabel reputationLabel;
	public UISprite speedRankSp;

	protected void Awake () {
		UIEventListener.Get (touchArea).onClick = didPressTouchArea;
		UIEventListener.Get (confirmBtn).onClick = didPressConfirmBtn;
		UIEventListener.Get (cancelMountBtn).onClick = didPressCancelMountBtn;
	}

	private void Start () {
		initModel ();
		showMountInfo ();
		if (mount.isSameMount(UserData.sharedData ().currentMount)) {
			cancelMountBtn.SetActive (true);
			confirmBtn.SetActive (false);
		} else {
			cancelMountBtn.SetActive (false);
			confirmBtn.SetActive (true);
		}
	}

	private void Update () {
	}

	private void initModel() {
		CareerInfo career = UserData.sharedData ().currentCareer;
		playerModel.initModel (career.getModelId (UserData.getSex ()), career.color);
		mountModel.initModel (mount.modelId, mount.color);
		mountModel.drivenBy (playerModel.gameObject);
		CommonUI.changeLayer (mountModel.gameObject, LayerMask.NameToLayer("UI"), true);
		playerModel.mountModel = mountModel;
		playerModel.onMount = true;
		playerModel.setIdle ();
	}

	private void showMountInfo () {
		nameLabel.text = mount.mountName;
		descriptionLabel.text = mount.description;
		// Speed becomes 1 to 5 stars by dividing by 1.7 and truncating: 4.0 gives 2, 10 gives 5,
		// and 1.0 gives 0, which is clamped to 1; d2 makes 2 into "02".
		int star = (int)(mount.speed / 1.7f);
		star = Mathf.Clamp (star, 1, 5);
		speedRankSp.spriteName = string.Format ("UIInterior_carStar{0:d2}", star);
		reputationLabel.text = mount.demandReputation.ToString ();
		if (UserData.sharedData ().basic.reputation < mount.demandReputation) {
			reputationLabel.color = Color.red;
		}
	}

	private void didPressConfirmBtn (GameObject btn) {
		// Short of reputation, the player only gets a hint, and the panel closes without
		// contacting the server.
		if (UserData.sharedData ().basic.reputation < mount.demandReputation) {
			OSD.showHintOsd (Localization.Get ("pleaseIncreaseReputation"));
			GameObject.Destroy (gameObject);
			return;
		}
		LoadingPanel.show ();
		SocketManager.sharedManager ().commitMountSelection (mount, (successInfo) => {
			UserData.sharedData ().setMyCurrentMount (mount);
			AudioPlayer.current.playSound ("operationSuccess");
			MainSceneController.sharedController().myCharacter.summonMount (mount);
			ScreenHud.show (Localization.Get ("changeMountSuccess"), 2f);
			GameObject.Destroy (gameObject);
			LoadingPanel.remove ();
		}, (failureInfo) => {
			LoadingPanel.remove ();
			SocketManager.showFailureOsd (failureInfo);
		});
	}

	private void didPressCancelMountBtn (GameObject btn) {
		// Unequipping is sent as a selection of kNoMount with color 0, and locally the current
		// mount becomes null.
		MountInfo fakeInfo = new MountInfo (MountInfo.kNoMount, 0);
		LoadingPanel.show ();
		SocketManager.sharedManager ().commitMountSelection (fakeInfo, (successInfo) => {
			UserData.sharedData ().setMyCurrentMount (null);
			MainSceneController.sharedController().myCharacter.cancelMount ();
			ScreenHud.show (Localization.Get ("cancelMountSuccess"), 2f);
			GameObject.Destroy (gameObject);
			LoadingPanel.remove ();
		}, (failureInfo) => {
			LoadingPanel.remove ();
			SocketManager.showFailureOsd (failureInfo);
		});
	}

	private void didPressTouchArea (GameObject go) {
		// Tapping the preview makes the rider attack, unless an attack is already playing.
		if (null == mountModel) {
			return;
		}
		if (!playerModel.isAttacking ()) {
			playerModel.attack ();
		}
	}
}
