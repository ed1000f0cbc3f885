/*
 * Quest_DoQuest completes after the player finishes a number of quests. The goal sets targetCnt,
 * and progress is the shared UserData.completedQuestCnt, which Quest.complete updates from each
 * server reply. There is no per-quest counter or progress JSON.
 */
using UnityEngine;
using LitJson;

[System.Serializable]
public class Quest_DoQuest : Quest 
{
    public int targetCnt = 0;

    protected override void configGoal()
    {
        if (Utils.isValidString(goalStr))
        {
            Goal goal = JsonMapper.ToObject<Goal>(goalStr);
            if (goal != null)
            {
                targetCnt = goal.questCnt;
            }
        }
    }
    
    public override void checkGoals()
    {
        if (status == kStatus.canAccept || status == kStatus.completed)
        {
            return;
        }
        status = kStatus.accepted;
        
        if (UserData.sharedData().completedQuestCnt >= targetCnt)
        {
            status = kStatus.canComplete;
        }
    }
    
    public override string getProgressText()
    {
        int curCnt = UserData.sharedData().completedQuestCnt;
        // The display is clamped but getProgress is not: with completedQuestCnt 12 and targetCnt
        // 10, the text shows 10/10 while getProgress returns 1.2.
        if (curCnt > targetCnt)
            curCnt = targetCnt;
        string color = (curCnt < targetCnt ? kProgressColorRed : kProgressColorGreen);
        string progressText = string.Format("[{0}][{1}/{2}][-]", color, curCnt, targetCnt);
        return progressText;
    }
    
    public override string getDailyProgressText()
    {
        int curCnt = UserData.sharedData().completedQuestCnt;
        if (curCnt > targetCnt)
            curCnt = targetCnt;
        string progressText = string.Format("{0}/{1}", curCnt, targetCnt);
        return progressText;
    }
    
    public override float getProgress()
    {
        return (float)UserData.sharedData().completedQuestCnt / (float)targetCnt;
    }

    [System.Serializable]
    class Goal
    {
        public int questCnt;
    }
}
