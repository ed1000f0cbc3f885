/*
 * Quest_Collect counts items of one prop id, or of any prop when the goal's propId is 0. The
 * server's collectedCnt is loaded in configQueryExtra. updateProgress adds picked-up props
 * locally, checks goals and switches on the quest button mark. In both paths the count is clamped
 * to targetCnt.
 */
using UnityEngine;
using LitJson;

[System.Serializable]
public class Quest_Collect : Quest 
{
    public int targetPropId = 0;
    public int targetCnt = 0;
    public int collectedCnt = 0;

    protected override void configGoal()
    {
        if (Utils.isValidString(goalStr))
        {
            Goal goal = JsonMapper.ToObject<Goal>(goalStr);
            if (goal != null)
            {
                targetPropId = goal.propId;
                targetCnt = goal.targetCnt;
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
                collectedCnt = queryExtra.collectedCnt;
                // This clamp relies on Quest.config running configGoal first; otherwise targetCnt
                // would still be 0 and the count would clamp to 0.
                if (collectedCnt > targetCnt)
                {
                    collectedCnt = targetCnt;
                }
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
        
        if (collectedCnt >= targetCnt)
        {
            status = kStatus.canComplete;
        }
    }

    /// <summary>
    /// Adds prop.number, not 1. Example: with targetCnt 5 and collectedCnt 3, a prop with number 4
    /// gives 7, which is clamped to 5 and shown as "&lt;goal&gt; 5/5". checkGoals then sets
    /// canComplete if the quest was accepted. Once collectedCnt reaches targetCnt, further props
    /// are ignored.
    /// </summary>
    public void updateProgress(PropInfo prop)
    {
        if (prop == null)
            return;
        
        if (prop.propId == targetPropId || targetPropId == 0)
        {
            if (collectedCnt < targetCnt)
            {
                collectedCnt += prop.number;
                if (collectedCnt > targetCnt)
                {
                    collectedCnt = targetCnt;
                }

                string hint = string.Format("{0} {1}/{2}", goalText, collectedCnt, targetCnt);
                ScreenHud.show(hint, 3f);
                
                checkGoals();
                // The mark is only switched on here, and it depends on any daily quest being
                // completable, not only this one.
                if (UserData.sharedData().hasCompletableDailyQuest())
                {
                    MainSceneController.sharedController().questBtnMark.SetActive(true);
                }
            }
        }
    }

    public override string getProgressText()
    {
        // The prop's name comes first, followed by a tag such as "[FF2A00FF][2/5][-]".
        string propName = PropManager.sharedManager().getPropName(targetPropId);
        string color = (collectedCnt < targetCnt ? kProgressColorRed : kProgressColorGreen);
        string progressText = string.Format("{0}[{1}][{2}/{3}][-]", propName, color, collectedCnt, targetCnt);
        return progressText;
    }

    public override string getDailyProgressText()
    {
        string progressText = string.Format("{0}/{1}", collectedCnt, targetCnt);
        return progressText;
    }

    public override float getProgress()
    {
        return (float)collectedCnt / (float)targetCnt;
    }

    [System.Serializable]
    class Goal
    {
        public int propId;
        public int targetCnt;
    }

    [System.Serializable]
    class QueryExtra
    {
        public int collectedCnt;
    }
}
