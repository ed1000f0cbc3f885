/*
 * Builds a browsable list of cats from CatManager, shows the details of the selected one, and lets
 * the player show or hide cat names in the room. Start fills the grid once and selects the first
 * entry, and each CatIllustrationItem calls selectItem when clicked. The name toggle writes the
 * setting and relabels every cat worker and the money cat under the room's furniture node.
 */
using UnityEngine;

public class CatIllustration : MonoBehaviour {
    [Header("List")]
    public UIGrid container;
    public GameObject itemPrefab;
    [Header("Detail")]
    public UISprite catSp;
    public UILabel nameLabel;
    public UILabel descriptionLabel;
    public UILabel unlockLvLabel;
    public UIToggle showNameToggle;

    protected void Awake() {
    }

	// Use this for initialization
	void Start () {
        showItems();
        // The toggle shows the inverse of the hide setting: checked means names are visible.
        showNameToggle.value = !Setting.current.hideCatWorkerName;
	}
	
	// Update is called once per frame
	void Update () {
	
	}

    void showItems() {
        CatManager manager = CatManager.sharedManager();
        for (int i = 0; i < manager.getFurnitureNum(); i ++) {
            GameObject item = NGUITools.AddChild(container.gameObject, itemPrefab);
            CatIllustrationItem itemScript = item.GetComponent<CatIllustrationItem>();
            itemScript.uniqueId = manager.getUniqueId(i);
            itemScript.unlockLevel = manager.getUnlockLevel(itemScript.uniqueId);
            item.name = manager.getName(itemScript.uniqueId);
        }
        // The template is destroyed after all copies are made, so showItems can only run once per
        // panel.
        DestroyImmediate(itemPrefab);
        container.Reposition();

        // The first cat in manager order starts selected, so the detail area has content right
        // away.
        selectItem(manager.getUniqueId(0));
    }

    public void selectItem(int uniqueId) {
        CatIllustrationItem[] items = container.GetComponentsInChildren<CatIllustrationItem>();
        foreach (CatIllustrationItem item in items) {
            if (item.uniqueId == uniqueId) {
                item.highlightSp.SetActive(true);
            } else {
                item.highlightSp.SetActive(false);
            }
        }
        
        CatManager manager = CatManager.sharedManager();
        nameLabel.text = manager.getName(uniqueId);
        descriptionLabel.text = manager.getDescription(uniqueId);
        unlockLvLabel.text = manager.getUnlockLevel(uniqueId).ToString();
        // The picture uses the classify part of the id, e.g. uniqueId 305 gives classify 3 and
        // sprite cat_3.
        catSp.spriteName = string.Format("cat_{0}", FunctionalFurniture.uniqueIdToClassify(uniqueId));
    }

    public void onShowNameToggleChange() {
        CatWorker[] catList = RoomSceneController.sharedController().furnitureNode.GetComponentsInChildren<CatWorker>();
        MoneyCat moneyCat = RoomSceneController.sharedController().furnitureNode.GetComponentInChildren<MoneyCat>();

        // UIToggle.current is the toggle whose change fired this handler, so its new value decides
        // which branch runs; an empty name clears the label.
        if (UIToggle.current.value) {
            Setting.current.hideCatWorkerName = false;
            if (catList != null) {
                foreach (CatWorker catWorker in catList) {
                    catWorker.showName(CatManager.sharedManager().getName(catWorker.uniqueId), 1f);
                }
            }

            if (null != moneyCat) {
                moneyCat.showName(CatManager.sharedManager().getName(moneyCat.uniqueId), 1f);
            }
        } else {
            Setting.current.hideCatWorkerName = true;
            if (catList != null) {
                foreach (CatWorker catWorker in catList) {
                    catWorker.showName(string.Empty, 1f);
                }
            }

            if (null != moneyCat) {
                moneyCat.showName(string.Empty, 1f);
            }
        }
    }
}
