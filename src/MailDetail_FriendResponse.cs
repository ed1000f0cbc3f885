/*
 * Tells the player that a friend request was accepted. When the sender info arrives, the label is
 * filled and OK is wired. OK closes the panel and icon, receives the mail with true and no
 * callback, and adds the sender as a friend unless they are already present.
 */
using UnityEngine;

public class MailDetail_FriendResponse : MonoBehaviour {
	
	public UILabel content;
	public GameObject btnOK;
	
	[Header ("Dynamic Load")]
	public Mail mail;
	public HarvestItem harvestItem;
	
	// ==========  MonoBehaviour ============
	void Start () {
		showResponse();
	}
	
	// ============== methods ===============
	private void showResponse() {
		// A null mail or null sender info ends setup early, so the label stays empty and OK gets
		// no handler from this code.
		if (null == mail) {
			return;
		}
		
		// 发信人
		PlayerCache.sharedCache().fetchPlayerInfo(mail.from, (PlayerInfo info) => {
			if (null == info) {
				return;
			}
			
			content.text = string.Format(Localization.Get("friendAccepted"), info.nickName);
			UIEventListener.Get(btnOK).onClick = (GameObject obj) => {
				Destroy(gameObject);
				harvestItem.removeSelf();
				
				// 删除邮件
				MailBox.current.recvMail(mail, true, null);
				
				// 添加好友
				if (null == UserData.sharedData().findFriend(info.id)) {
					UserData.sharedData().addFriend(info.id);
				}
			};
		});
	}
	
	void Update () {
	}
}
