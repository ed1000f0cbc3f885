/*
 * Fills a building's detail panel from the MapBuilding assigned to `building`. Start sets the
 * category sprite, the level star sprite and the name label, then checkEnterStatus decides whether
 * the enter button gets a click handler. Each subclass overrides Start, calls base.Start first,
 * then loads its own data. Pressing enter destroys the panel and walks the player's character to
 * the building, entering the room only when the building has an owner.
 */
using System.Collections;
using UnityEngine;
using LitJson;

public class BuildingDetail : MonoBehaviour {
	[Header("Dynamic")]
	public MapBuilding building;

	[Header("Basic")]
	public GameObject enterBtn;
	public UILabel nameLabel;
	public UILabel hintLabel;
	public UISprite buildingSp;
	public UISprite levelSp;
	public GameObject hintBg;
	
	protected virtual void Awake() {

	}

	// Use this for initialization
	protected virtual void Start () {
		BuildingInfo info = building.buildingInfo;
		string ownerUid = info.owner;
		string categoryName = EstateManager.sharedManager().getCategoryName(info.estateType);
		if (buildingSp != null) {
			buildingSp.spriteName = string.Format("ui_estate_{0}", info.estateType);
		}
		if (levelSp != null) {
			// The d2 format pads the level to two digits, so level 3 selects "ui_estate_star03".
			levelSp.spriteName = string.Format("ui_estate_star{0:d2}", info.level);
			levelSp.MakePixelPerfect();
		}
		if (nameLabel != null) {
			// With no custom name, the label is only set once a callback runs. It shows the
			// owner's nickname joined to the category name, or the category name alone if the
			// player lookup fails.
			if (string.IsNullOrEmpty(info.name)) {
				PlayerCache.sharedCache().fetchPlayerInfo(ownerUid, (PlayerInfo playerInfo) => {
					string ownerName = playerInfo.nickName;
					nameLabel.text = string.Format("{0}的{1}", ownerName, categoryName);
				}, (Hashtable failureInfo) => {
					nameLabel.text = categoryName;
				}, false);
			} else {
				nameLabel.text = info.name;
			}
		}
		checkEnterStatus();
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	/**
	 * 检查该建筑可进入状态
	 */
	protected virtual void checkEnterStatus() {
		// Level 0 hides the enter button and shows the "notBuilt" hint. At any other level only
		// the click handler is attached, and the button and hint keep the visibility they already
		// had.
		if (building.buildingInfo.level == 0) {
			if (enterBtn != null) {
				enterBtn.SetActive(false);
			}
			if (hintBg != null) {
				hintBg.SetActive(true);
			}
			if (hintLabel != null) {
				hintLabel.text = Localization.Get("notBuilt");
			}
		} else {
			if (enterBtn != null) {
				UIEventListener.Get(enterBtn).onClick = didPressEnterBtn;
			}
		}
	}

	public void didPressEnterBtn(GameObject btn) {
		// The panel is destroyed before the walk starts. The move callback reads only `building`
		// and the scene controller, never this panel's widgets.
		Destroy(gameObject);

		MyCharacter mc = MainSceneController.sharedController().myCharacter;
		mc.moveToPos(building.transform.position, delegate() {
			// The character walks to the building even without a valid owner, but the room is
			// entered only when the owner string passes Utils.isValidString.
			if (Utils.isValidString (building.buildingInfo.owner)) {
				MainSceneController.sharedController().goIntoRoom(building.buildingInfo);
			}
		}, true);
	}
}
