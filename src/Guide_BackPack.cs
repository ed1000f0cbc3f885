/*
 * Unlocks the backpack button and shows its guide bubble the first time it triggers. checkTrigger
 * ignores step and para and only tests backpackBtnUnlock, which onTrigger sets.
 */
using UnityEngine;

public class Guide_BackPack : Guide
{
	public enum kStep
	{
		collectResource,
	}
	
	public kStep step = kStep.collectResource;	
	
	protected override bool checkTrigger (int step, object para)
	{
		if(GuideController.current.getGuideFlag(GuideFlag.backpackBtnUnlock)){
			return false;
		}
		
		return true;
	}
	
	protected override void onTrigger (int step, object para)
	{
		var main = MainSceneController.sharedController();
		main.unlockButton(main.backPackBtn, true);
		main.backpackBtnGuideBubble.SetActive(true);
		GuideController.current.setGuideFlag(GuideFlag.backpackBtnUnlock, true);
	}
}
