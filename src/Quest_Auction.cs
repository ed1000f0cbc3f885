/*
 * Quest_Auction counts bids that meet a rank threshold. configGoal reads targetCnt and targetRank
 * from the goal JSON, and configQueryExtra restores bidCnt from the server. updateBidCnt adds one
 * per qualifying bid, and checkGoals turns the count into a status.
 */
using UnityEngine;
using LitJson;

[System.Serializable]
public class Quest_Auction : Quest
{
    public int targetRank = 0;
    public int targetCnt = 0;
    public int bidCnt = 0;
        
    protected override void configGoal()
    {
        if (Utils.isValidString(goalStr))
        {
            Goal goal = JsonMapper.ToObject<Goal>(goalStr);
            if (goal != null)
            {
                targetCnt = goal.targetCnt;
                targetRank = goal.targetRank;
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
                bidCnt = queryExtra.bidCnt;
            }
        }
    }

    public override void checkGoals()
    {
        if (status == kStatus.canAccept || status == kStatus.completed)
        {
            return;
        }
        // Status is reset to accepted first, so a count that has fallen below target also moves it
        // back from canComplete.
        status = kStatus.accepted;
        
        if (bidCnt >= targetCnt)
        {
            status = kStatus.canComplete;
        }
    }

    public void updateBidCnt(int rank)
    {
        // targetRank 0 accepts any rank. Example: with targetRank 3, targetCnt 2 and bidCnt 0, a
        // bid of rank 5 makes bidCnt 1 and shows "<goal> 1/2", while a bid of rank 2 is ignored.
        // Counting stops at targetCnt.
        if (rank >= targetRank || targetRank == 0)
        {
            if (bidCnt < targetCnt)
            {
                bidCnt += 1;
                string hint = string.Format("{0} {1}/{2}", goalText, bidCnt, targetCnt);
                ScreenHud.show(hint, 3f);
            }
        }
    }

    public override string getProgressText()
    {
        string color = (bidCnt < targetCnt ? kProgressColorRed : kProgressColorGreen);
        string progressText = string.Format("[{0}][{1}/{2}][-]", color, bidCnt, targetCnt);
        return progressText;
    }
    
    public override string getDailyProgressText()
    {
        string progressText = string.Format("{0}/{1}", bidCnt, targetCnt);
        return progressText;
    }
    
    public override float getProgress()
    {
        // This is float division, so a targetCnt of 0 gives NaN or infinity rather than an
        // exception.
        return (float)bidCnt / (float)targetCnt;
    }

    [System.Serializable]
    class Goal
    {
        public int targetRank;// 目标
        public int targetCnt;
    }

    [System.Serializable]
    class QueryExtra
    {
        public int bidCnt;    // 当前进度
    }
}
