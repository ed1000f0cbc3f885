/*
 * Quest whose goal is a longitude/latitude box read from goalStr; checkGoals sets status to
 * accepted or canComplete depending on whether the current game position is inside the box, and
 * makeCompleteExtra reports that position as JSON.
 */
using UnityEngine;

using LitJson;

[System.Serializable]
public class Quest_GoSomewhere : Quest
{
	[SerializeField]
	private LBSCoordinate	minLola;
	[SerializeField]
	private LBSCoordinate	maxLola;
	public LBSCoordinate	transmitLola;

	public Quest_GoSomewhere()
	{
		
	}

	[System.Serializable]
	private class Goal
	{
		public double	minLo;
		public double	minLa;
		public double	maxLo;
		public double	maxLa;
	}

	[System.Serializable]
	private class CompleteExtra
	{
		public double	dstLo;
		public double	dstLa;
	}

	protected override void configGoal()
	{
		if (Utils.isValidString (goalStr)) {
			Goal goal = JsonMapper.ToObject<Goal>(goalStr);
			if (goal != null) {
				minLola = new LBSCoordinate(goal.minLo, goal.minLa);
				maxLola = new LBSCoordinate(goal.maxLo, goal.maxLa);

				// The midpoint of the box is kept as a public value while the corners stay
				// private, e.g. minLo 10 and maxLo 12 give a longitude of 11.
				transmitLola = new LBSCoordinate((goal.minLo + goal.maxLo) / 2, (goal.minLa + goal.maxLa) / 2);
			}
		}
	}

	public override void checkGoals()
	{
		// Undefined and completed quests keep their status; any other status is recomputed from
		// position alone, so leaving the box turns canComplete back into accepted.
		if (this.status == Quest.kStatus.undefined || this.status == Quest.kStatus.completed)
		{
			return;
		}

		if (LocationManager.current.gameLola.isInRange(minLola, maxLola)) {
			status = Quest.kStatus.canComplete; 
		}
		else {
			status = Quest.kStatus.accepted; 
		}
	}

	protected override string makeCompleteExtra ()
	{
		MyCharacter myRole = MainSceneController.sharedController().myCharacter;
		CompleteExtra completeExtra = new CompleteExtra();
		completeExtra.dstLo = LocationManager.current.gameLola.lo;
		completeExtra.dstLa = LocationManager.current.gameLola.la;
		string jsonStr = JsonMapper.ToJson(completeExtra);

		Debug.Log(string.Format("Quest_GoSomeWhere=> completeExtra = {0}", jsonStr));
		return jsonStr;
	}
}
