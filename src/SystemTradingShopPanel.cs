/*
 * Lets the player sell props from the backpack or the storage to the system. initItemList rebuilds
 * the grid from one of the two lists and selects its first entry through onClickItem, which resets
 * the amount and the detail labels. The add and reduce buttons step curCount once per press, and
 * again every 100 ms while held, through two timers. tradeProp sends curPropId and curCount to the
 * server and, on success, refreshes player data, the sold row's count and the selection. curCount
 * and curPropId are the state every handler shares.
 */
using System.Collections;
using System.Collections.Generic;
using System.Timers;
using UnityEngine;

public class SystemTradingShopPanel : MonoBehaviour
{
    public UISprite propIcon;
    public UILabel propPrice;
    public UILabel propCount;
    public UILabel propName;
    public UISprite qualitySp;
    public UILabel nullTips;
    public GameObject cloneItem;
    public UIGrid uiGrid;
    public GameObject btnSell;
    public GameObject btnInventory;
    public GameObject btnStorage;
    public GameObject btnAdd;
    public GameObject btnReduce;
    public BoxCollider colliderAdd;
    public BoxCollider colliderReduce;
    public BoxCollider colliderSell;
    public UISprite spBtnInventory;
    public UISprite spBtnStorage;

    /// <summary>
    /// Amount chosen for sale: reset to 0 whenever an item is selected, and kept by add and reduce
    /// between 0 and the number owned.
    /// </summary>
    public int curCount = 0;
    public int curPropId = 0; 
    /// <summary>
    /// Repeat timers, created once in Start. Their Elapsed handlers run off the main thread, so
    /// they only queue work.
    /// </summary>
    public System.Timers.Timer addTimer; 
    public System.Timers.Timer reduceTimer;

    private List<PropProduceItem> propItemList = new List<PropProduceItem> ();

    void Start ()
    {
        initItemList (false);

        UIEventListener.Get (btnSell).onClick = tradeProp;
        UIEventListener.Get (btnStorage).onClick = didBtnStorage;
        UIEventListener.Get (btnInventory).onClick = didBtnInventory;
        UIEventListener.Get (btnAdd).onPress = didPressBtnAdd;
        UIEventListener.Get (btnReduce).onPress = didPressBtnReduce;
        initAddTimer ();
        initReduceTimer ();
    }

    void Update ()
    {

    }

    /// <summary>
    /// Rebuilds the grid from storage when isstorage is true, otherwise from the backpack, and
    /// tints the active tab white and the other gray.
    /// </summary>
    void initItemList (bool isstorage)
    {
        List<PropInfo> lstPropInfo = new List<PropInfo> ();
        if (isstorage) {
            lstPropInfo = UserData.sharedData ().inventory.storage;
            spBtnStorage.color = Color.white;
            spBtnInventory.color = Color.gray;
        } else {
            lstPropInfo = UserData.sharedData ().inventory.backPack;
            spBtnStorage.color = Color.gray;
            spBtnInventory.color = Color.white ;
        }

        // Old rows and their list entries are removed first, so switching tabs never leaves rows
        // from the other list behind.
        NGUITools.DestroyChildren (uiGrid.transform);
        propItemList.Clear ();
        for (int i=0; i < lstPropInfo.Count; i++) {
            GameObject newItem = NGUITools.AddChild (uiGrid.gameObject, cloneItem);
            newItem.SetActive (true);
            newItem.name = lstPropInfo [i].propName;
            PropProduceItem systemTradeShopNode = newItem.GetComponent<PropProduceItem> ();
            if (systemTradeShopNode != null) {
                systemTradeShopNode.InitPropItem (lstPropInfo [i].propId, i, onClickItem);
            }

            // The first row becomes the selection, so after rebuilding a non-empty list the detail
            // area shows a real item.
            if (i == 0) {
                onClickItem (lstPropInfo [i].propId);
            }
            propItemList.Add (systemTradeShopNode);
        }

        // With nothing to show, the detail area is blanked and the sell and amount colliders are
        // disabled, so no trade can start with a stale curPropId.
        if (lstPropInfo.Count == 0) {
            nullTips.text = Localization.Get ("none");
            nullTips.gameObject.SetActive (true);
            propIcon.spriteName = "none";
            propName.text = string.Empty;
            qualitySp.spriteName = string.Empty;
            propPrice.text = 0.ToString ();
            propCount.text = 0.ToString ();
            colliderSell.enabled = false;
            colliderAdd.enabled = false;
            colliderReduce.enabled = false;
        } else {
            nullTips.gameObject.SetActive (false);
            colliderSell.enabled = true;
            colliderAdd.enabled = true;
            colliderReduce.enabled = true;
            uiGrid.Reposition ();
            // Scrolls the list back to its start once Reposition has laid out the new rows.
            uiGrid.transform.parent.GetComponent<UIScrollView> ().SetDragAmount (0, 0, false);
        }
    }

