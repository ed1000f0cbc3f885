/*
 * Shows one room quest row. reload draws the NPC avatar, the quest-type icon, the target prop icon
 * and a progress count. Clicking an accepted quest opens the workbench's produce panel, or for
 * placement quests with enough props, turns on edit mode and opens storage. quest, targetProp and
 * workbench must be set before Start, and reload can be called again to refresh.
 */
using UnityEngine;

public class RoomQuestItem : MonoBehaviour {

    public UISprite npcAvatar;
    public UISprite questTypeIcon;
    public UISprite propSp;
    public UILabel progressLabel;

    // data
    public Quest quest;
    public PropInfo targetProp;
    public Workbench workbench;

    // Use this for initialization
    void Start () {
        reload();
    }

    // Update is called once per frame
    void Update () {
    }

    public void reload()
    {
        if (null == quest) {
            return;
        }

        // npc avatar 
        int modelID = NpcManager.sharedManager().getModelId(quest.npcId);
        int modelColor = NpcManager.sharedManager().getModelColor(quest.npcId);
        // Example: model 3 with color 2 gives "ModelAvatar_3_Color_2".
        npcAvatar.spriteName = string.Format("ModelAvatar_{0}_Color_{1}",
                                             modelID,
                                             modelColor);
        // quest type icon
        questTypeIcon.spriteName = string.Format("questType_{0}", (int)quest.type);

        // target prop
        propSp.spriteName = targetProp.iconName;

        // progress
        switch (quest.type) {
            // Example: 2 of 5 placed shows "2/5".
            case Quest.kType.putFurniture:
                Quest_PutFurniture d_quest = (Quest_PutFurniture)quest;
                progressLabel.text = string.Format("{0}/{1}", d_quest.putCnt, d_quest.targetCnt);
                break;

            case Quest.kType.putCat:
                // putCat quests do not update the progress label.
                break;
                    
            case Quest.kType.produce:
                Quest_Produce p_quest = (Quest_Produce)quest;
                progressLabel.text = string.Format("{0}/{1}", p_quest.producedCnt, p_quest.targetCnt);
                break;

            case Quest.kType.submit:
                Quest_Submit s_quest = (Quest_Submit)quest;
                // Progress is the inventory count of the target prop against the required number,
                // and a prop missing from the inventory counts as 0, for example "0/3".
                PropInfo propInfo = UserData.sharedData().inventory.getPropInfo(targetProp.propId);
                int number = (null == propInfo) ? 0 : propInfo.number;
                progressLabel.text = string.Format("{0}/{1}", number, targetProp.number);
                break;

            default:
                break;
        }

    }

    void OnClick()
    {
        // Clicks do nothing unless the quest is accepted.
        if (quest.status != Quest.kStatus.accepted) {
            return;
        }

        RoomSceneController sceneController = RoomSceneController.sharedController();
        switch (quest.type) {
            case Quest.kType.putFurniture:
                Quest_PutFurniture d_quest = (Quest_PutFurniture)quest;
                // If the player lacks the props, the click goes to production. Otherwise it
                // switches the room to edit mode and then opens storage, in that order.
                if (!UserData.sharedData().isPropNumEnough(targetProp)) {
                    showProducePanel();
                    break;
                }
                sceneController.editBtn.GetComponent<UIToggle>().value = true;
                sceneController.didPressStorageBtn();
                break;

            case Quest.kType.putCat:
                break;

            case Quest.kType.produce:
                showProducePanel();
                break;

            case Quest.kType.submit:
                showProducePanel();
                
                break;
                        
            default:
                break;
        }
    }

    void showProducePanel()
    {
        if (null == workbench) {
            return;
        }

        // A workbench that is producing or upgrading shows a busy hint instead of the panel.
        if (workbench.isProducing() || workbench.upgrading) {
            OSD.showHintOsd(Localization.Get("workbenchIsBusy"));
            return;
        }

        workbench.showPropProducePanel();
    }
}
