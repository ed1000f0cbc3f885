/*
 * Quest that counts furniture placements, optionally of one furniture id, until targetCnt. Targets
 * come from goalStr and the stored count from queryExtraStr; updatePutCnt is called per placement
 * and re-evaluates the status.
 */
using System;
using LitJson;

[Serializable]
public class Quest_PutFurniture : Quest {
        public int targetFurnitureId;    // 如果是0，代表只要摆放了家具，就完成了
        public int targetCnt;
        public int putCnt;

        public Quest_PutFurniture() {
        }

        protected override void configGoal() {
            if (Utils.isValidString(goalStr)) {
                // A string rejected by Utils.isValidString or a null parse result keeps the
                // current values.
                Goal goal = JsonMapper.ToObject<Goal>(goalStr);
                if (goal != null) {
                    targetFurnitureId = goal.furnitureId;
                    targetCnt = goal.targetCnt;
                }
            }
        }

        protected override void configQueryExtra() {
            if (Utils.isValidString(queryExtraStr)) {
                QueryExtra obj = JsonMapper.ToObject<QueryExtra>(queryExtraStr);
                if (obj != null) {
                    putCnt = obj.putCnt;
                }
            }
        }

        public override void checkGoals() {
            if (status == kStatus.noAccepted || status == kStatus.completed) {
                return;
            }
            // Status is reset to accepted before the test, so it mirrors putCnt against targetCnt.
            status = Quest.kStatus.accepted;
            if (putCnt >= targetCnt) {
                status = Quest.kStatus.canComplete;
            }
        }

        public void updatePutCnt(int furnitureId) {
            if (furnitureId == targetFurnitureId || targetFurnitureId == 0) {
                // The count is capped at targetCnt, and only real increments show a message.
                if (putCnt < targetCnt) {
                    putCnt ++;
                    string message = string.Format("{0} {1}/{2}", goalText, putCnt, targetCnt);
                    ScreenHud.show(message, 3.0f, 0);
                }
                // Unlike the produce quest, checkGoals runs for every matching placement, even at
                // the cap, and the quest button mark is not touched.
                checkGoals();
            }
        }

    public override string getProgressText() {
        string color = (putCnt < targetCnt) ? Quest.kProgressColorRed : Quest.kProgressColorGreen;
        string progressStr = string.Format("[{0}][{1}/{2}][-]", color, putCnt, targetCnt);
        return progressStr;
    }

    public override string getDailyProgressText() {
        string progressStr = string.Format("{0}/{1}", putCnt, targetCnt);
        return progressStr;
    }

    public override float getProgress() {
        // putCnt 2 of 4 gives 0.5; targetCnt 0 gives infinity or NaN from float division.
        return (float)putCnt / (float)targetCnt;
    }

        [Serializable]
        private class Goal {
            public int furnitureId;
            public int targetCnt;
        }

        [Serializable]
        private class QueryExtra {
            public int putCnt;
        }
    }
