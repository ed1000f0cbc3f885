/*
 * Runs on entering home, with the HomeController as para. The first time, it shows an introduction
 * dialog; on exit, it starts the summon-cat and put-furniture guides and sets enterHome. Once
 * enterHome is set, checkTrigger starts those two guides itself and returns false.
 */
using UnityEngine;

public class Guide_FirstEnterHome : Guide
{
	public enum kStep
	{
		enterHome,
	}
	
	public kStep step = kStep.enterHome;	
	
	protected override bool checkTrigger (int step, object para)
	{
		if(GuideController.current.getGuideFlag(GuideFlag.enterHome)){
			// para must be a HomeController, because its catBtn is passed to the summon-cat guide.
			var home = (HomeController)para;
			GuideController.current.triggerSummonCatGuide(Guide_SummonCat.kStep.pressCatBtn, home.catBtn);
			GuideController.current.triggerPutFurnitureGuide(Guide_PutFurniture.kStep.openProducePanel);
			return false;
		}
		
		return true;
	}
	
	protected override void onTrigger (int step, object para)
	{
		var dialog = CommonUI.createUI<NpcDialog>();
		dialog.dialogFileName = "Guide/FirstEnterHomeDialog";
		dialog.onExit = () => {
			var home = (HomeController)para;
			GuideController.current.triggerSummonCatGuide(Guide_SummonCat.kStep.pressCatBtn, home.catBtn);
			GuideController.current.triggerPutFurnitureGuide(Guide_PutFurniture.kStep.openProducePanel);
			GuideController.current.setGuideFlag(GuideFlag.enterHome, true);
		};
	}
}
