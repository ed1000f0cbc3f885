/*
 * Upgrade panel for a MoneyCat. refreshInfo fills in rate, capacity, reputation and price for the
 * cat's current level and picks one of three states: max level, upgradeable, or locked behind a
 * room level. menuNest is raised in Start and lowered in OnDestroy, so it counts the panel while
 * it exists. The upgrade button calls the cat's upgrade and closes the panel only on success.
 */
using UnityEngine;

public class MoneyCatPanel : MonoBehaviour {
	/// <summary>
	/// Assigned by MoneyCat.showUpgradeBoard right after creation; it must be set before Start runs
	/// refreshInfo.
	/// </summary>
	public MoneyCat cat;
	public UILabel upgradePriceLabel;
	public UILabel upgradeHintLabel;
	public UILabel reputationLabel;
	public UILabel rateLabel;
	public UILabel capacityLabel;
	public UISprite catSp;
	public UISprite levelSp;
	public UISprite hintSp;
	public GameObject upgradeBtn;

	protected void Awake () {
		UIEventListener.Get (upgradeBtn).onClick = didPressUpgradeBtn;
	}

	private void Start () {
		VariableBridge.sharedBridge ().menuNest ++;
		refreshInfo ();
	}

	private void Update () {
	}

	protected void OnDestroy () {
		VariableBridge.sharedBridge ().menuNest --;
	}

	private void refreshInfo () {
		int level = cat.level;
		MoneyCatManager m = MoneyCatManager.sharedManager ();
		int rate = m.getRate (level);
		int capacity = m.getCapacity (level);
		int maxLevel = m.getLevelNum ();
		int upgradePrice = m.getUpgradePrice (level);
		// The unlock requirement is read for the next level, level + 1, since it gates the step up
		// rather than the current level.
		int unlockHomeLevel = m.getUnlockHomeLevel (level + 1);
		levelSp.spriteName = string.Format ("ui_decoration_star{0}", level);
		levelSp.MakePixelPerfect ();
		reputationLabel.text = UserData.sharedData ().basic.reputation.ToString ();
		rateLabel.text = rate.ToString ();
		capacityLabel.text = capacity.ToString ();
		if (level >= maxLevel) {// is max level
			upgradeBtn.SetActive (false);
			hintSp.gameObject.SetActive (true);
			upgradeHintLabel.text = Localization.Get ("reachMaxLevel");
		} else if (cat.sceneController.roomLevel >= unlockHomeLevel) {// state above unlock requirement and below max level
			upgradeBtn.SetActive (true);
			hintSp.gameObject.SetActive (false);
			upgradePriceLabel.text = upgradePrice.ToString ();
			BoxCollider collider = upgradeBtn.GetComponent<BoxCollider>();
			// When the price exceeds the player's cubes, the collider is disabled so clicks no
			// longer reach the button.
			if (upgradePrice > UserData.getCube ()) {
				//button can't be pressed
				upgradePriceLabel.color = Color.red;
				collider.enabled = false;
			} else {
				upgradePriceLabel.color = Color.white;
				collider.enabled = true;
			}
		} else {// state under unlock requirement
			upgradeBtn.SetActive (false);
			hintSp.gameObject.SetActive (true);
			upgradeHintLabel.text = string.Format(Localization.Get ("requireRoomLevel"), unlockHomeLevel);
		}
	}

	/// <summary>
	/// Completion only runs on success, so a failed upgrade leaves the panel open.
	/// </summary>
	public void didPressUpgradeBtn (GameObject btn) {
		cat.upgrade (() => {
			Destroy (gameObject);
		});
	}
}
