/*
 * Builds the row of mail icons. On Start it creates one HarvestItem for each mail already in
 * MailBox.current, then it listens for didRefreshMailBox. Each notification adds the new mails one
 * at a time, 0.2 seconds apart. createItem skips any mail whose mailId already has an icon, so the
 * same mail shows only once.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class HarvestNode : MonoBehaviour {
	public UIGrid container;
	public List<HarvestItem> mailItems = new List<HarvestItem>() ;

	// =========== MonoBehaviour =============
	void Start () {
		for (int i = 0; i < MailBox.current.mailList.Count; i++) {
			Mail mail = MailBox.current.mailList[i];
			createItem(mail);
		}
		// The observer is added after the first icons exist, and OnDestroy removes it so no
		// notification reaches a destroyed node.
		NotificationCenter.DefaultCenter().addObserver(this, "didRefreshMailBox", didRecvNotify_refreshMailBox);
	}
	
	void OnDestroy() {
		NotificationCenter.DefaultCenter().removeObserver(this);
	}
	
	void Update () {
		
	}
	
	public void createItem(Mail mail) {
		// avoid duplication
		if (mailItems.Exists((HarvestItem item) => {
			return (item.mail.mailId == mail.mailId);
		})) {
			return;
		}
		
		// Each new icon is placed as the first child and starts at local y -600; setting
		// repositionNow has the grid move it into its slot.
		HarvestItem item = CommonUI.createUI<HarvestItem>("HarvestItem", container.gameObject);
		item.transform.SetAsFirstSibling();
		item.panel = this;
		item.mail = mail;
		item.transform.localPosition = new Vector3(0, -600, 0);
		mailItems.Add(item);
		container.repositionNow = true;
	}

	// ===================== Notification Handler ===================
	private void didRecvNotify_refreshMailBox(Notification noti) {
		List<Mail> mails = noti.userInfo.valueForKey<List<Mail>> ("newMails");
		// The sound plays even when the mail list is null or every mail is a duplicate.
		CoroutineHelper.current.StartCoroutine(createItemTask(mails));
		AudioPlayer.current.playSound("newMail", 1f);
	}
	
	private IEnumerator createItemTask(List<Mail> mails) {
		if (null == mails) {
			yield break;
		}
		
		// For example, three new mails are added at 0, 0.2 and 0.4 seconds.
		for (int i = 0; i < mails.Count; i++) {
			createItem(mails[i]);
			yield return new WaitForSeconds(0.2f);
		}
	}
}
