/*
 * Reads reward chest rows from the "RewardChest" CSV, loaded once into a singleton. It finds a
 * chest by chestId and returns the id stored in one of its numbered reward columns.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class RewardChestManager
{
    private static RewardChestManager _instance;
    private List<Hashtable> _chestList;

    static RewardChestManager()
    {
        _instance = new RewardChestManager();
        if (_instance._chestList == null)
            _instance.loadChestList();
    }
    public static RewardChestManager sharedManager()
    {
        return _instance;
    }
    
    private void loadChestList()
    {
        this._chestList = Utils.readCommonDataCSV("RewardChest");
    }
    public int getChestNum()
    {
        if (this._chestList == null)
            return 0;
        return this._chestList.Count;
    }
    public Hashtable getChestInfo(int chestId)
    {
        // getChestNum returns 0 for a table that did not load, so this lookup then returns null.
        for (int i = 0; i < this.getChestNum(); i++)
        {
            Hashtable kInfo = this._chestList[i];
            int id = kInfo.valueForKey<int>("chestId", 0);
            if (id == chestId)
                return kInfo;
        }
        return null;
    }
    public int getReward(int chestId, int rewardIdx)
    {
        Hashtable kInfo = this.getChestInfo(chestId);
        if (kInfo == null)
            return 0;

        // rewardIdx is used as given; for example, 2 reads reward2. An index with no matching
        // column gives 0, and so does an unknown chest.
        string sKey = string.Format("reward{0}", rewardIdx);
        return kInfo.valueForKey<int>(sKey, 0);
    }
}
