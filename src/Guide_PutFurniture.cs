/*
 * Walks the player through a put-furniture quest in seven steps, from the main scene's home button
 * through producing at the workbench to choosing the furniture in storage. checkTrigger gates each
 * step on guide flag 16 and on the player's quests. onTrigger then shows a dialog, an arrow or a
 * strong guide panel on the target in para. The flag is set only in the last step, and only once
 * the furniture's item is found, so until then any step can fire again.
 */
using System.Collections;
using UnityEngine;

public class Guide_PutFurniture : Guide
{
    public enum kStep
    {
        pressHomeBtn = 0,
        openProducePanel,
        startProduce,
        finishProduce,
        pressEditBtn,
        pressStorageBtn,
        selectFurniture
    }

    public kStep step;

    protected override bool checkTrigger(int step, object para)
    {
        if (GuideController.current.getGuideFlag(16L))
        {
            return false;
        }

        // Step 0 needs a putFurniture quest in para; steps 1 to 3 need any putFurniture quest in
        // UserData; steps 4 to 6 need a nonzero id from getFurnitureId.
        switch ((kStep)step)
        {
            case kStep.pressHomeBtn:
                {
                    if (para == null)
                    {
                        return false;
                    }

                    Quest quest = (Quest)para;
                    if (quest.type != Quest.kType.putFurniture)
                    {
                        return false;
                    }

                    return true;
                }

            case kStep.openProducePanel:
            case kStep.startProduce:
            case kStep.finishProduce:
                if (!hasPutQuest())
                {
                    return false;
                }
                return true;

            case kStep.pressEditBtn:
            case kStep.pressStorageBtn:
            case kStep.selectFurniture:
                if (getFurnitureId() > 0)
                {
                    return true;
                }
                else
                {
                    return false;
                }

            // Step values outside 0 to 6 never fire.
            default:
                {
                    return false;
                }
        }
    }

    protected override void onTrigger(int step, object para)
    {
        UIStrongGuidePanel guidePanel = null;

        switch ((kStep)step)
        {
            case kStep.pressHomeBtn:
                {
                    MainSceneController mainSceneCtrl = MainSceneController.sharedController();
                    guidePanel = CommonUI.createUI<UIStrongGuidePanel>(null, null);
                    guidePanel.target = mainSceneCtrl.homeBtn;
                }
                break;

            case kStep.openProducePanel:
                {
                    RoomSceneController roomCtrl = RoomSceneController.sharedController();
                    // If the workbench with id 9901001 or the GuideArrow prefab is missing, this
                    // step shows nothing.
                    FunctionalFurniture workbench = roomCtrl.findFunctionalFurniture(9901001);
                    if (null != workbench)
                    {
                        GameObject prefab;

                        prefab = CommonUI.loadPrefabFromAssetBundle("Effects", "GuideArrow");
                        if (null != prefab)
                        {
                            GameObject guideArrow = (GameObject)GameObject.Instantiate(prefab);
                            // The arrow is parented to the workbench and destroyed when the
                            // workbench is clicked.
                            CommonUI.addChild(workbench.gameObject, guideArrow);

                            UIEventListener.Get(workbench.gameObject).onClick += delegate(GameObject _) {
                                GameObject.Destroy(guideArrow);
                            };
                        }
                    }
                }
                break;

            case kStep.startProduce:
                {
                    guidePanel = CommonUI.createUI<UIStrongGuidePanel>(null, null);
                    guidePanel.target = (GameObject)para;
                }
                break;

            case kStep.finishProduce:
                {
                    NpcDialog dialog = CommonUI.createUI<NpcDialog>(null, null);
                    dialog.dialogFileName = "Guide/StartProduceDialog";

                    dialog.onExit = () => {
                        guidePanel = CommonUI.createUI<UIStrongGuidePanel>(null, null);
                        // Here para must be a WorkbenchBubble rather than a GameObject; the panel
                        // targets its bubble sprite once the dialog closes.
                        WorkbenchBubble bubble = (WorkbenchBubble)para;
                        guidePanel.target = bubble.bubbleSp.gameObject;
                    };

                }
                break;

            case kStep.pressEditBtn:
                {
                    NpcDialog dialog = CommonUI.createUI<NpcDialog>(null, null);
                    dialog.dialogFileName = "Guide/FinishProduceDialog";

                    dialog.onExit = () => {
                        guidePanel = CommonUI.createUI<UIStrongGuidePanel>(null, null);
                        guidePanel.target = (GameObject)para;
                    };

                }
                break;

            case kStep.pressStorageBtn:
                {
                    guidePanel = CommonUI.createUI<UIStrongGuidePanel>(null, null);
                    guidePanel.target = (GameObject)para;
                }
                break;

            case kStep.selectFurniture:
                {
                    // para must be a StoragePanel; a null one skips the step and leaves the flag
                    // unset.
                    StoragePanel storagePanel = (StoragePanel)para;
                    if (null != storagePanel)
                    {
                        // The id is computed again here; if no item for it is listed, no panel
                        // appears and the flag stays unset.
                        PropItem prop = storagePanel.revealer.findPropItem(getFurnitureId());
                        if (null != prop)
                        {
                            guidePanel = CommonUI.createUI<UIStrongGuidePanel>(null, null);
                            guidePanel.target = prop.gameObject;

                            GuideController.current.setGuideFlag(16L, true);
                        }
                    }
                }
                break;
        }
    }

    /// <summary>
    /// True when at least one putFurniture quest exists, whatever its status.
    /// </summary>
    bool hasPutQuest()
    {
        ArrayList list = UserData.sharedData().getQuests(Quest.kType.putFurniture);
        if (list.Count > 0)
        {
            return true;
        }
        else
        {
            return false;
        }
    }

    /// <summary>
    /// Returns the furniture id of the first accepted quest for which isPropNumEnough holds with
    /// targetCnt, or 0 if none does. For example, an unaccepted quest followed by an accepted one
    /// with enough items gives the second one's id.
    /// </summary>
    int getFurnitureId()
    {
        ArrayList list = UserData.sharedData().getQuests(Quest.kType.putFurniture);
        for (int i = 0; i < list.Count; i++)
        {
            Quest_PutFurniture quest = (Quest_PutFurniture)list[i];
            PropInfo info = new PropInfo(quest.targetFurnitureId, quest.targetCnt);
            if (quest.status == Quest.kStatus.accepted &&
                UserData.sharedData().isPropNumEnough(info))
            {
                return quest.targetFurnitureId;
            }
        }

        return 0;
    }
}
