/*
 * Offers a purchase that unlocks more building slots. Start shows the diamond price and the
 * reputation needed, and greys out the buy button when the user's reputation is too low. A press
 * checks diamonds, then commits the unlock on the server. On success it copies the new limit and
 * next unlock costs into the estate data and closes the panel.
 */
using UnityEngine;
using System.Collections;

public class EstateCertificatePanel : MonoBehaviour {
	public 	UILabel			unlockPriceLabel;
	public 	UILabel			unlockReputationLabel;
	public 	UISprite		unlockPriceTypeIcon;
	public 	GameObject 		buyBtn;

	protected void Awake() {
		UIEventListener.Get (buyBtn).onClick = didPressBuyBtn;
	}

	void Start () {
		UserData.Estate estate = UserData.sharedData ().estate;
		unlockPriceLabel.text = estate.buildingNumUnlockPrice.ToString ();
		string color = "ffffff";
		if (estate.buildingNumUnlockReputation > UserData.sharedData ().basic.reputation) {
			color = "d63737";
		}
		// Uses NGUI color markup: white when reputation is enough and red when the requirement is
		// higher than the user's reputation.
		unlockReputationLabel.text = string.Format ("[{0}]{1}[-]", color, estate.buildingNumUnlockReputation);
		if (estate.buildingNumUnlockReputation > UserData.sharedData ().basic.reputation) {
			// Turning off the collider disables the button's clicks. The grey tint only shows that
			// state.
			buyBtn.GetComponent<BoxCollider> ().enabled = false;
			buyBtn.GetComponent<UISprite>().color = Color.gray;
			unlockPriceLabel.color = Color.gray;
			unlockPriceTypeIcon.color = Color.gray;
		}

	}

	void Update () {
	
	}
	
	private void didPressBuyBtn(GameObject go) {
		UserData.Estate estate = UserData.sharedData ().estate;
		// Too few diamonds opens the diamond warning instead of calling the server.
		if (estate.buildingNumUnlockPrice > UserData.sharedData ().basic.diamond) {
			NotEnoughMoneyWarning warning = CommonUI.createUI<NotEnoughMoneyWarning> ();
			warning.moneyType = kMoneyType.diamond;
			return;
		}
		SocketManager.sharedManager().commitUnlockBuildingNum((Hashtable successInfo) => {
			UserData.sharedData().updateMyInfo(successInfo);
			
			//音效提示
			AudioPlayer.current.playSound("unlockSlot");
			
			// Each value falls back to 0 when the server reply lacks that key.
			estate.buildingNumMax = successInfo.valueForKey<int>("buildingNumMax", 0);
			estate.buildingNumUnlockPrice = successInfo.valueForKey<int>("buildingNumUnlockPrice", 0);
			estate.buildingNumUnlockReputation = successInfo.valueForKey<int>("buildingNumUnlockReputation", 0);
			Destroy(this.gameObject);
		});
	}
}
