/*
 * Quest that counts produced items, optionally of one prop, until targetCnt. configGoal reads the
 * target from goalStr and configQueryExtra restores producedCnt from queryExtraStr; updateProgress
 * is called per produced item, announces progress and re-runs checkGoals.
 */
using System;
using LitJson;

[Serializable]
public class Quest_Produce : Quest {
    public int targetPropId;    // 如果是0，代表只要生产了物品，就完成了
    public int targetCnt;
    public int producedCnt;

    public Quest_Produce() {
    }

    protected override void configGoal() {
        if (Utils.isValidString(goalStr)) {
            // A string rejected by Utils.isValidString or a null parse result leaves the current
            // targets unchanged.
            Goal goal = JsonMapper.ToObject<Goal>(goalStr);
            if (goal != null) {
                targetPropId = goal.propId;
                targetCnt = goal.targetCnt;
            }
        }
    }

    protected override void configQueryExtra() {
        if (Utils.isValidString(queryExtraStr)) {
            QueryExtra obj = JsonMapper.ToObject<QueryExtra>(queryExtraStr);
            if (obj != null) {
                producedCnt = obj.producedCnt;
            }
        }
    }

    public override void checkGoals() {
        if (status == kStatus.noAccepted || status == kStatus.completed) {
            return;
        }
        // Reset to accepted before the test, so the status always mirrors producedCnt against
        // targetCnt.
        status = Quest.kStatus.accepted;
        if (producedCnt >= targetCnt) {
            status = Quest.kStatus.canComplete;
        }
    }

    public void updateProgress(int propId) {
        if (propId == targetPropId || targetPropId == 0) {
            // Counting stops at targetCnt, so extra items neither raise the count nor show a
            // message; the count rises whatever the status, but checkGoals leaves unaccepted and
            // completed quests alone.
            if (producedCnt < targetCnt) {
                producedCnt ++;
                string message = string.Format("{0} {1}/{2}", goalText, producedCnt, targetCnt);
                ScreenHud.show(message, 3.0f, 0);
                checkGoals();
                // Marks the quest button when any daily quest is completable, not only this one;
                // the mark is never cleared here.
                if (UserData.sharedData().hasCompletableDailyQuest()) {
                    MainSceneController.sharedController().questBtnMark.SetActive(true);
                }
            }
        }
    }

    public override string getProgressText() {
        string color = (producedCnt < targetCnt) ? Quest.kProgressColorRed : Quest.kProgressColorGreen;
        string progressStr = string.Format("[{0}][{1}/{2}][-]", color, producedCnt, targetCnt);
        return progressStr;
    }

    public override string getDailyProgressText() {
        string progressStr = string.Format("{0}/{1}", producedCnt, targetCnt);
        return progressStr;
    }

    public override float getProgress() {
        return (float)producedCnt / (float)targetCnt;
    }

    [Serializable]
    private class Goal {
        public int propId;
        public int targetCnt;
    }

    [Serializable]
    private class QueryExtra {
        public int producedCnt;
    }
}
