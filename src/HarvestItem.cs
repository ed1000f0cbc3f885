/*
 * Shows one mail as an icon in the mail list and routes a click on it by the mail's type. On Start
 * the icon sprite is picked from the type. A money mail is collected at once; every other handled
 * type opens one detail panel, which is handed this item. Whatever path handles the mail later
 * calls removeSelf, which destroys the icon and asks the parent grid to lay out again.
 */
using UnityEngine;

public class HarvestItem : MonoBehaviour {
	
	/// <summary>
	/// Set by HarvestNode.createItem; removeSelf uses its container grid.
	/// </summary>
	public HarvestNode panel;
	public UISprite itemSp;
	
	/// <summary>
	/// Assigned by HarvestNode.createItem right after the item is created and before Start runs, so
	/// showItemSp and OnClick can read it.
	/// </summary>
	public Mail mail;

	// ============ MonoBehaviour methods ===============
	void Start () {
		showItemSp();
	}
	
	void Update () {
	}

	// ================= private methods ==================
	private void showItemSp() {
		// Chat and friendResponse share one sprite, as do systemMessage and notify; a type with no
		// case keeps the prefab's sprite.
		switch (mail.type) {
			case Mail.kType.money:				itemSp.spriteName = "MailType_Money";		break;
			case Mail.kType.gift:				itemSp.spriteName = "MailType_Gift";		break;
			case Mail.kType.locationShare:		itemSp.spriteName = "MailType_Location";	break;
			case Mail.kType.bossAward:			itemSp.spriteName = "MailType_Boss";		break;
			case Mail.kType.friendRequest:		itemSp.spriteName = "MailType_Friend";		break;
			case Mail.kType.chat:				itemSp.spriteName = "MailType_FriendMail"; break;
			case Mail.kType.friendResponse:		itemSp.spriteName = "MailType_FriendMail"; break;
			case Mail.kType.sponsor:			itemSp.spriteName = "MailType_Sponsor"; 	break;
			case Mail.kType.unlockItem:			itemSp.spriteName = "MailType_LevelUp"; break;
			case Mail.kType.systemMessage:		itemSp.spriteName = "MailType_System"; 	break;
			case Mail.kType.notify:				itemSp.spriteName = "MailType_System"; 	break;
		}
	}
	
	// ==================== inherited ====================
	void OnClick () {
		// A type with no case opens nothing, but the two steps after the switch still run.
		switch (mail.type) {
		case Mail.kType.money:				collectMoney();				break;
		case Mail.kType.gift:				showGift();					break;
		case Mail.kType.locationShare:		showLocation();				break;
		case Mail.kType.bossAward:			showBossAward();			break;
		case Mail.kType.friendRequest:		showFriendRequest();		break;
		case Mail.kType.chat:				showChat();					break;
		case Mail.kType.friendResponse:		showFriendResponse();		break;
		case Mail.kType.sponsor:			showSponsorPanel(); 		break;
		case Mail.kType.unlockItem:			showUnlockItem();			break;
		case Mail.kType.systemMessage:		showSystemMessage();		break;
		case Mail.kType.notify:				showNotify();				break;
		default:															break;
		}
		
		// Whatever the type, a click stops the character and hides the mail guide bubble.
		MainSceneController.sharedController().myCharacter.stopMove(false);
		MainSceneController.sharedController().mailGuideBubble.SetActive(false);
	}
	
	private void collectMoney() {
		// Money mails have no detail panel, so the fly effect and the icon's removal happen only
		// when recvMail invokes the callback.
		MailBox.current.recvMail(mail, true, () => {
			showCollectMoneyEffect();
			removeSelf();
		});
	}
	
	private void showSponsorPanel() {
		MailDetail_SponsorResponse detail = CommonUI.createUI<MailDetail_SponsorResponse>();
		detail.mail = mail;
		detail.harvestItem = this;
	}
	
	/// <summary>
	/// The effect is parented to the UI camera rather than to this icon, so it is not destroyed
	/// with the icon; it starts at the icon and flies toward the coin icon. If the prefab fails to
	/// load, no effect plays, but removeSelf still runs in the callback.
	/// </summary>
	private void showCollectMoneyEffect() {
		GameObject moneyFxPrefab = Resources.Load("Prefab/Component/MoneyFlyEffect") as GameObject;
		if (null == moneyFxPrefab) {
			return;
		}
		
		GameObject o = NGUITools.AddChild(UICamera.mainCamera.gameObject, moneyFxPrefab);
		o.transform.position = transform.position;
		MoneyFlyEffect fx = o.GetComponent<MoneyFlyEffect>();
		if (null != fx) {
			fx.emitterType = MoneyFlyEffect.kEmitterType.mailGold;
			fx.attractor.transform.position = MainSceneController.sharedController().moneyNode.coinIcon.transform.position;
		}
	}
	
	/// <summary>
	/// Unity's Destroy takes effect after the current frame, so the grid reference is still usable
	/// on the next line and the grid re-lays the remaining icons.
	/// </summary>
	public void removeSelf() {
		Destroy(gameObject);
		panel.container.repositionNow = true;
	}
	
	private void showGift() {
		MailDetail_Gift detail = CommonUI.createUI<MailDetail_Gift>();
		detail.mail = mail;
		detail.harvestItem = this;
	}
	
	private void showLocation() {
		MailDetail_Location detail = CommonUI.createUI<MailDetail_Location>();
		detail.mail = mail;
		detail.harvestItem = this;
	}
	
	private void showBossAward() {
		MailDetail_Boss detail = CommonUI.createUI<MailDetail_Boss>();
		detail.mail = mail;
		detail.harvestItem = this;
	}
	
	private void showChat() {
		MailDetail_Chat detail = CommonUI.createUI<MailDetail_Chat>();
		detail.mail = mail;
		detail.harvestItem = this;
	}
	
	private void showFriendResponse() {
		MailDetail_FriendResponse detail = CommonUI.createUI<MailDetail_FriendResponse>();
		detail.mail = mail;
		detail.harvestItem = this;
	}
	
	private void showFriendRequest() {
		MailDetail_FriendRequest detail = CommonUI.createUI<MailDetail_FriendRequest>();
		detail.mail = mail;
		detail.harvestItem = this;
	}
	
	/// <summary>
	/// The system and notify panels receive this item through a field named mailBubble instead of
	/// harvestItem.
	/// </summary>
	private void showSystemMessage() {
		MailDetail_System detail = CommonUI.createUI<MailDetail_System>();
		detail.mail = mail;
		detail.mailBubble = this;
	}
	
	private void showUnlockItem() {
		MailDetail_LevelUp detail = CommonUI.createUI<MailDetail_LevelUp>();
		detail.mail = mail;
		detail.harvestItem = this;
	}
	
	private void showNotify() {
		MailDetail_Notify detail = CommonUI.createUI<MailDetail_Notify>();
		detail.mail = mail;
		detail.mailBubble = this;
	}
}
