/*
 * Guides a build quest with targetType 30100 and targetLevel 2 through three steps: the estate
 * button on the main scene, then the go-to-upgrade and start-upgrade objects passed in para. Every
 * step is blocked once guide flag 16384 is set, which happens when the start-upgrade step fires.
 */
using System.Collections;
using UnityEngine;

public class Guide_UpgradeVilla : Guide
{
    public enum kStep
    {
        pressEstateBtn = 0,
        goToUpgrade = 1,
        startUpgrade = 2,
    }

    public kStep step;

    protected override bool checkTrigger(int step, object para)
    {
        if (GuideController.current.getGuideFlag(16384L))
        {
            return false;
        }

        // Step 0 checks the quest passed in para; steps 1 and 2 search UserData instead, so for
        // them para need not be a quest.
        switch ((kStep)step)
        {
            case kStep.pressEstateBtn:
                {
                    if (para == null)
                    {
                        return false;
                    }

                    Quest quest = (Quest)para;
                    if (quest.type != Quest.kType.build)
                    {
                        return false;
                    }

                    // Only the pair 30100 and level 2 passes; for example, targetType 30100 with
                    // targetLevel 3 returns false.
                    Quest_Build buildQuest = (Quest_Build)quest;

                    if (buildQuest.targetType != 30100 ||
                        buildQuest.targetLevel != 2)
                    {
                        return false;
                    }

                    return true;
                }

            case kStep.goToUpgrade:
            case kStep.startUpgrade:
                {
                    if (!hasUpgradeVillaQuest())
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
            case kStep.pressEstateBtn:
                {
                    guide = CommonUI.createUI<UIStrongGuidePanel>(null, null);
                    guide.target = MainSceneController.sharedController().estateBtn;
                }
                break;

            case kStep.goToUpgrade:
                {
                    guide = CommonUI.createUI<UIStrongGuidePanel>(null, null);
                    guide.target = (GameObject)para;

                }
                break;

            case kStep.startUpgrade:
                {
                    guide = CommonUI.createUI<UIStrongGuidePanel>(null, null);
                    guide.target = (GameObject)para;


                    GuideController.current.setGuideFlag(16384L, true);
                }
                break;
        }
    }

    /// <summary>
    /// Status is not tested: any build quest with this type and level counts, accepted or not.
    /// </summary>
    bool hasUpgradeVillaQuest()
    {
        ArrayList list = UserData.sharedData().getQuests(Quest.kType.build);
        for (int i = 0; i < list.Count; i++)
        {
            Quest_Build quest = (Quest_Build)list[i];
            if (quest.targetType == 30100 &&
                quest.targetLevel == 2)
            {
                return true;
            }
        }

        return false;
    }
}
