/*
 * Shows a sponsor mail. When the sender info arrives, the panel shows their nickname, puts the raw
 * content in the money label and wires OK. OK closes the panel and icon, receives the mail with
 * true and no callback, then plays a coin-fly effect.
 */
using UnityEngine;

public class MailDetail_SponsorResponse : MonoBehaviour {
	
	public UILabel name;
	public UILabel money;
	public GameObject btnOK;
	
	[Header ("Dynamic Load")]
	public Mail mail;
	public HarvestItem harvestItem;
	
	// ==========  MonoBehaviour ============
	void Start () {
		showResponse();
	}
	
	private void showResponse() {
		// A null mail or null sender info ends setup early, so OK gets no handler from this code.
		if (null == mail) {
			return;
		}
		
		// 发信人
		PlayerCache.sharedCache().fetchPlayerInfo(mail.from, (PlayerInfo infos) => {
			if (null == infos) {
				return;
			}
			
			name.text = infos.nickName;
			money.text = mail.content;
			UIEventListener.Get(btnOK).onClick = (GameObject obj) => {
				Destroy(gameObject);
				harvestItem.removeSelf();
				
				// 删除邮件
				MailBox.current.recvMail(mail, true, null);
				
				// 金币增加的动画
				showCollectMoneyEffect();
			};
		});
	}
	
	void Update () {
	}
	
	// ================= private method ================
	private void showCollectMoneyEffect() {
		// This mirrors HarvestItem's effect but starts at the OK button and uses the sponsorGold
		// emitter. It is parented to the UI camera, so it outlives this panel; if the prefab fails
		// to load, no animation plays.
		GameObject moneyFxPrefab = Resources.Load("Prefab/Component/MoneyFlyEffect") as GameObject;
		if (null == moneyFxPrefab) {
			return;
		}
		
		GameObject o = NGUITools.AddChild(UICamera.mainCamera.gameObject, moneyFxPrefab);
		o.transform.position = btnOK.transform.position;
		MoneyFlyEffect fx = o.GetComponent<MoneyFlyEffect>();
		if (null != fx) {
			fx.emitterType = MoneyFlyEffect.kEmitterType.sponsorGold;
			fx.attractor.transform.position = MainSceneController.sharedController().moneyNode.coinIcon.transform.position;
		}
	}
}
