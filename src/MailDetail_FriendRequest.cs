/*
 * Shows a friend request and lets the player accept or refuse it. The labels and both buttons are
 * set only inside the PlayerCache callback, so until the sender info arrives this code gives the
 * buttons no handler. Accept adds the sender as a friend unless they are already found, then
 * receives the mail with true. Refuse receives it with false. Both then destroy the panel and its
 * icon.
 */
using UnityEngine;

public class MailDetail_FriendRequest : MonoBehaviour {
	
	public UILabel titleLabel;
	public UILabel messageLabel;
	public GameObject acceptBtn;
	public GameObject refuseBtn;

	[Header ("Dynamic Load")]
	public Mail mail;
	public HarvestItem harvestItem;
	
	// ============ MonoBehaviour =================
	void Start () {
		showRequest();
	}
	
	void Update () {
	}
	
	// =============== private methods =================
	private void showRequest() {
		PlayerCache.sharedCache().fetchPlayerInfo(mail.from, (PlayerInfo info) => {
			titleLabel.text = string.Format(Localization.Get("playerFriendMe"), info.nickName);
			// When the content is not a valid string, the message label is hidden instead of
			// showing an empty quoted line.
			if (Utils.isValidString(mail.content)) {
				messageLabel.text = string.Format("“{0}”", mail.content);
			}
			else {
				messageLabel.enabled = false;
			}
			
			// events
			UIEventListener.Get(acceptBtn).onClick = (GameObject btn) => {
				// 添加好友
				if (null == UserData.sharedData().findFriend(info.id)) {
					UserData.sharedData().addFriend(info.id);
				}
				
				MailBox.current.recvMail(mail, true, () => {
					Destroy(gameObject);
					harvestItem.removeSelf();
				});
			};
			UIEventListener.Get(refuseBtn).onClick = (GameObject btn) => {
				MailBox.current.recvMail(mail, false, () => {
					Destroy(gameObject);
					harvestItem.removeSelf();
				});
			};
		});
	}
}
