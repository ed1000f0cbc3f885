/*
 * While guide flag 8192 is unset, shows the luxury-change dialog, then highlights para as a
 * GameObject and sets the flag.
 */
using UnityEngine;

public class Guide_LuxuryChange : Guide {
	
	public enum kStep{
		pressCoinRateBar,
	}
	
	public kStep step;
	
	protected override bool checkTrigger (int step, object para)
	{
		if (GuideController.current.getGuideFlag (8192L)) {
			return false;
		}
		
		return true;
	}
	
	protected override void onTrigger (int step, object para)
	{
		NpcDialog dialog = CommonUI.createUI<NpcDialog> (null, null);
		dialog.dialogFileName = "Guide/LuxuryChangeDialog";
		dialog.onExit = () => {
			UIStrongGuidePanel guide;
			guide = CommonUI.createUI<UIStrongGuidePanel>(null, null);
			guide.target = (GameObject)para;
			guide.from   = UIStrongGuidePanel.kFromDirection.down;
			// Until the dialog exits the flag stays unset, so checkTrigger keeps passing.
			GuideController.current.setGuideFlag (8192L, true);
		};
	}
}
