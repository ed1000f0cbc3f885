/*
 * Quest counting kills of one enemy type, or of any type when enemyType is 0: the goal and the
 * saved count come from JSON strings, updateKillInfo adds kills and refreshes status, and the
 * getters format or scale the count for display.
 */
using UnityEngine;

using LitJson;

[System.Serializable]
public class Quest_KillEnemy : Quest
{
	public int			enemyType;
	public int			targetCount;
	public int			killedCount;

	public Quest_KillEnemy()
	{
		
	}

	[System.Serializable]
	private class Goal
	{
		public int enemyType;
		public int enemyCount;
	}
	
	[System.Serializable]
	private class QueryExtra
	{
		public int enemyType;
		public int killedCount;
	}
	
	protected override void configGoal()
	{
		if (Utils.isValidString (goalStr)) {
			Goal goal = JsonMapper.ToObject<Goal>(goalStr);
			if (goal != null) {
				targetCount = goal.enemyCount;
				enemyType = goal.enemyType;
			}
		}
	}

	protected override void configQueryExtra()
	{
		if (Utils.isValidString (queryExtraStr)) {
			QueryExtra queryExtra = JsonMapper.ToObject<QueryExtra>(queryExtraStr);
			if (queryExtra != null) {
				killedCount = queryExtra.killedCount;
			}
		}
	}

	public override void checkGoals()
	{
		if (this.status == Quest.kStatus.undefined || this.status == Quest.kStatus.completed)
		{
			return;
		}

		status = Quest.kStatus.accepted;
		if (killedCount >= targetCount) {
			status = Quest.kStatus.canComplete; 
		}
	}

	public void updateKillInfo(int type)
	{
		if (enemyType == type || enemyType == 0/* 0代表任意类型 */) {
			// Kills past the target are ignored, so this path never raises killedCount above
			// targetCount.
			if (killedCount < targetCount) {
				killedCount++;

				string enemyName = EnemyDataManager.sharedManager().getEnemyName(enemyType);
				string msgStr = string.Format("{0} {1}/{2}", enemyName, killedCount, targetCount);
				// The kill popup appears only for a specific type, so any-type quests count
				// silently.
				if (enemyType > 0) {
					ScreenHud.show(msgStr, 3f, 0);
				}
				// Status is recomputed right after each counted kill, and the quest button mark is
				// switched on when any daily quest can be completed; this method never switches it
				// off.
				checkGoals();
				
				if (UserData.sharedData().hasCompletableDailyQuest()) {
					MainSceneController.sharedController().questBtnMark.SetActive(true);
				}
			} 
		}
	}

	public override string getProgressText()
	{
		string enemyName = EnemyDataManager.sharedManager().getEnemyName(enemyType);
		string progressColor = (killedCount >= targetCount ? kProgressColorGreen : kProgressColorRed);
		string progressText = string.Format("{0}[{1}][{2}/{3}][-]", enemyName, progressColor, killedCount, targetCount);

		return progressText;
	}

	public override string getDailyProgressText()
	{
		string progressText = string.Format("{0}/{1}", killedCount, targetCount);
		return progressText;
	}

	public override float getProgress()
	{
		// Returns the fraction done, e.g. 3 kills against a target of 5 give 0.6.
		return (float)killedCount / (float)targetCount;
	}
}
