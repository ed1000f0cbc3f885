/*
 * Shows a chat mail: the content appears at once, and the sender's nickname appears once
 * PlayerCache returns it. Reply opens a ReplyFriendMailNode that is linked back to this panel.
 * Close receives the mail with false, then removes the panel and its icon.
 */
using UnityEngine;

public class MailDetail_Chat : MonoBehaviour {
	
	public UILabel senderName;
	public UILabel content;
	public GameObject btnClose;
	public GameObject btnReply;
	
	[Header ("Dynamic Load")]
	public Mail mail;
	public HarvestItem harvestItem;
	
	// =============== MonoBehaviors ===================
	protected void Awake() {
	}
	
	void Start () {
		// The handlers are set in Start, after HarvestItem has assigned mail and harvestItem.
		UIEventListener.Get(btnReply).onClick = didReplyChatMail;
		UIEventListener.Get(btnClose).onClick = didCloseIgnoreMail; 
		showChatMailMessage();
	}
	
	// =============== methods ===================
	private void didReplyChatMail(GameObject obj) {
		ReplyFriendMailNode node = CommonUI.createUI ("ReplyFriendMailNode").GetComponent<ReplyFriendMailNode>();
		if (null != node) {
			node.mailDetailChat = this;
		}
	}
	
	private void didCloseIgnoreMail(GameObject obj) {
		// Closing passes false, whereas the accept paths in other panels pass true.
		MailBox.current.recvMail(mail, false, () => {
			Destroy(gameObject);
			harvestItem.removeSelf();
		});
	}
	
	private void showChatMailMessage() {
		// 发信人
		PlayerCache.sharedCache().fetchPlayerInfo(mail.from, (PlayerInfo info) => {
			senderName.text = info.nickName;
		});
		content.text = mail.content;
	}
	
	void Update () {
	}
}
