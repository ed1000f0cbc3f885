/*
 * Confirmation board for a previewed wall or floor style. Start compares the luxury of the
 * previewed style with the room's current one and shows the change. Confirm buys the style and
 * closes the board; tapping the mask resets to the default and closes it. menuNest is raised in
 * Start and lowered in OnDestroy.
 */
using UnityEngine;

public class WallFloorEditBoard : MonoBehaviour {
	public RoomWallFloor wallFloor;
	public GameObject confirmBtn;
	public GameObject mask;
	public GameObject luxuryDeltaNode;
	public UILabel luxuryUpLabel;
	public UILabel luxuryDownLabel;

	protected void Awake () {
		UIEventListener.Get (confirmBtn).onClick = didPressConfirmBtn;
		UIEventListener.Get (mask).onClick = didPressMask;
	}

	private void Start () {
		VariableBridge.sharedBridge ().menuNest ++;
		int styleLuxury = PropManager.sharedManager ().getLuxury (wallFloor.style);
		int currentStyleLuxury = 0;
		// The isFlooor flag decides whether the current floor style or the current wall style is
		// compared.
		if (wallFloor.isFloor) {
			currentStyleLuxury = PropManager.sharedManager ().getLuxury (wallFloor.sceneController.floorStyle);
		} else {
			currentStyleLuxury = PropManager.sharedManager ().getLuxury (wallFloor.sceneController.wallStyle);
		}
		int deltaLuxury = styleLuxury - currentStyleLuxury;
		// A difference of zero shows as +0; a negative one shows its size on the down label, e.g.
		// a new luxury of 10 against a current 15 shows -5.
		if (deltaLuxury >= 0) {
			luxuryUpLabel.enabled = true;
			luxuryDownLabel.enabled = false;
			luxuryUpLabel.text = string.Format ("+{0}", deltaLuxury);
		} else {
			luxuryUpLabel.enabled = false;
			luxuryDownLabel.enabled = true;
			luxuryDownLabel.text = string.Format ("-{0}", -deltaLuxury);
		}
	}

	private void Update () {
	}

	protected void OnDestroy () {
		VariableBridge.sharedBridge ().menuNest --;
	}

	private void didPressConfirmBtn (GameObject btn) {
		// With no wallFloor set, both buttons do nothing and the board stays open.
		if (null != wallFloor) {
			wallFloor.buy (null);
			Destroy (gameObject);
		}
	}

	private void didPressMask (GameObject obj) {
		if (null != wallFloor) {
			wallFloor.resetDefault ();
			Destroy (gameObject);
		}
	}
}
