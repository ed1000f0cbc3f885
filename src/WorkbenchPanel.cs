/*
 * Lets the player pick a prop to produce on a Workbench, or start the workbench's upgrade. The
 * workbench field must be set before Start. Start builds one WorkbenchItem per produce list entry,
 * selects the first, and fills the upgrade section; Awake hides the background until then.
 * didSelectItem reads UIToggle.current, so it runs from an item toggle's change event. It shows
 * the prop's materials and sets canProduce from the unlock level and owned materials.
 * showUpgradeInfo sets canUpgrade from the max level, the room level and the cube price. Both
 * buttons act only when their flag is true, then hand off to the workbench.
 */
using UnityEngine;
using System.Collections.Generic;
using System;
using System.Linq;

public class WorkbenchPanel : MonoBehaviour
{
    public Workbench workbench;
    public GameObject bg;

    [Header ("ProduceList")]
    public GameObject listItemPrefab;

    public UIGrid container;

    [Header ("Detail")]
    public GameObject produceBtn;

    public PropItem detailItem;
    public GameObject produceHint;
    public UILabel produceHintLabel;
    public List<PropItem> materialItems;
    public List<PropInfo> consumeList;
    public bool canProduce;

    [Header ("Upgrade")]
    public GameObject upgradeNode;

    public GameObject upgradeHint;
    public GameObject upgradeBtn;
    public UILabel upgradePriceLabel;
    public UILabel upgradeTimeLabel;
    public UILabel upgradeHintLabel;
    public bool canUpgrade;

    protected void Awake ()
    {
        UIEventListener.Get (upgradeBtn).onClick = didPressUpgradeBtn;
        UIEventListener.Get (produceBtn).onClick = didPressProduceBtn;

        bg.SetActive (false);
    }

    private void Start ()
    {
        showProduceList ();
        showUpgradeInfo ();
        bg.SetActive (true);
    }

    // Update is called once per frame
    private void Update ()
    {

    }

    private void showProduceList ()
    {
        for (int i = 0; i < workbench.produceList.Count; i++)
        {
            PropInfo prop = workbench.produceList [i].prop;
            int unlockLevel = workbench.produceList [i].unlockLevel;
            GameObject go = NGUITools.AddChild (container.gameObject, listItemPrefab);
            go.SetActive (true);
            go.name = prop.propName;

            WorkbenchItem item = go.GetComponent<WorkbenchItem> ();
            if (item != null)
            {
                item.panel = this;
                item.prop = prop;
                item.refresh ();
                // Items at or above their unlock level have the LockedSp child hidden. Locked
                // items stay in the list and can still be selected.
                if (workbench.level >= unlockLevel)
                {
                    Transform lockSp = go.transform.Find ("QualitySp/LockedSp");
                    if (lockSp != null)
                    {
                        lockSp.gameObject.SetActive (false);
                    }
                }

                // The first entry is selected by default by setting its toggle.
                if (i == 0)
                {
                    selectItem (item);
                }
            }
        }
        // The template is hidden after cloning; each clone was activated explicitly above.
        listItemPrefab.SetActive (false);

        container.Reposition ();
    }

    public void selectItem (WorkbenchItem item)
    {
        UIToggle toggle = item.GetComponentInChildren<UIToggle> ();
        if (null == toggle)
        {
            return;
        }
        toggle.value = true;
    }

    public void didSelectItem (PropItem listItem)
    {
        // The toggle-off event is ignored, so only the newly selected item updates the detail
        // view.
        if (UIToggle.current.value)
        {
            showDetailInfo (listItem);
        }
    }

