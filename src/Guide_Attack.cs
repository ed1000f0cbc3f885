/*
 * Shows the attack guide bubble when a killEnemy quest is accepted. checkTrigger needs a Quest
 * para of that type and an unset attack flag. onTrigger sets the flag, so later quests skip this
 * guide.
 */
using UnityEngine;

public class Guide_Attack : Guide
{
	public enum kStep
	{
		pressAttackBtn,	
	}
	
	public kStep step = kStep.pressAttackBtn;
	
	protected override bool checkTrigger (int step, object para)
	{
		if(para == null){
			return false;
		}
		
		// para must be a Quest; the cast throws otherwise.
		Quest quest = (Quest)para;
		if(quest.type != Quest.kType.killEnemy){
			return false;
		}
		
		if(GuideController.current.getGuideFlag(GuideFlag.attack)){
			return false;
		}
		
		return true;	
	}
	
	protected override void onTrigger (int step, object para)
	{
		MainSceneController.sharedController().attackGuideBubble.SetActive(true);
	    GuideController.current.setGuideFlag(GuideFlag.attack, true);
	}
}
