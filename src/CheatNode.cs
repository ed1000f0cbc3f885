/*
 * Offers a debug panel of four direction buttons. Each button, for super users only, turns on
 * LocationManager's cheat mode with that direction. It then asks the main scene to relocate.
 * Double-clicking the title removes the panel.
 */
using UnityEngine;

public class CheatNode : MonoBehaviour {
	public GameObject 	upBtn;
	public GameObject 	downBtn;
	public GameObject 	leftBtn;
	public GameObject 	rightBtn;
	public UILabel		titleLabel;

	void Start () {
		UIEventListener.Get (upBtn).onClick 		= didPressUpBtn;
		UIEventListener.Get (downBtn).onClick 		= didPressDownBtn;
		UIEventListener.Get (leftBtn).onClick 		= didPressLeftBtn;
		UIEventListener.Get (rightBtn).onClick 		= didPressRightBtn;
		UIEventListener.Get (titleLabel.gameObject).onDoubleClick 	= didPressHideBtn;
	}

	void Update () {
	
	}

	private void didPressUpBtn(GameObject btn){
		// For non-super users the press returns silently and changes nothing. The same check opens
		// each direction handler.
		if (!UserData.sharedData ().isSuper) {
			return;
		}

		LocationManager.current.cheatMode = true;
		LocationManager.current.cheatDirection = LocationManager.kCheatDirection.up;

		// Relocation runs after cheatMode and cheatDirection are set, so it can use the chosen
		// direction.
		MainSceneController.sharedController().didPressLocateBtn ();
	}

	private void didPressDownBtn(GameObject btn) {
		if (!UserData.sharedData ().isSuper) {
			return;
		}

		LocationManager.current.cheatMode = true;
		LocationManager.current.cheatDirection = LocationManager.kCheatDirection.down;

		MainSceneController.sharedController().didPressLocateBtn ();
	}

	private void didPressLeftBtn(GameObject btn) {
		if (!UserData.sharedData ().isSuper) {
			return;
		}

		LocationManager.current.cheatMode = true;
		LocationManager.current.cheatDirection = LocationManager.kCheatDirection.left;

		MainSceneController.sharedController().didPressLocateBtn ();
	}

	private void didPressRightBtn(GameObject btn) {
		if (!UserData.sharedData ().isSuper) {
			return;
		}

		LocationManager.current.cheatMode = true;
		LocationManager.current.cheatDirection = LocationManager.kCheatDirection.right;

		MainSceneController.sharedController().didPressLocateBtn ();
	}

	private void didPressHideBtn(GameObject btn) {
		// Destroys only this panel. Cheat mode stays on for as long as LocationManager keeps it.
		Destroy (gameObject);
	}
}