    private void showDetailInfo (PropItem listItem)
    {
        detailItem.prop = listItem.prop;
        detailItem.refresh ();

        consumeList = PropManager.sharedManager ().getProduceConsume (listItem.prop.propId);
        foreach (PropItem item in materialItems)
        {
            // Every material slot is cleared first, so slots beyond the new consume list show
            // nothing.
            item.reset ();
        }
        if (consumeList == null)
        {
            return;
        }
        // Only as many materials as there are slots are shown: 4 materials with 3 slots shows the
        // first 3. The enough-check below still covers all of them.
        int maxMaterialShowCnt = Mathf.Min (consumeList.Count, materialItems.Count); 
        for (int i = 0; i < maxMaterialShowCnt; i++)
        {
            PropItem item = materialItems [i];
            PropInfo prop = consumeList [i];

            // Each material count is scaled by the selected prop's number; for example, 2 wood per
            // unit with number 3 gives 6.
            prop.number *= listItem.prop.number;

            item.prop = prop;
            item.refresh ();
            item.checkPropNumEnough ();
        }

        canProduce = true;
        int unlockLevel = WorkbenchManager.sharedManager ().getPropUnlockLevel (workbench.classify, detailItem.prop.propId);
        // The level is checked before materials, so a locked prop shows the level hint even when
        // materials are also short.
        if (unlockLevel > workbench.level)
        {
            canProduce = false;
            produceHintLabel.text = string.Format (Localization.Get ("requireWorkbenchLevel"), unlockLevel);
        }
        else
        {
            for (int i = 0; i < consumeList.Count; i++)
            {
                if (!UserData.sharedData ().isPropNumEnough (consumeList [i]))
                {
                    canProduce = false;
                    produceHintLabel.text = Localization.Get ("notEnoughMaterial");
                    break;
                }
            }
        }

        // Exactly one of the hint and the produce button is visible.
        produceHint.SetActive (!canProduce);
        produceBtn.SetActive (canProduce);

        if (canProduce)
        {
            GuideController.current.triggerPutFurnitureGuide (Guide_PutFurniture.kStep.startProduce, produceBtn);
        }
    }

    private void showUpgradeInfo ()
    {
        int maxLevel = WorkbenchManager.sharedManager ().getMaxLevel (workbench.classify);
        // The room level required to unlock the next workbench level.
        int unlockRoomLevel = WorkbenchManager.sharedManager ().getUnlockBuildingLevel (workbench.classify, workbench.level + 1);

        if (workbench.level >= maxLevel)
        {
            //已达到最高等级
            upgradeHint.SetActive (true);
            upgradeNode.SetActive (false);
            upgradeHintLabel.text = Localization.Get ("reachMaxLevel");
            canUpgrade = false;
        }
        else if (workbench.sceneController.roomLevel < unlockRoomLevel)
        {
            //房间等级达不到要求
            upgradeHint.SetActive (true);
            upgradeNode.SetActive (false);
            upgradeHintLabel.text = string.Format (Localization.Get ("requireRoomLevel"), unlockRoomLevel);
            canUpgrade = false;

        }
        else
        {
            upgradeHint.SetActive (false);
            upgradeNode.SetActive (true);

            //显示升级时间
            TimeSpan timeSpan = new TimeSpan (0, 0, WorkbenchManager.sharedManager ().getUpgradeTime (workbench.classify, workbench.level + 1));
            // TotalHours keeps counting hours past a day; for example, 90000 seconds shows
            // 25:00:00.
            upgradeTimeLabel.text = string.Format ("{0:d2}:{1:d2}:{2:d2}", (int)timeSpan.TotalHours, timeSpan.Minutes, timeSpan.Seconds);

            //显示升级价格
            int price = WorkbenchManager.sharedManager ().getUpgradePrice (workbench.classify, workbench.level + 1);
            upgradePriceLabel.text = price.ToString ();
            // Upgrades cost cube currency. A price above the balance turns the price red, disables
            // the button and clears canUpgrade.
            if (price > UserData.sharedData ().basic.cube)
            {
                upgradePriceLabel.color = Color.red;
                CommonUI.enableButton (upgradeBtn, false);
                canUpgrade = false;
            }
            else
            {
                upgradePriceLabel.color = Color.white;
                CommonUI.enableButton (upgradeBtn, true);
                canUpgrade = true;
            }
        }
    }

    #region Interaction Event Response
    private void didPressUpgradeBtn (GameObject btn)
    {
        // Checks the flag that showUpgradeInfo computed when the panel started.
        if (!canUpgrade)
        {
            return;
        }
        workbench.startUpgrade ();
    }

    private void didPressProduceBtn (GameObject btn)
    {
        if (!canProduce)
        {
            return;
        }
        // Passes detailItem.prop, the prop last shown in the detail view.
        workbench.startProduce (detailItem.prop);
    }
    #endregion
}
