/*
 * Sets up the home room's UI when the scene starts. It takes the shared room scene controller,
 * shows the room title, and creates the home UI patch. It then wires the cat button and the
 * coin-rate node, and asks the server which furniture in this room is interactive. initUIPatch
 * must run before initCatBtn and initCoinRateLabel, because those two use the objects it copies
 * out of the patch. The cat button and coin-rate node are shown only in the player's own room. The
 * edit-mode handlers hide and restore the cat button, and onLuxuryChange re-reads the money cat's
 * rate.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class HomeController : MonoBehaviour
{
    public RoomSceneController sceneController;
    public MoneyCat moneyCat;
    public GameObject catBtn;
    public GameObject coinRateNode;
    public UILabel coinRateLabel;

    void Start()
    {
        // Always replaced with the shared controller here, so any value set in the inspector is
        // overwritten.
        sceneController = RoomSceneController.sharedController();

        initRoomName();
        // Fills catBtn, coinRateNode and coinRateLabel, which the next two calls dereference.
        initUIPatch();
        initCatBtn();
        initCoinRateLabel();

        fetchInteractiveFurniture();

        if (sceneController.isMyRoom()) {
            // The first-enter-home guide step is triggered only in the player's own room, and this
            // controller is passed along.
            GuideController.current.triggerFirstEnterHomeGuide(Guide_FirstEnterHome.kStep.enterHome, this);
        }
    }

    void Update()
    {
        
    }

    void initRoomName()
    {
        // The category name is looked up once and reused by both the own-room and the visitor
        // title formats.
        string estateTypeName = EstateManager.sharedManager().getCategoryName(sceneController.buildingInfo.estateType);
        if (sceneController.isMyRoom()) {
            // In the own room, the title is the estate type name behind a fixed possessive prefix,
            // and it is set at once.
            sceneController.ownerNameLabel.text = string.Format("我的{0}", estateTypeName);
        }
        else {
            // In another player's room, the title is written only when the owner's info arrives,
            // so the label keeps its old text until then.
            PlayerCache.sharedCache().fetchPlayerInfo(sceneController.buildingInfo.owner,
                (PlayerInfo successInfo) => {
                    string playerName = successInfo.nickName;
                    sceneController.ownerNameLabel.text = string.Format("{0}的{1}", playerName, estateTypeName);
                });
        }
    }
    
    void fetchInteractiveFurniture()
    {
        // The room is identified by estate type, owner and unique position together.
        SocketManager.sharedManager().fetchRoomInteractionList(sceneController.buildingInfo.estateType,
                                                   sceneController.buildingInfo.owner,
                                                   sceneController.buildingInfo.uniquePos,
            (Hashtable successInfo) => {
                List<Hashtable> interactionList = successInfo.valueForKey<List<Hashtable>>("interactionList");
                // If the reply has no interaction list, nothing is attached and no error is
                // raised.
                if (null == interactionList) {
                    return;
                }
                foreach (Hashtable interaction in interactionList) {
                    int classify = interaction.valueForKey<int>("classify");
                    // Entries whose classify matches no furniture in the scene are skipped.
                    Furniture furniture = sceneController.findAnyFurniture(classify);
                    if (null != furniture) {
                        // Each matching piece gets a new InteractiveFurniture component that
                        // carries the server's due time and occupier.
                        InteractiveFurniture interactiveFurniture = furniture.gameObject.AddComponent<InteractiveFurniture>();
                        interactiveFurniture.dueTime = interaction.valueForKey<long>("dueTime");
                        interactiveFurniture.occupier = interaction.valueForKey<string>("occupier");
                    }
                }
            });
    }

    void initUIPatch()
    {
        RoomSceneUIPatch_Home uiPatch = CommonUI.createUI<RoomSceneUIPatch_Home>();
        catBtn = uiPatch.catBtn;
        coinRateNode = uiPatch.coinRateNode;
        coinRateLabel = uiPatch.coinRateLabel;
    }

    public void initCatBtn()
    {
        // A value of 0 means no placeable cat was found. The loop keeps the first cat in manager
        // order whose unlock level the player has reached but which is not yet in the room. For
        // example, at level 5 with cats unlocking at 1, 3 and 8, if the level-1 cat is placed, the
        // level-3 cat is chosen and the level-8 one is never checked.
        int catUniqueId = 0;

        // 不是自己家隐藏bubble
        if (!sceneController.isMyRoom()) {
            catBtn.SetActive(false);
            return;
        } 
        else {
            catBtn.SetActive(true);
        }
        CatManager catManager = CatManager.sharedManager();
        for (int i = 0; i < catManager.getFurnitureNum(); i++) {
            int uniqueId = catManager.getUniqueId(i);
            int unlockLevel = catManager.getUnlockLevel(uniqueId);
            if (UserData.getLevel() >= unlockLevel) {
                FunctionalFurniture cat = sceneController.findFunctionalFurniture(uniqueId);
                if (null == cat) {
                    catUniqueId = uniqueId;
                    break;
                }
            }
        }

        // The button's first child is used as the quest flag marker.
        Transform questFlag = catBtn.transform.GetChild(0);

        if (catUniqueId > 0) {
            if (questFlag != null) {
                questFlag.gameObject.SetActive(true);
            }
            // Assigning onClick replaces any earlier handler, so calling this public method again
            // rewires the button. The lambda captures the cat id chosen on this call.
            UIEventListener.Get(catBtn).onClick = (GameObject go) => {
                CatUnlockPanel catPanel = CommonUI.createUI<CatUnlockPanel>();
                catPanel.uniqueId = catUniqueId;
                catPanel.home = this;
            };
        }    
        else {
            if (questFlag != null) {
                questFlag.gameObject.SetActive(false);
            }
            // When no cat is waiting to be placed, the button opens the cat illustration panel
            // instead.
            UIEventListener.Get(catBtn).onClick = (GameObject go) => {
                // cat all unlock 
                CatIllustration illuPanel = CommonUI.createUI<CatIllustration>();
            
            };
        }
        
    }

    void initCoinRateLabel()
    {
        if (!sceneController.isMyRoom()) {
            coinRateNode.SetActive(false);
            return;
        } 
        else {
            coinRateNode.SetActive(true);
        }

        // The money cat is looked up among the furniture node's children. If there is none, the
        // label keeps its old text, but the click handler is still wired.
        moneyCat = sceneController.furnitureNode.GetComponentInChildren<MoneyCat>();
        if (null != moneyCat) {
            int rate = MoneyCatManager.sharedManager().getRate(moneyCat.level);
            coinRateLabel.text = string.Format("{0}", rate);
        }

        // The handler reads this.moneyCat at click time, so it uses the field as it stands when
        // pressed.
        UIEventListener.Get(coinRateNode).onClick = (GameObject go) => {
            MoneyCatPanel panel = CommonUI.createUI<MoneyCatPanel>();
            panel.cat = this.moneyCat;
        };
    }

    void onFurnitureEnterEditMode()
    {

    }

    void onFurnitureExitEditMode()
    {

    }

    void onRoomEnterEditMode()
    {
        // The cat button is hidden for the whole of room edit mode.
        catBtn.SetActive(false);
    }

    void onRoomExitEditMode()
    {
        // The button comes back only in the own room, the same rule initCatBtn uses.
        if (sceneController.isMyRoom()) {
            catBtn.SetActive(true);
        }
    }

    void onLuxuryChange()
    {
        // The rate label animates to the new value only when a money cat was found. The guide
        // trigger below runs either way.
        if (null != moneyCat) {
            int rate = MoneyCatManager.sharedManager().getRate(moneyCat.level);
            CommonUI.changeNumberTo(coinRateLabel, rate);
        }
        GuideController.current.triggerLuxuryChangeGuide(Guide_LuxuryChange.kStep.pressCoinRateBar, coinRateNode);
    }
    
}
