/*
 * Fills the boss-award panel with my rank, the attached props and the rank list, then wires the
 * receive button. Only after recvMail calls back does it update every killBoss quest with
 * mail.bossRank and remove the panel and its mail icon.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class MailDetail_Boss : MonoBehaviour {
	
	public UIGrid awardContainer;
	public UIGrid rankContainer;
	public GameObject awardItemPrefab;
	public GameObject rankItemPrefab;
	public UILabel myRankLabel;
	public GameObject recvAwardBtn;

	[Header ("Dynamic Load")]
	public Mail mail;
	public HarvestItem harvestItem;
	
	// ============== MonoBehaviour =================
	void Start () {
		showBossAward();
	}
	
	void Update () {
	}
	
	// =============== private methods ================
	private void showBossAward() {
		// The localized dpsRank format takes mail.myRank as its first argument.
		myRankLabel.text = string.Format(Localization.Get("dpsRank"), mail.myRank);
		
		// attachments
		{
			List<PropInfo> attachments = mail.attachments;
			for (int i = 0; i < attachments.Count; i ++) {
				// Every entry gets its own clone of the template, and the template is hidden
				// afterwards so it does not show in the grid.
				GameObject obj = (GameObject)Instantiate(awardItemPrefab);
				CommonUI.addChild(awardContainer.gameObject, obj);
				PropItem item = obj.GetComponent<PropItem>();
				if (null != item) {
					item.prop = attachments[i];
					item.refresh();
				}
			}
			awardContainer.Reposition();
			awardItemPrefab.SetActive(false);
		}
		
		// rank
		{
			List<string> rankList = mail.bossRankList;
			for (int i = 0; i < rankList.Count; i ++) {
				GameObject obj = (GameObject)Instantiate(rankItemPrefab);
				CommonUI.addChild(rankContainer.gameObject, obj);
				RankItem item = obj.GetComponent<RankItem>();
				if (null != item) {
					// Ranks are 1-based: the first player id in bossRankList gets rank 1.
					item.rank = i+1;
					item.playerId = rankList[i];
					item.refresh();
				}
			}
			rankContainer.Reposition();
			rankItemPrefab.SetActive(false);
		}
		
		// event
		{
			// The quest update and removal run only inside the recvMail callback, so they wait
			// until recvMail invokes it.
			UIEventListener.Get(recvAwardBtn).onClick = (GameObject btn) => {
				MailBox.current.recvMail(mail, true, () => {
					// update quset
					ArrayList killBossQuests = UserData.sharedData().getQuests(Quest.kType.killBoss);
					for (int i = 0; i < killBossQuests.Count; i ++) {
						Quest_KillBoss aQuest = (Quest_KillBoss)killBossQuests[i];
						aQuest.updateKillBossInfo(mail.bossRank);
					}
					
					Destroy(this.gameObject);
					harvestItem.removeSelf();
				});
			};
		}
	}
}
