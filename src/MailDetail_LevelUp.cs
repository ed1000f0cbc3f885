/*
 * Announces an unlock carried in mail.content as "type,id", where type 1 is a cat and type 2 an
 * estate level. Awake hides both sprites, and only the sprite matching the type is shown. OK is
 * wired in Start after the content is shown, so it works even when the content is empty or
 * malformed; it receives the mail with true, then removes the panel and its icon.
 */
using UnityEngine;

public class MailDetail_LevelUp : MonoBehaviour {

	public UILabel titleLabel;
	public UILabel catNameLabel;
	public UILabel buildingNameLabel;
	public UILabel descriptionLabel;
	
	public UISprite catSp;
	public UISprite buildingSp;
	public GameObject okBtn;
	
	[Header ("Dynamic Load")]
	public Mail mail;
	public HarvestItem harvestItem;
	
	// ================ MonoBehaviours ==================
	protected void Awake() {
		catSp.gameObject.SetActive(false);
		buildingSp.gameObject.SetActive(false);
	}
	
	void Start () {
		showUnlockItem();
		
		UIEventListener.Get(okBtn).onClick = (GameObject btn) => {
			MailBox.current.recvMail(mail, true, () => {
				Destroy(gameObject);
				harvestItem.removeSelf();
			});
		};
	}
	
	void Update () {
	}
	
	// ===================== private methods ========================
	private void showUnlockItem() {
		
		if (string.IsNullOrEmpty(mail.content)) {
			return;
		}

		// Example: "1,7" shows cat 7 with sprite cat_ plus uniqueIdToClassify(7), and "2,3" shows
		// estate level 3 with sprite ui_estate_3. Any other piece count or type leaves the
		// prefab's labels unchanged. A non-numeric piece makes Convert.ToInt32 throw.
		string[] items = mail.content.Split(',');
		if (items.Length != 2) {
			return;
		}
		int unlockType = System.Convert.ToInt32(items[0]);
		int unlockId = System.Convert.ToInt32(items[1]);
		
		if (unlockType == 1) {	// cat
			int catId = unlockId;
			CatManager catMgr = CatManager.sharedManager();
			titleLabel.text = Localization.Get ("unlockCat");
			catNameLabel.text = catMgr.getName(catId);
			descriptionLabel.text = catMgr.getDescription(catId);
			catSp.spriteName = string.Format("cat_{0}", FunctionalFurniture.uniqueIdToClassify(catId));
			catSp.gameObject.SetActive(true);
		}
		else if (unlockType == 2) {	// estate
			int level = unlockId;
			EstateManager estateMgr = EstateManager.sharedManager();
			titleLabel.text = Localization.Get("unlockBuilding");
			buildingNameLabel.text = estateMgr.getCategoryName(level);
			descriptionLabel.text = estateMgr.getCategoryDescription(level);
			buildingSp.spriteName = string.Format("ui_estate_{0}", level);
			buildingSp.gameObject.SetActive(true);
		}
	}
}
