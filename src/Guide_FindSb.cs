/*
 * Guides the player to a findSb quest target in two steps. Accepting a findSb quest shows the map
 * introduction and then highlights the map button. A later manual trigger with a MiniMapQuestBtn
 * highlights that pin and sets the findSb flag.
 */
using UnityEngine;

public class Guide_FindSb : Guide
{
	public enum kStep
	{
		pressMapBtn,
		pressPin,
	}
	
	public kStep step = kStep.pressMapBtn;	
	
	protected override bool checkTrigger (int step, object para)
	{
		if(GuideController.current.getGuideFlag(GuideFlag.findSb)){
			return false;
		}
		
		var key = (kStep)step;
		switch(key){
		case kStep.pressMapBtn:
			if(para == null){
				return false;
			}
			Quest quest = (Quest)para;
			if(quest.type != Quest.kType.findSb){
				return false;
			}
			break;
		case kStep.pressPin:
			// A null para casts to null and is rejected by the check below.
			var btn = (MiniMapQuestBtn)para;
			// The pin's quest must be the first findSb quest in UserData. With no such quest,
			// getQuestId returns 0, so only a pin whose questId is 0 would match.
			if(null == btn || null == btn.pin || btn.pin.quest == null || btn.pin.quest.questId != getQuestId()){
				return false;
			}
			break;
		default:
			return false;
		}
		
		return true;
	}
	
	protected override void onTrigger (int step, object para)
	{
		UIStrongGuidePanel guidePanel = null;
        NpcDialog dialog = null;
		var key = (kStep)step;
		switch(key){
		case kStep.pressMapBtn:
			var main = MainSceneController.sharedController();
			// Hides the map button's guide bubble before the dialog opens.
			main.mapBtnGuideBubble.SetActive(false);
			dialog = CommonUI.createUI<NpcDialog>();
			dialog.dialogFileName = "Guide/MapIntroductionDialog";
			dialog.onExit = () => {
				guidePanel = CommonUI.createUI<UIStrongGuidePanel>();
				guidePanel.target = main.mapBtn;
			};
			break;
		case kStep.pressPin:
			var btn = (MiniMapQuestBtn)para;
			if(btn != null){
				guidePanel = CommonUI.createUI<UIStrongGuidePanel>();
				guidePanel.target = btn.gameObject;
				GuideController.current.setGuideFlag(GuideFlag.findSb, true);
			}
			break;
		}
	}
	
	/// <summary>
	/// Takes only the first findSb quest in the list; 0 means none exists.
	/// </summary>
	private int getQuestId()
	{
		var quests = UserData.sharedData().getQuests(Quest.kType.findSb);
		if(quests.Count > 0){
			var quest = (Quest_FindSb)quests[0];
			return quest.questId;
		}
		return 0;
	}
}
