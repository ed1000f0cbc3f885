/*
 * Quest that counts work actions until targetCnt. configGoal reads the target and configQueryExtra
 * restores workCnt; updateProgress is called per work action to advance the count, show progress
 * and re-check the status.
 */
using System;
using LitJson;

[Serializable]
public class Quest_Work : Quest {
    public int targetCnt;
    public int workCnt;

    public Quest_Work() {
    }

    protected override void configGoal() {
        if (Utils.isValidString(goalStr)) {
            Goal goal = JsonMapper.ToObject<Goal>(goalStr);
            if (goal != null) {
                targetCnt = goal.targetCnt;
            }
        }
    }

    [Serializable]
    private class Goal {
        public int targetCnt;
    }

    protected override void configQueryExtra() {
        if (Utils.isValidString(queryExtraStr)) {
            QueryExtra obj = JsonMapper.ToObject<QueryExtra>(queryExtraStr);
            if (obj != null) {
                workCnt = obj.workCnt;
            }
        }
    }

    public override void checkGoals() {
        if (status == kStatus.noAccepted || status == kStatus.completed) {
            return;
        }
        // Reset to accepted before the test, so the status follows workCnt against targetCnt.
        status = Quest.kStatus.accepted;
        if (workCnt >= targetCnt) {
            status = Quest.kStatus.canComplete;
        }
    }

    public void updateProgress() {
        // Capped at targetCnt; further calls change nothing and show nothing.
        if (workCnt < targetCnt) {
            workCnt ++;
            string message = string.Format("{0} {1}/{2}", goalText, workCnt, targetCnt);
            ScreenHud.show(message, 3.0f, 0);
            checkGoals();
            // The mark lights when any daily quest is completable, not just this one.
            if (UserData.sharedData().hasCompletableDailyQuest()) {
                MainSceneController.sharedController().questBtnMark.SetActive(true);
            }
        }
    }

    public override string getProgressText() {
        // Green depends on status, so a restored count reads red until checkGoals has run.
        string color = (status == kStatus.canComplete) ? Quest.kProgressColorGreen : Quest.kProgressColorRed;
        string progressStr = string.Format("[{0}][{1}/{2}][-]", color, workCnt, targetCnt);
        return progressStr;
    }

    public override string getDailyProgressText() {
        string progressStr = string.Format("{0}/{1}", workCnt, targetCnt);
        return progressStr;
    }

    public override float getProgress() {
        // For example, workCnt 3 of 6 gives 0.5; targetCnt 0 gives infinity or NaN.
        return (float)workCnt / (float)targetCnt;
    }

    [Serializable]
    private class QueryExtra {
        public int workCnt;
    }
}
