/*
 * Bubble over a workbench that shows a countdown. Upgrading takes precedence over producing and
 * decides which total and due time drive the TimeBar, and whether the upgrade icon or the prop
 * sprite is shown. When the bar completes, the time label hides and the complete background
 * appears.
 */
using UnityEngine;

public class WorkbenchBubble : PropCollectBubble 
{
	#region class member
	[Header("WorkbenchBubble")]
	public UISprite upgradeIcon;
	public UISprite completeBg;
	public UILabel leftTimeLabel;
	public Workbench workbench;

	TimeBar timeBar;

	#endregion
	#region interface

	protected override void Start() 
	{
		base.Start();

		// When the bench is neither upgrading nor producing, no time bar starts and both sprites
		// keep their prefab state.
		if (workbench.upgrading)
		{
			initUpgradeTimeBar();
			upgradeIcon.enabled = true;
			propSp.enabled = false;
		}
		else if (workbench.isProducing())
		{
			initProduceTimeBar();
			upgradeIcon.enabled = false;
			propSp.enabled = true;
		}
	}

	// Update is called once per frame
	void Update () 
	{
		
	}
	#endregion

	#region private

	void initProduceTimeBar()
	{
		timeBar = GetComponent<TimeBar>();
		timeBar.totalTime = workbench.produceTotalTime;
		
		timeBar.onComplete.action = delegate {
			leftTimeLabel.enabled = false;
			completeBg.enabled = true;
		};
		
		timeBar.startProgress(workbench.produceDueTime);
	}

	void initUpgradeTimeBar()
	{
		timeBar = GetComponent<TimeBar>();
		timeBar.totalTime = workbench.upgradeTotalTime;
		
		timeBar.onComplete.action = delegate {
			leftTimeLabel.enabled = false;
			completeBg.enabled = true;
		};
		
		timeBar.startProgress(workbench.upgradeDueTime);
	}

	#endregion
}
