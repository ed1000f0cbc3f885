/*
 * Exposes quest definitions from the "Quest" CSV through a singleton loaded once in its static
 * constructor. getQuestInfo scans for a matching questId. For an unknown quest every getter falls
 * back to none type, NPC 0, empty text or an empty reward list. The name, dialog and goal-text
 * cells are localization keys resolved on each call, while goalJson is returned raw.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class QuestManager
{
    private static QuestManager _instance;
    private List<Hashtable> _questList;

    static QuestManager()
    {
        _instance = new QuestManager();
        if (_instance._questList == null)
            _instance.loadQuestList();
    }
    public static QuestManager sharedManager()
    {
        return _instance;
    }

    private void loadQuestList()
    {
        this._questList = Utils.readCommonDataCSV("Quest");
    }
    public int getQuestNum()
    {
        if (this._questList == null)
            return 0;
        return this._questList.Count;
    }
    public Hashtable getQuestInfo(int questId)
    {
        // getQuestNum returns 0 for a table that did not load, so the loop is skipped and the
        // result is null.
        for (int i = 0; i < this.getQuestNum(); i++)
        {
            Hashtable kInfo = this._questList[i];
            int id = kInfo.valueForKey<int>("questId", 0);
            if (id == questId)
                return kInfo;
        }
        return null;
    }
    public string getQuestName(int questId)
    {
        Hashtable kInfo = this.getQuestInfo(questId);
        if (kInfo == null)
            return string.Empty;

        string value = kInfo.valueForKey<string>("questName", string.Empty);
        return Localization.Get(value);
    }
    public Quest.kType getQuestType(int questId)
    {
        Hashtable kInfo = this.getQuestInfo(questId);
        if (kInfo == null)
            return Quest.kType.none;

        // The questType cell is read directly as Quest.kType through valueForKey.
        return kInfo.valueForKey<Quest.kType>("questType", Quest.kType.none);
    }
    public int getQuestNpc(int questId)
    {
        Hashtable kInfo = this.getQuestInfo(questId);
        if (kInfo == null)
            return 0;

        return kInfo.valueForKey<int>("questNpc", 0);
    }
    public List<PropInfo> getReward(int questId)
    {
        List<PropInfo> kList = new List<PropInfo>();

        Hashtable kInfo = this.getQuestInfo(questId);
        if (kInfo == null)
            return kList;

        // Reward slots 1 to 3 are read in order, and reading stops at the first slot whose id is
        // 0. Rewards must therefore be filled from slot 1 without gaps: with reward1=5, reward2=0
        // and reward3=7, only prop 5 is returned. The count is not checked and may be 0.
        for (int i = 1; i <= 3; i++)
        {
            string str = string.Format("reward{0}", i);
            int propId = (int)kInfo.valueForKey<int>(str, 0);
            if (propId == 0)
                break;

            str = string.Format("rewardNum{0}", i);
            int propNum = (int)kInfo.valueForKey<int>(str, 0);

            PropInfo kInfoReward = new PropInfo(propId, propNum);
            kList.Add(kInfoReward);
        }
        return kList;
    }
    public string getGoalJson(int questId)
    {
        Hashtable kInfo = this.getQuestInfo(questId);
        if (kInfo == null)
            return string.Empty;

        // Returned as stored, without localization.
        return kInfo.valueForKey<string>("goalJson", string.Empty);
    }
    public string getStartDialog(int questId)
    {
        Hashtable kInfo = this.getQuestInfo(questId);
        if (kInfo == null)
            return string.Empty;

        string value = kInfo.valueForKey<string>("startDialog", string.Empty);
        return Localization.Get(value);
    }
    public string getOnGoingDialog(int questId)
    {
        Hashtable kInfo = this.getQuestInfo(questId);
        if (kInfo == null)
            return string.Empty;

        string value = kInfo.valueForKey<string>("onGoingDialog", string.Empty);
        return Localization.Get(value);
    }
    public string getCompleteDialog(int questId)
    {
        Hashtable kInfo = this.getQuestInfo(questId);
        if (kInfo == null)
            return string.Empty;

        string value = kInfo.valueForKey<string>("completeDialog", string.Empty);
        return Localization.Get(value);
    }
    public string getGoalText(int questId)
    {
        Hashtable kInfo = this.getQuestInfo(questId);
        if (kInfo == null)
            return string.Empty;

        string value = kInfo.valueForKey<string>("goalText", string.Empty);
        return Localization.Get(value);
    }
}
