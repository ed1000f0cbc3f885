/*
 * Quest that counts sponsorships toward targetCount, with no filter on what is sponsored. The goal
 * JSON's sponsorCount becomes targetCount and queryExtraStr restores sponsoredCount; updateSponsor
 * is called per sponsorship to advance the count, show progress and re-check the status.
 */
using System;
using LitJson;

    [Serializable]
    public class Quest_Sponsor : Quest
    {
        public int targetCount;
        public int sponsoredCount;

        public Quest_Sponsor()
        {
        }

        protected override void configGoal()
        {
            if (Utils.isValidString(goalStr))
            {
                // Goal text rejected by Utils.isValidString or a null parse result leaves
                // targetCount as it was.
                Goal goal = JsonMapper.ToObject<Goal>(goalStr);
                if (goal != null)
                {
                    targetCount = goal.sponsorCount;
                }
            }
        }

        protected override void configQueryExtra()
        {
            if (Utils.isValidString(queryExtraStr))
            {
                QueryExtra obj = JsonMapper.ToObject<QueryExtra>(queryExtraStr);
                if (obj != null)
                {
                    sponsoredCount = obj.sponsoredCount;
                }
            }
        }

        public override void checkGoals()
        {
            if (status == kStatus.noAccepted || status == kStatus.completed)
            {
                return;
            }
            // Reset to accepted first, so the status always reflects the current count.
            status = Quest.kStatus.accepted;
            if (sponsoredCount >= targetCount)
            {
                status = Quest.kStatus.canComplete;
            }
        }

        public void updateSponsor()
        {
            // Capped at targetCount: once it is reached, further calls do nothing, including
            // showing no message.
            if (sponsoredCount < targetCount)
            {
                sponsoredCount++;
                string message = string.Format("{0} {1}/{2}", goalText, sponsoredCount, targetCount);
                ScreenHud.show(message, 3.0f, 0);
                checkGoals();
                // Lights the quest button mark when any daily quest is completable.
                if (UserData.sharedData().hasCompletableDailyQuest())
                {
                    MainSceneController.sharedController().questBtnMark.SetActive(true);
                }
            }
        }

        public override string getProgressText()
        {
        // The color follows status rather than the count, so it stays red until checkGoals has
        // marked the quest completable, for example when the count was restored from queryExtraStr
        // but checkGoals has not yet run.
        string color = (status == kStatus.canComplete) ? Quest.kProgressColorGreen : Quest.kProgressColorRed;
            string progressStr = string.Format("[{0}][{1}/{2}][-]", color, sponsoredCount, targetCount);
            return progressStr;
        }

        public override string getDailyProgressText()
        {
            string progressStr = string.Format("{0}/{1}", sponsoredCount, targetCount);
            return progressStr;
        }

        public override float getProgress()
        {
            // Returns sponsoredCount / targetCount as a float, e.g. 1 of 4 gives 0.25; targetCount
            // 0 gives infinity or NaN.
            return (float)sponsoredCount / (float)targetCount;
        }

        [Serializable]
        private class Goal
        {
            public int sponsorCount;
        }

        [Serializable]
        private class QueryExtra
        {
            public int sponsoredCount;
        }
    }
