/*
 * Builds the quest list for the player's own room. It waits until the room scene controller
 * reports initDone. Then, for put-furniture, produce and submit quests that are not yet
 * completable, it finds the workbench that produces the target prop and adds one RoomQuestItem per
 * quest. Quests whose workbench is not in the room get no row. questItemList keeps the created
 * rows so refreshQuestItems can reload them.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class RoomQuestNode : MonoBehaviour {
    public UIGrid container;
    public GameObject itemPrefab;

    public List<RoomQuestItem> questItemList = new List<RoomQuestItem>();

    // Use this for initialization
    void Start () {
        // Other players' rooms get no quest rows.
        if (RoomSceneController.sharedController().isMyRoom()) {
            StartCoroutine(initTask());
        }
    }

    // Update is called once per frame
    void Update () {
    }

    IEnumerator initTask()
    {
        RoomSceneController sceneController = RoomSceneController.sharedController();
        // wait for data init
        yield return new WaitUntil(() => {return sceneController.initDone;});

        // The template is active only while cloning, so the rows start active and the template
        // stays hidden.
        itemPrefab.SetActive(true);
        
        /* put furniture quests */
        ArrayList quests = UserData.sharedData().getQuests(Quest.kType.putFurniture);
        for (int i = 0; i < quests.Count; i++) {
            Quest_PutFurniture quest = (Quest_PutFurniture)quests[i];
            // Quests that are already completable get no row.
            if (Quest.kStatus.canComplete == quest.status) { // ignore
                continue;
            }
            // The target is the furniture id and count, for example 2 of furniture 1203.
            PropInfo demandProp = new PropInfo(quest.targetFurnitureId, quest.targetCnt);
            // workbench
            int workbenchClassify = PropManager.sharedManager().getProduceWorkbench(demandProp.propId);
            // The workbench type comes from the prop's producing classify, and only a piece of
            // that classify in this room is used.
            Workbench workbench = (Workbench)sceneController.findAnyFurniture(workbenchClassify);
            if (null == workbench) { // ignore
                continue;
            }

            GameObject obj = NGUITools.AddChild(container.gameObject, itemPrefab);
            RoomQuestItem questItem = obj.GetComponent<RoomQuestItem>();
            questItem.quest = quest;
            questItem.targetProp = demandProp;
            questItem.workbench = workbench;
            questItemList.Add(questItem);
        }

        /* produce quests */
        quests = UserData.sharedData().getQuests(Quest.kType.produce);
        for (int i = 0; i < quests.Count; i++) {
            Quest_Produce quest = (Quest_Produce)quests[i];
            if (Quest.kStatus.canComplete == quest.status) { // ignore
                continue;
            }
            // For produce quests, the target is the prop id and the count to produce.
            PropInfo demandProp = new PropInfo(quest.targetPropId, quest.targetCnt);
            // workbench
            int workbenchClassify = PropManager.sharedManager().getProduceWorkbench(demandProp.propId);
            Workbench workbench = (Workbench)sceneController.findAnyFurniture(workbenchClassify);
            if (null == workbench) {
                continue;
            }

            GameObject obj = NGUITools.AddChild(container.gameObject, itemPrefab);
            RoomQuestItem questItem = obj.GetComponent<RoomQuestItem>();
            questItem.quest = quest;
            questItem.targetProp = demandProp;
            questItem.workbench = workbench;
            questItemList.Add(questItem);
        }

        /* submit quests */
        quests = UserData.sharedData().getQuests(Quest.kType.submit);
        for (int i = 0; i < quests.Count; i++) {
            Quest_Submit quest = (Quest_Submit)quests[i];
            if (Quest.kStatus.canComplete == quest.status) { // ignore
                continue;
            }
            // Only the first goal of a submit quest is shown.
            PropInfo demandProp = quest.goals[0];
            // workbench
            int workbenchClassify = PropManager.sharedManager().getProduceWorkbench(demandProp.propId);
            Workbench workbench = (Workbench)sceneController.findAnyFurniture(workbenchClassify);
            if (null == workbench) {
                continue;
            }

            GameObject obj = NGUITools.AddChild(container.gameObject, itemPrefab);
            RoomQuestItem questItem = obj.GetComponent<RoomQuestItem>();
            questItem.quest = quest;
            questItem.targetProp = demandProp;
            questItem.workbench = workbench;
            questItemList.Add(questItem);
        }

        itemPrefab.SetActive(false);
        // Laid out once after all three loops have added their rows.
        container.Reposition();
    }

    public void refreshQuestItems()
    {
        foreach (RoomQuestItem item in questItemList) {
            // reload re-reads the quest and inventory, so the rows show current progress without
            // being rebuilt.
            item.reload();
        }
    }
}
