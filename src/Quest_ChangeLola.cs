/*
 * Quest_ChangeLola tracks distance travelled. On accept it sends the device's starting coordinates
 * as JSON. Progress comes only from the server: updateDistance refetches the progress JSON, and
 * checkGoals compares its curDistance with the goal's distance.
 */
using UnityEngine;
using LitJson;

[System.Serializable]
public class Quest_ChangeLola : Quest 
{
    public int targetDistance = 0;// 目标距离
    public int curDistance = 0;    // 当前进度

    protected override void configGoal()
    {
        if (Utils.isValidString(goalStr))
        {
            Goal goal = JsonMapper.ToObject<Goal>(goalStr);
            if (goal != null)
            {
                targetDistance = goal.distance;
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
                curDistance = queryExtra.curDistance;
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
        
        // Example: with targetDistance 500, curDistance 320 keeps the quest accepted and shows
        // 320/500 in red; 500 or more makes it canComplete.
        if (curDistance >= targetDistance)
        {
            status = kStatus.canComplete;
        }
    }

    public void updateDistance()
    {
        // Nothing is calculated locally. The refresh parses curDistance again and runs checkGoals
        // once the reply arrives, and does nothing if the request fails.
        refreshQueryExtra();
    }

    protected override string makeAcceptExtra()
    {
        // LitJson uses the public field names as keys, giving JSON like {"srcLo":...,"srcLa":...};
        // Quest.accept passes this string to acceptQuest.
        AcceptExtra acceptExtra = new AcceptExtra();
        acceptExtra.srcLo = LocationManager.current.deviceLola.lo;
        acceptExtra.srcLa = LocationManager.current.deviceLola.la;
        string extra = JsonMapper.ToJson(acceptExtra);
        Debug.Log("Quest_ChangeLola=> acceptExtra = " + extra);
        return extra;
    }

    public override string getProgressText()
    {
        string color = (curDistance < targetDistance ? kProgressColorRed : kProgressColorGreen);
        string progressText = string.Format("[{0}][{1}/{2}][-]", color, curDistance, targetDistance);
        return progressText;
    }

    public override string getDailyProgressText()
    {
        string progressText = string.Format("{0}/{1}", curDistance, targetDistance);
        return progressText;
    }

    public override float getProgress()
    {
        return (float)curDistance / (float)targetDistance;
    }

    [System.Serializable]
    class Goal
    {
        public int distance;// 目标
    }

    [System.Serializable]
    class QueryExtra
    {
        public int curDistance;    // 当前进度
    }

    [System.Serializable]
    class AcceptExtra// 这个类用来记录任务的初始经纬坐标
    {
        public double srcLo;
        public double srcLa;
    }
}
