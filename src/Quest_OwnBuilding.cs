/*
 * Quest that counts the player's buildings in the current region that match a type and a minimum
 * level, and becomes completable when that count reaches targetCnt. The count is recomputed from
 * UserData on every check and progress call, so nothing is stored between calls.
 */
using UnityEngine;
using System;
using LitJson;

[System.Serializable]
public class Quest_OwnBuilding : Quest {
	public int targetType;
	public int targetCnt;
    public int targetLevel;

	public Quest_OwnBuilding() {
	}

	protected override void configGoal() {
		if (Utils.isValidString(goalStr)) {
			Goal goal = JsonMapper.ToObject<Goal>(goalStr);
			if (goal != null) {
				targetType = goal.targetType;
				targetCnt = goal.targetCnt;
                targetLevel = goal.targetLevel;
			}
		}
	}

    [Serializable]
    private class Goal {
        public int targetType;
        public int targetCnt;
        public int targetLevel;
    }

	public override void checkGoals() {
		// Unaccepted and finished quests keep their status; all others reset to accepted first, so
		// losing buildings can drop the quest back.
		if (status == kStatus.noAccepted || status == kStatus.completed) {
			return;
		}

		status = Quest.kStatus.accepted;
		if (getOwnCnt() >= targetCnt) {
			status = Quest.kStatus.canComplete;
		}
	}

	private int getOwnCnt() {
		int cnt = 0;
		foreach (BuildingInfo building in UserData.sharedData().estate.buildingList) {
			// targetType 0 matches any estate type.
			if (building.estateType == targetType || targetType == 0) {
                if (building.level >= targetLevel && building.uniquePos.regionId == LocationManager.current.regionId) {
                    cnt ++;
                }
			}
		}
		return cnt;
	}

    public override string getProgressText() {
		int cnt = getOwnCnt();
        string color = (cnt < targetCnt) ? Quest.kProgressColorRed : Quest.kProgressColorGreen;
        string progressStr = string.Format("[{0}][{1}/{2}][-]", color, cnt, targetCnt);
        return progressStr;
    }

    public override string getDailyProgressText() {
		int cnt = getOwnCnt();
		string progressStr = string.Format("{0}/{1}", cnt, targetCnt);
        return progressStr;
    }

    public override float getProgress() {
		int cnt = getOwnCnt();
        // Not clamped: 3 owned of 2 gives 1.5; targetCnt 0 makes a float division that gives
        // infinity or NaN.
        return (float)cnt / (float)targetCnt;
    }
}
