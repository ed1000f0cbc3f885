/*
 * Quest counting kills of bosses of one rank: configGoal reads the rank and target from goalStr,
 * configQueryExtra restores the saved count, updateKillBossInfo adds kills, and checkGoals turns
 * the count into a status.
 */
using UnityEngine;

using LitJson;

[System.Serializable]
public class Quest_KillBoss : Quest
{
	public int			bossRank;
	public int			targetCount;
	public int			killedCount;

	public Quest_KillBoss()
	{
		
	}
	
	[System.Serializable]
	private class Goal
	{
		public int bossRank;
		public int bossCount;
	}

	[System.Serializable]
	private class QueryExtra
	{
		public int bossRank;
		public int killedCount;
	}
	
	protected override void configGoal()
	{
		if (Utils.isValidString (goalStr)) {
			Goal goal = JsonMapper.ToObject<Goal>(goalStr);
			if (goal != null) {
				targetCount = goal.bossCount;
				bossRank = goal.bossRank;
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
		// A target of 0 makes the quest completable at once, while 2 kills against a target of 3
		// leave it accepted.
		if (killedCount >= targetCount) {
			status = Quest.kStatus.canComplete; 
		}
	}

	/// <summary>
	/// Counts with no upper bound and does not call checkGoals, so status only changes on the next
	/// checkGoals call.
	/// </summary>
	public void updateKillBossInfo(int rank)
	{
		if (bossRank == rank) {
			killedCount++;
		}
	}

	public override string getProgressText()
	{
		string progressText = string.Empty;

		// The count is wrapped in a colour tag closed by [-], green once killedCount reaches
		// targetCount and red before that.
		string progressColor = (killedCount >= targetCount ? kProgressColorGreen : kProgressColorRed);
		string valueProgressText = string.Format("[{0}][{1}/{2}][-]", progressColor, killedCount, targetCount);
		progressText += valueProgressText;
		
		return progressText;
	}
}
