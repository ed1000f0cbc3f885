/*
 * Shows the player's estate as a grid of building slots: one item per owned building, empty
 * placeholders up to the slot limit, and a trailing locked item that sells one more slot. Start
 * builds the grid and slides the board in, and pressing the bottom area slides it out and destroys
 * the panel. Unlocking a slot first checks reputation, then asks for diamond confirmation. On
 * server success it updates the shared estate data in place and inserts a new empty slot ahead of
 * the locked item.
 */
using UnityEngine;
using DG.Tweening;

public class EstatePanel : MonoBehaviour {
    public GameObject board;
    public UIGrid container;
    public GameObject bottom;
    public GameObject emptyItemPrefab;

    public GameObject lockedItem;
    public GameObject unlockBtn;
    public UILabel unlockPriceLabel;
    public UILabel unlockReputationLabel;

    public enum kDisplayMode:int {
        all = 0,
        size2x2,
        size3x3
    }
    public kDisplayMode displayMode = kDisplayMode.all;
    public int region = 0;

    protected void Awake()
    {
        UIEventListener.Get(bottom).onClick = didPressBottom;
        UIEventListener.Get(unlockBtn).onClick = didPressUnlockBtn;
    }

    void Start () {
        gameObject.name = "EstatePanel";
        refreshEstateCategory ();

        board.transform.DOLocalMoveY(-10.0f, 0.2f);
    }

    /// <summary>
    /// Paired with OnDisable so the shared menuNest counter is one higher while this panel is
    /// enabled and drops back when it is disabled or destroyed.
    /// </summary>
    protected void OnEnable()
    {
        VariableBridge.sharedBridge().menuNest++;
    }

    protected void OnDisable()
    {
        VariableBridge.sharedBridge().menuNest--;
    }

    void Update () {
    }

    private void showMyBuildings() {
        UserData.Estate estate = UserData.sharedData ().estate;
        foreach (BuildingInfo info in estate.buildingList) {
            BuildingPanelItem item = CommonUI.createUI<BuildingPanelItem>("BuildingPanelItem", container.gameObject);
            item.buildingInfo = info;
            item.name = info.name;
            item.panel = this;
        }
        // The placeholder count is the slot limit minus owned buildings, e.g. 6 slots with 4
        // buildings gives 2 empty items; zero or a negative result adds none.
        int emptyCnt = estate.buildingNumMax - estate.buildingList.Count;
        if(emptyCnt > 0) {
            for (int i = 0; i < emptyCnt; i++) {
                GameObject item = GameObject.Instantiate(emptyItemPrefab) as GameObject;
                item.SetActive(true);
                CommonUI.addChild(container.gameObject, item);
            }
        }

        //the 'lock' item
        lockedItem.SetActive(true);
        showUnlockInfo();
        // The locked item is added after all buildings and placeholders, so it is the grid's last
        // child; the unlock handler relies on that when it inserts a new slot.
        CommonUI.addChild(container.gameObject, lockedItem);
        container.Reposition ();
    }

    public void refreshEstateCategory() {
        Debug.Log("EstatePanel=> refresh estate category list");
        showMyBuildings ();
    }

    void didPressBottom(GameObject go) {
        board.transform.DOLocalMoveY(-600.0f, 0.2f);

        bottom.SetActive (false);
        // The 0.2 second delay matches the slide-out tween, so the board finishes moving before
        // the panel is destroyed.
        GameObject.Destroy (gameObject, 0.2f);
    }

    void didPressUnlockBtn(GameObject go) {
        UserData.Estate estate = UserData.sharedData().estate;
        // Reputation is checked before any dialog opens; diamonds are only checked after the
        // player confirms.
        if (estate.buildingNumUnlockReputation > UserData.sharedData().basic.reputation) {
            OSD.showWarningOsd(Localization.Get("pleaseIncreaseReputation"));
            return;
        }

        UseMoneyConfirm panel = CommonUI.createUI<UseMoneyConfirm>(null, null);
        panel.priceType = kMoneyType.diamond;
        panel.price = estate.buildingNumUnlockPrice;
        panel.content = Localization.Get("buyBuildingSlot");
        panel.confirmText = Localization.Get("buy");
        panel.confirmAction = delegate() {
            // panel.price holds the unlock price taken from the estate data when the dialog was
            // created.
            if(panel.price > UserData.sharedData().basic.diamond) {
                CommonUI.createUI<NotEnoughMoneyWarning>(null, null).moneyType = kMoneyType.diamond;
            } else {
                SocketManager.sharedManager().commitUnlockBuildingNum(successInfo => {
                                UserData.sharedData().updateMyInfo(successInfo, ulong.MaxValue);

                                AudioPlayer.current.playSound("unlockSlot");

                                // The new slot limit and the next unlock price and reputation come
                                // from the server response and overwrite the shared estate data.
                                estate.buildingNumMax = successInfo.valueForKey<int>("buildingNumMax");
                                estate.buildingNumUnlockPrice = successInfo.valueForKey<int>("buildingNumUnlockPrice");
                                estate.buildingNumUnlockReputation = successInfo.valueForKey<int>("buildingNumUnlockReputation");
                                GameObject item = GameObject.Instantiate(emptyItemPrefab) as GameObject;
                                item.SetActive(true);
                                CommonUI.addChild(container.gameObject, item);
                                // The new empty item was appended last, behind the locked item,
                                // and moving it to childCount - 2 puts it just before the locked
                                // item. With 8 children, the new item moves from index 7 to 6 and
                                // the locked item ends at 7.
                                if(container.transform.childCount >= 2) {
                                    item.transform.SetSiblingIndex(container.transform.childCount - 2);
                                }
                                container.Reposition();

                                showUnlockInfo();
                            }, null);
            }
        };
    }

    private void showUnlockInfo() { //just refresh unlock info
        UserData.Estate estate = UserData.sharedData().estate;

        unlockPriceLabel.text = estate.buildingNumUnlockPrice.ToString();

        string rColor = "ffffff";
        // The reputation figure is wrapped in an NGUI color tag, switching away from the white
        // default when the player's reputation is below the requirement.
        if(estate.buildingNumUnlockReputation > UserData.sharedData().basic.reputation) {
            rColor = "d63737";
        }
        unlockReputationLabel.text = string.Format("[{0}]{1}[-]", rColor, estate.buildingNumUnlockReputation);
    }
}
