/*
 * Guides a putCat quest in three steps: the main scene's home button, then the cat button and the
 * summon button passed in para. Every step is blocked once guide flag 256 is set. Step 0 needs a
 * putCat quest in para, and steps 1 and 2 need an accepted putCat quest in UserData. The flag is
 * set on the summon step, which ends the guide.
 */
using System.Collections;

public class Guide_SummonCat : Guide
{
    public enum kStep
    {
        pressHomeBtn = 0,
        pressCatBtn,
        pressSummonBtn,
    }

    public kStep step;

    protected override bool checkTrigger(int step, object para)
    {
        if (GuideController.current.getGuideFlag(256L))
        {
            return false;
        }

        switch ((kStep)step)
        {
            case kStep.pressHomeBtn:
                {
                    if (para == null)
                    {
                        return false;
                    }

                    Quest quest = (Quest)para;
                    if (quest.type != Quest.kType.putCat)
                    {
                        return false;
                    }

                    return true;
                }

            case kStep.pressCatBtn:
            case kStep.pressSummonBtn:
                {
                    if (!hasSummonCatQuest())
                    {
                        return false;
                    }

                    return true;
                }

            // Step values outside 0 to 2 never fire.
            default:
                {
                    return false;
                }
        }
    }

    protected override void onTrigger(int step, object para)
    {
        UIStrongGuidePanel guide = null;

        switch ((kStep)step)
        {
            case kStep.pressHomeBtn:
                {
                    MainSceneController mainSceneCtrl = MainSceneController.sharedController();
                    guide = CommonUI.createUI<UIStrongGuidePanel>(null, null);
                    guide.target = mainSceneCtrl.homeBtn;
                }
                break;

            case kStep.pressCatBtn:
                {
                    guide = CommonUI.createUI<UIStrongGuidePanel>(null, null);
                    // para is cast to GameObject, so steps 1 and 2 need the button object itself.
                    guide.target = (UnityEngine.GameObject)para;
                }
                break;

            case kStep.pressSummonBtn:
                {
                    guide = CommonUI.createUI<UIStrongGuidePanel>(null, null);
                    guide.target = (UnityEngine.GameObject)para;

                    // Because the flag is set only on this last step, earlier steps can repeat
                    // until the summon button is reached.
                    GuideController.current.setGuideFlag(256L, true);
                }
                break;
        }
    }

    /// <summary>
    /// Casts each putCat quest to Quest_PutFurniture and returns true at the first one with
    /// accepted status.
    /// </summary>
    bool hasSummonCatQuest()
    {
        ArrayList list = UserData.sharedData().getQuests(Quest.kType.putCat);
        for (int i = 0; i < list.Count; i++)
        {
            Quest_PutFurniture quest = (Quest_PutFurniture)list[i];
            if (quest.status == Quest.kStatus.accepted)
            {
                return true;
            }
        }

        return false;
    }
}
