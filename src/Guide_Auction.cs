/*
 * Walks the player through a first auction in four steps. The first step needs an accepted auction
 * quest as para. Later steps are triggered manually and need any auction quest in UserData. Every
 * step is skipped once the auction flag is set, and only bidSuccess sets it.
 */
using UnityEngine;

public class Guide_Auction : Guide
{
	public enum kStep
	{
		pressAuctionBtn,
		selectAuctionItem,
		pressBidBtn,
		bidSuccess,
	}
	
	public kStep step = kStep.pressAuctionBtn;	
	
	protected override bool checkTrigger (int step, object para)
	{
		if(GuideController.current.getGuideFlag(GuideFlag.auction)){
			return false;
		}
		
		var key = (kStep)step;
		switch(key){
		case kStep.pressAuctionBtn:
			if(para == null){
				return false;
			}
			Quest quest = (Quest)para;
			if(quest.type != Quest.kType.auction){
				return false;
			}
			break;
		case kStep.selectAuctionItem:
		case kStep.pressBidBtn:
		case kStep.bidSuccess:
			if(!hasAuctionQuest()){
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
		case kStep.pressAuctionBtn:
			var main = MainSceneController.sharedController();
			// Unlocks the auction button and shows the introduction dialog. The highlight on that
			// button is created only when the dialog exits.
			main.unlockButton(main.auctionBtn, true);
			dialog = CommonUI.createUI<NpcDialog>();
			dialog.dialogFileName = "Guide/AuctionIntroductionDialog";
			dialog.onExit = () => {
				guidePanel = CommonUI.createUI<UIStrongGuidePanel>();
				guidePanel.target = main.auctionBtn;
			};
			break;
		case kStep.selectAuctionItem:
			guidePanel = CommonUI.createUI<UIStrongGuidePanel>();
			// For selectAuctionItem and pressBidBtn, para must be the GameObject to highlight.
			guidePanel.target = (GameObject)para;
			break;
		case kStep.pressBidBtn:
			guidePanel = CommonUI.createUI<UIStrongGuidePanel>();
			guidePanel.target = (GameObject)para;
			break;
		case kStep.bidSuccess:
			GuideController.current.setGuideFlag(GuideFlag.auction, true);
			break;
		}
	}
	
	private bool hasAuctionQuest()
	{
		// True when UserData lists at least one auction quest.
		var quests = UserData.sharedData().getQuests(Quest.kType.auction);
		if(quests.Count > 0){
			return true;
		}
		return false;
	}
}
