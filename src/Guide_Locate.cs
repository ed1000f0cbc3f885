/*
 * A one-step guide for a changeLola quest passed in para, blocked once guide flag 128 is set. It
 * shows the locate dialog, and on its exit a strong guide panel targets the locate button.
 */
using UnityEngine;

public class Guide_Locate : Guide {

    public enum kStep{
        pressLocateBtn,
    }

    public kStep step;
	
    protected override bool checkTrigger (int step, object para)
    {
        if (para == null) {
            return false;
        }

        Quest quest = (Quest)para;
        if (quest.type != Quest.kType.changeLola) {
            return false;
        }

        if (GuideController.current.getGuideFlag (128L)) {
            return false;
        }

        return true;
    }

    protected override void onTrigger (int step, object para)
    {
        NpcDialog dialog = CommonUI.createUI<NpcDialog> (null, null);
        dialog.dialogFileName = "Guide/LocateIntroductionDialog";
        dialog.onExit = () => {
            UIStrongGuidePanel guide;
            guide = CommonUI.createUI<UIStrongGuidePanel>(null, null);
            guide.target = MainSceneController.sharedController().locateBtn;
            guide.from   = UIStrongGuidePanel.kFromDirection.down;
        };

        // The flag is set right away, before the dialog closes, so the guide cannot trigger again.
        GuideController.current.setGuideFlag (128L, true);
    }
}
