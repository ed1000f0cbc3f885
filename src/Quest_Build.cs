/*
 * Quest_Build counts estates of a given type built at or above a given level. Target values come
 * from the goal JSON in configGoal, and the built count comes from the server's progress JSON in
 * configQueryExtra. updateBuildCnt raises the count as builds happen, and checkGoals maps the
 * count to a status.
 */
using UnityEngine;
using LitJson;

[System.Serializable]
public class Quest_Build : Quest 
{
    public int targetType = 0;// 0表示所有的类型
    public int targetCnt = 0;    // 目标数量
    public int targetLevel = 0;
    public int buildCnt = 0; // 当前建造成功的数量

    protected override void configGoal()
    {
        if (Utils.isValidString(goalStr))
        {
            Goal goal = JsonMapper.ToObject<Goal>(goalStr);
            if (goal != null)
            {
                targetType = goal.targetType;
                targetCnt = goal.targetCnt;
                targetLevel = goal.targetLevel;
            }
        }
    }
    
    protected override void configQueryExtra()
    {
        if (Utils.isValidString(queryExtraStr))
        {
            QueryExtra queryExtra = JsonMapper.ToObject<QueryExtra>(queryExtraStr);
            if (queryExtra != null)
            {
                buildCnt = queryExtra.buildCnt;
            }
        }
    }
    
    public override void checkGoals()
    {
        if (status == kStatus.canAccept || status == kStatus.completed)
        {
            return;
        }
        // Status is reset before the comparison so it tracks the current count in either
        // direction.
        status = kStatus.accepted;

        if (buildCnt >= targetCnt)
        {
            status = kStatus.canComplete;
        }
    }

    public void updateBuildCnt(int estateType, int level)
    {
        // Example: with targetType 2, targetLevel 3, targetCnt 4 and buildCnt 1, building type 2
        // at level 3 makes buildCnt 2. Building type 5, or type 2 at level 2, leaves it unchanged.
        // Counting stops at targetCnt.
        if (estateType == targetType || targetType == 0)
        {
            if (level >= targetLevel && buildCnt < targetCnt)
            {
                buildCnt += 1;
                string hint = string.Format("{0} {1}/{2}", goalText, buildCnt, targetCnt);
                // The hint text is formatted now but shown one second later through
                // Utils.runAfterDelay.
                Utils.runAfterDelay(()=>{
                    ScreenHud.show(hint, 3f);
                },1f);
            }
        }
    }

    public override string getProgressText()
    {
        string color = (buildCnt < targetCnt ? kProgressColorRed : kProgressColorGreen);
        string progressText = string.Format("[{0}][{1}/{2}][-]", color, buildCnt, targetCnt);
        return progressText;
    }

    public override string getDailyProgressText()
    {
        string progressText = string.Format("{0}/{1}", buildCnt, targetCnt);
        return progressText;
    }

    public override float getProgress()
    {
        // As in the other kinds, a targetCnt of 0 makes this float division return NaN or
        // infinity.
        return (float)buildCnt / (float)targetCnt;
    }

    [System.Serializable]
    class Goal
    {
        public int targetType;
        public int targetCnt;
        public int targetLevel;
    }

    [System.Serializable]
    class QueryExtra
    {
        public int buildCnt;
    }
}
