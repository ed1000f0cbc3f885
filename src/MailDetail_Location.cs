/*
 * Shows a location someone shared and offers to teleport there or ignore it. Teleport is blocked,
 * with a warning, when the inventory entry for prop id 21 exists and its number is 0. Otherwise
 * the mail is received with true, and the callback starts the transmit and removes the panel and
 * icon.
 */
using UnityEngine;

public class MailDetail_Location : MonoBehaviour {
	
	public GameObject transmitBtn;
	public GameObject ignoreBtn;
	public UILabel locationTitleLabel;	// 位置分享
	public UILabel placeLabel;  // 地点
	
	[Header ("Dynamic Load")]
	public Mail mail;
	public HarvestItem harvestItem;
	
	// ========== MonoBehaviour =============
	void Start () {
		showLocation();
	}
	
	void Update () {
	}
	
	// ================= private method ==================
	private void showLocation() {
		// 标题
		PlayerCache.sharedCache().fetchPlayerInfo(mail.from, (PlayerInfo info) =>{
			locationTitleLabel.text = string.Format(Localization.Get("playerShareLocation"), info.nickName);
		});
		
		// 地址
		if (! string.IsNullOrEmpty(mail.content)) {
			placeLabel.text = mail.content;
		}
		
		// 事件
		UIEventListener.Get(transmitBtn).onClick = (GameObject btn) => { 
			PropInfo theInfo = UserData.sharedData().inventory.getPropInfo(21);
			if (null != theInfo && theInfo.number == 0) {
				OSD.showWarningOsd(Localization.Get("notEnoughButterfly"));
				return;
			}

			MailBox.current.recvMail(mail, true, () => {
				MainSceneController.sharedController().startTransmit(true);	// 该地点可能在好友家中
				Destroy(gameObject);
				harvestItem.removeSelf();
			});
		};
		// Ignore destroys the panel at once, but the icon is removed only when recvMail, called
		// with false, invokes the callback.
		UIEventListener.Get(ignoreBtn).onClick = (GameObject btn) => { 
			Destroy(gameObject);
			MailBox.current.recvMail(mail, false, () => {
				harvestItem.removeSelf();
			});
		};
	}
}
