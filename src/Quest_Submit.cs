/*
 * Quest that is completable when the inventory holds at least the required number of every listed
 * prop. configGoal rebuilds the goal list from a JSON array in goalStr, and checkGoals and
 * getProgressText compare that list against the current inventory each time they run.
 */
using System;
using System.Collections.Generic;
using LitJson;

[Serializable]
public class Quest_Submit : Quest
{
    public List<PropInfo> goals = new List<PropInfo>();

    public Quest_Submit()
    {
    }

    protected override void configGoal()
    {
        // Cleared first so reconfiguring never keeps stale goals; a string rejected by
        // Utils.isValidString or a null parse result leaves the list empty.
        goals.Clear();
        if (Utils.isValidString(goalStr))
        {
            List<Goal> list = JsonMapper.ToObject<List<Goal>>(goalStr);
            if (list != null)
            {
                for (int i = 0; i < list.Count; i ++)
                {
                    PropInfo propInfo = new PropInfo(list[i].propId, list[i].propNum);
                    goals.Add(propInfo);
                }
            }
        }
    }

    public override void checkGoals()
    {
        if (status == kStatus.noAccepted || status == kStatus.completed)
        {
            return;
        }
        if (goals == null)
        {
            return;
        }
        bool readyForSubmit = true;
        for (int i = 0; i < goals.Count; i ++)
        {
            PropInfo propInfo = goals[i];
            PropInfo userPropInfo = UserData.sharedData().inventory.getPropInfo(propInfo.propId);
            // A prop the user lacks counts as zero, so any shortfall blocks submission; an empty
            // goal list is immediately completable.
            if (userPropInfo == null || userPropInfo.number < propInfo.number)
            {
                readyForSubmit = false;
            }
        }

        if (readyForSubmit)
        {
            status = Quest.kStatus.canComplete;
        }
        else
        {
            status = Quest.kStatus.accepted;
        }
    }

    [Serializable]
    private class Goal
    {
        public int propId;
        public int propNum;
    }

    public override string getProgressText()
    {
        string progressStr = string.Empty;
        for (int i = 0; i < goals.Count; i ++)
        {
            PropInfo goal = goals[i];
            PropInfo userPropInfo = UserData.sharedData().inventory.getPropInfo(goal.propId);
            int userPropNum = (userPropInfo != null) ? userPropInfo.number : 0;
            string color = (userPropNum < goal.number) ? Quest.kProgressColorRed : Quest.kProgressColorGreen;
            // Each prop adds its name and a colored have/need pair, e.g. 2 held of 5 shows red
            // 2/5, followed by two spaces.
            string propProgressStr = string.Format("{0} [{1}][{2}/{3}][-]", goal.propName, color, userPropNum, goal.number);
            progressStr += propProgressStr;
        progressStr += "  ";
        }
        return progressStr;
    }
}
