/*
 * Shows a gift mail: the sender's nickname once it is fetched, and the message and gift prop right
 * away. Receive calls recvMail with true, then removes the panel and its icon.
 */
using UnityEngine;

public class MailDetail_Gift : MonoBehaviour {

	public PropItem giftItem;
	public UILabel titleLabel;		// x送给我:
	public UILabel messageLabel;	// 祝你永远快乐～
	public GameObject recvBtn;
	
	[Header ("Dynamic Load")]
	public Mail mail;
	public HarvestItem harvestItem;
	
	// ============ MonoBehaviours =================
	protected void Awake() {
	}
	
	void Start () {
		showGift();
	}
	
	void Update () {
	}
	
	// ================ private method ================
	private void showGift() {
		PlayerCache.sharedCache().fetchPlayerInfo(mail.from, (PlayerInfo info) => {
			titleLabel.text = string.Format(Localization.Get("playerGiftMe"), info.nickName);
		});

		messageLabel.text = mail.content;
		// Only the first attachment is shown.
		giftItem.prop = mail.attachments[0];
		giftItem.refresh();
		
		UIEventListener.Get(recvBtn).onClick = (GameObject btn) => { 
			MailBox.current.recvMail(mail, true, () => {
				Destroy(gameObject);
				harvestItem.removeSelf();
			});
		};
	}
}
