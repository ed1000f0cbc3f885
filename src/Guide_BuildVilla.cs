/*
 * Guides building a villa through nine steps, from pressing the auction button to finishing the
 * build. The first step fires only for an accepted build quest with targetType 30100 and
 * targetLevel 1. Every later step is triggered manually and needs such a quest to exist in
 * UserData. Steps receive their context in para: usually the GameObject to highlight, and the
 * AuctionPanel for loadSellingList. All steps stop once the build flag is set in the finish
 * dialog's exit callback.
 */
using UnityEngine;

public class Guide_BuildVilla : Guide
{
	public enum kStep
	{
		pressAuctionBtn,
		loadSellingList,
		selectAuctionItem,
		pressBidBtn,
		goToBuild,
		pressAuctionField,
		selectVilla,
		startBuild,
		finishBuild,
	}
    
    public kStep step = kStep.pressAuctionBtn;  

    protected override bool checkTrigger (int step, object para)
    {
        if(GuideController.current.getGuideFlag(GuideFlag.build)){
			return false;
		}
		
        var key = (kStep)step;
        switch(key){
        case kStep.pressAuctionBtn:
            if(para == null){
                return false;
            }
            Quest quest = (Quest)para;
            if(quest.type != Quest.kType.build){
                return false;
            }
			// Build quests are cast to Quest_Build to read their target. Both targetType 30100 and
			// targetLevel 1 must match, so a level 2 build quest is ignored.
			var q = (Quest_Build)quest;
			if(q.targetType != 30100 || q.targetLevel != 1){
                return false;
            }
            break;
        case kStep.loadSellingList:
        case kStep.selectAuctionItem:
        case kStep.pressBidBtn:
        case kStep.goToBuild:
        case kStep.pressAuctionField:
        case kStep.selectVilla:
        case kStep.startBuild:
        case kStep.finishBuild:
            if(!hasBuildVillaQuest()){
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
        var main = MainSceneController.sharedController();
        UIStrongGuidePanel guidePanel = null;
        NpcDialog dialog = null;
        var key = (kStep)step;
        switch(key){
        case kStep.pressAuctionBtn:
            main.unlockButton(main.auctionBtn, true);
            dialog = CommonUI.createUI<NpcDialog>();
            dialog.dialogFileName = "Guide/AuctionIntroductionDialog";
            dialog.onExit = () => {
                guidePanel = CommonUI.createUI<UIStrongGuidePanel>();
                guidePanel.target = main.auctionBtn;
            };
            break;
        case kStep.loadSellingList:
            var auction = (AuctionPanel)para;
            // This step switches the panel's selling list to the guide type and shows no
            // highlight.
            auction.selling.sellingType = AuctionPanel.Selling.kType.guide;
            break;
        case kStep.selectAuctionItem:
            guidePanel = CommonUI.createUI<UIStrongGuidePanel>();
            guidePanel.target = (GameObject)para;
            break;
        case kStep.pressBidBtn:
            guidePanel = CommonUI.createUI<UIStrongGuidePanel>();
            guidePanel.target = (GameObject)para;
            break;
        case kStep.goToBuild:
			// goToBuild and pressAuctionField create the panel under main.uiNormalNode rather than
			// with the createUI default used by the other steps.
			guidePanel = CommonUI.createUI<UIStrongGuidePanel>("UIStrongGuidePanel", main.uiNormalNode);
            guidePanel.target = (GameObject)para;
			break;
        case kStep.pressAuctionField:
			guidePanel = CommonUI.createUI<UIStrongGuidePanel>("UIStrongGuidePanel", main.uiNormalNode);
            guidePanel.target = (GameObject)para;
            break;
        case kStep.selectVilla:
            guidePanel = CommonUI.createUI<UIStrongGuidePanel>();
            guidePanel.target = (GameObject)para;
            // Only selectVilla sets the panel's from direction, here to right.
            guidePanel.from = UIStrongGuidePanel.kFromDirection.right;
            break;
        case kStep.startBuild:
            guidePanel = CommonUI.createUI<UIStrongGuidePanel>();
            guidePanel.target = (GameObject)para;
			// Adds a click handler rather than replacing one, so pressing the highlighted button
			// unlocks the estate button. Each startBuild trigger adds another handler.
			UIEventListener.Get((GameObject)para).onClick += (go) => {
				main.unlockButton(main.estateBtn, true);
			};
            break;
        case kStep.finishBuild:
            // The home button is unlocked at once, but the flag is set only when the dialog exits.
            // Until then, further build triggers still pass the flag check.
            main.unlockButton(main.homeBtn, true);
            dialog = CommonUI.createUI<NpcDialog>();
            dialog.dialogFileName = "Guide/FinishBuildDialog";
            dialog.onExit = () => {
                guidePanel = CommonUI.createUI<UIStrongGuidePanel>();
                guidePanel.target = main.homeBtn;
				GuideController.current.setGuideFlag(GuideFlag.build, true);
            };
            break;
        default:
            break;
        }
    }
    
    /// <summary>
    /// Returns true if any build quest targets type 30100 at level 1. The cast expects every build
    /// quest to be a Quest_Build.
    /// </summary>
    private bool hasBuildVillaQuest()
	{
		var quests = UserData.sharedData().getQuests(Quest.kType.build);
		for(int i = 0; i < quests.Count; i++){
			var quest = (Quest_Build)quests[i];
			if(quest.targetType == 30100 && quest.targetLevel == 1){
				return true;
			}
		}
		return false;
	}
}