    /// <summary>
    /// Selecting an item discards any amount picked for the previous one, so price and count
    /// restart at 0.
    /// </summary>
    void onClickItem (int id)
    {
        curCount = 0;
        curPropId = id;
        propIcon.spriteName = PropManager.sharedManager ().getPropIconName (id);
        propName.text = PropManager.sharedManager ().getPropName (id);
        // A PropInfo with count 1 is built here only to read the name colour and the quality of
        // this id.
        PropInfo info = new PropInfo (id, 1);
        propName.color = info.getNameColor ();

        qualitySp.spriteName = string.Format ("PropQuality_{0}", info.quality.ToString ());
        propPrice.text = 0.ToString ();
        propCount.text = curCount.ToString ();
    }

    /// <summary>
    /// Raises curCount by one while it is below the owned number, and stops the repeat timer at
    /// that cap. If the prop is not in the inventory, nothing changes.
    /// </summary>
    void add ()
    {
        PropInfo checkProp = UserData.sharedData ().inventory.getPropInfo (curPropId);
        if (checkProp != null) {
            if (checkProp.number > curCount) {
                curCount++;
                // Sale price is half the unit price times the amount, rounded up. For example, 3
                // items at 5 each give 7.5, shown as 8.
                propPrice.text = Mathf.CeilToInt ((float)(curCount * PropManager.sharedManager ().getPropPrice (curPropId) * 0.5)).ToString ();
                propCount.text = curCount.ToString ();
            } else {
                addTimer.Stop ();
            }
        }
    }

    /// <summary>
    /// Lowers curCount by one, down to 0, and recomputes the price the same way. It stops the
    /// repeat timer once 0 is reached.
    /// </summary>
    void reduce ()
    {
        if (curCount > 0) {
            curCount--;
            propPrice.text = Mathf.CeilToInt ((float)(curCount * PropManager.sharedManager ().getPropPrice (curPropId) * 0.5)).ToString ();
            propCount.text = curCount.ToString ();
        } else {
            reduceTimer.Stop ();
        }
    }

    /// <summary>
    /// A press applies one step at once and starts repeating every 100 ms; releasing the button
    /// stops it.
    /// </summary>
    void didPressBtnAdd (GameObject obj, bool ispress)
    {
        if (ispress) {
            addTimer.Start ();
            add ();
        } else {
            addTimer.Stop ();
        }
    }

    void didPressBtnReduce (GameObject obj, bool ispress)
    {
        if (ispress) {
            reduceTimer.Start ();
            reduce ();
        } else {
            reduceTimer.Stop ();
        }
    }

    void initAddTimer ()
    {
        if (addTimer == null) {
            addTimer = new System.Timers.Timer (100);
            addTimer.AutoReset = true;
            // Elapsed runs on a thread-pool thread, so add is queued through
            // Loom.QueueOnMainThread instead of touching UI objects here.
            addTimer.Elapsed += delegate(object obj, ElapsedEventArgs e) {
                Loom.QueueOnMainThread (() => {
                    add ();
                });
            };
        }
    }

    void initReduceTimer ()
    {
        if (reduceTimer == null) {
            reduceTimer = new System.Timers.Timer (100);
            reduceTimer.AutoReset = true;
            reduceTimer.Elapsed += delegate(object obj, ElapsedEventArgs e) {
                Loom.QueueOnMainThread (() => {
                    reduce ();
                });
            };
        }
    }

    /// <summary>
    /// Ignores a sale of zero items. On a successful server reply it plays the coin effect and
    /// sound, applies the returned info to UserData, then refreshes the sold row.
    /// </summary>
    void tradeProp (GameObject obj)
    {
        if (curCount <= 0) {
            return;
        }

        SocketManager.sharedManager ().tradeItemToSystem (curPropId, curCount, (Hashtable info) => {
            showMoneyEffect ();
            AudioPlayer.current.playSound ("sellItem");

            // Player data is updated before didTradeProp, so the count it reads from the inventory
            // is the number after the sale.
            UserData.sharedData ().updateMyInfo (info);

            didTradeProp (curPropId);
        }, null);
    }

    /// <summary>
    /// Updates the count label of the first row holding tradePropID and reselects it, which also
    /// resets curCount to 0.
    /// </summary>
    void didTradeProp (int tradePropID)
    {
        foreach (PropProduceItem item in propItemList) {
            //出售的道具和原有的道具是同一种
            if (item.propID == tradePropID) {
                item.lb_count.text = UserData.sharedData ().inventory.getPropInfo (tradePropID).number.ToString ();
                onClickItem (tradePropID);
                break;
            }
        }
    }

    void didBtnInventory (GameObject obj)
    {
        initItemList (false);
    }

    void didBtnStorage (GameObject obj)
    {
        initItemList (true);
    }

    /// <summary>
    /// Spawns the coin effect under the UI camera at the sell button's position and removes it
    /// after 5 seconds.
    /// </summary>
    void showMoneyEffect ()
    {
        GameObject loadedAsset = CommonUI.loadPrefabFromAssetBundle ("Effects", "jinbi"); 
        GameObject obj = NGUITools.AddChild (UICamera.mainCamera.gameObject, loadedAsset);
        obj.transform.position = btnSell.transform.position;
        Destroy (obj, 5);
    }
}
