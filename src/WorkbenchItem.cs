/*
 * A list entry in WorkbenchPanel that flags props needed by active quests. On Start it shows the
 * quest icon when isPropQuestDemand finds a match, and asks the panel to select the entry through
 * Loom.QueueOnMainThread, so the selection is queued instead of made inside Start. Otherwise the
 * icon is hidden. Matching checks accepted put-furniture, produce and submit quests in that order
 * and returns on the first hit.
 */
using UnityEngine;
using System.Collections;

public class WorkbenchItem : PropItem
{
    [Header ("WorkbenchItem")]
    public UISprite questIcon;

    public WorkbenchPanel panel;

    protected override void Start ()
    {
        base.Start ();

        if (isPropQuestDemand ())
        {
            questIcon.enabled = true;

            // Runs when Loom processes its queue, after the panel's first-item selection made in
            // showProduceList.
            Loom.QueueOnMainThread (() =>
            {
                panel.selectItem (this);
            });
        }
        else
        {
            questIcon.enabled = false;
        }
    }

    /// <summary>
    /// 是否是任务要求的道具.
    /// </summary>
    /// <returns><c>true</c>, if prop quest demand was ised, <c>false</c> otherwise.</returns>
    private bool isPropQuestDemand ()
    {
        //放置家具任务
        ArrayList questList = UserData.sharedData ().getQuests (Quest.kType.putFurniture);
        for (int i = 0; i < questList.Count; i++)
        {
            Quest_PutFurniture q = (Quest_PutFurniture)questList [i];
            // The goal pairs the target furniture id with the required count. For example, a
            // target of 3 with 1 owned is not enough, so the matching item is flagged.
            PropInfo goal = new PropInfo (q.targetFurnitureId, q.targetCnt);
            if (q.status == Quest.kStatus.accepted
                && !UserData.sharedData ().isPropNumEnough (goal))
            {
                if (prop.propId == q.targetFurnitureId)
                {
                    return true;
                }
            }
        }

        //生产道具任务
        questList = UserData.sharedData ().getQuests (Quest.kType.produce);
        for (int i = 0; i < questList.Count; i++)
        {
            Quest_Produce q = (Quest_Produce)questList [i];
            // Produce quests flag their target prop without checking how many are owned.
            if (q.status == Quest.kStatus.accepted)
            {
                if (prop.propId == q.targetPropId)
                {
                    return true;
                }
            }
        }

        //提交道具任务
        questList = UserData.sharedData ().getQuests (Quest.kType.submit);
        for (int i = 0; i < questList.Count; i++)
        {
            Quest_Submit q = (Quest_Submit)questList [i];
            if (q.status == Quest.kStatus.accepted)
            {
                foreach (PropInfo goal in q.goals)
                {
                    // A submit quest flags the item only through a goal prop whose owned count
                    // still falls short.
                    if (prop.propId == goal.propId && !UserData.sharedData ().isPropNumEnough (goal))
                    {
                        return true;
                    }
                }
            }
        }

        return false;
    }
}
