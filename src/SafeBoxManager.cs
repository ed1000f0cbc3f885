/*
 * Maps safe-box levels to model, capacity, required home level and upgrade price, using rows from
 * "Room/Safe" loaded once into a singleton. getLevelInfo finds the row whose safeLevel equals the
 * requested level. Every getter returns 0 when no row matches.
 */
using System.Collections;
using System.Collections.Generic;

public class SafeBoxManager
{
    private static SafeBoxManager _instance;
    private List<Hashtable> _levelList;

    static SafeBoxManager()
    {
        _instance = new SafeBoxManager();
        if (_instance._levelList == null)
            _instance.loadLevelList();
    }
    public static SafeBoxManager sharedManager()
    {
        return _instance;
    }
    
    private void loadLevelList()
    {
        this._levelList = Utils.readCommonDataCSV("Room/Safe");
    }
    public int getLevelNum()
    {
        return this._levelList.Count;
    }
    /// <summary>
    /// A linear scan over all rows, so the rows need not be sorted by level; the first match wins.
    /// </summary>
    public Hashtable getLevelInfo(int level)
    {
        for (int i = 0; i < this.getLevelNum(); i++)
        {
            Hashtable kInfo = this._levelList[i];
            int id = kInfo.valueForKey<int>("safeLevel", 0);
            if (id == level)
                return kInfo;
        }
        return null;
    }
    public int getModelId(int level)
    {
        Hashtable kInfo = this.getLevelInfo(level);
        if (kInfo == null)
            return 0;
        return kInfo.valueForKey<int>("safeModel", 0);
    }
    public int getCapacity(int level)
    {
        Hashtable kInfo = this.getLevelInfo(level);
        if (kInfo == null)
            return 0;
        return kInfo.valueForKey<int>("safeCapacity", 0);
    }
    public int getUnlockHomeLevel(int level)
    {
        Hashtable kInfo = this.getLevelInfo(level);
        if (kInfo == null)
            return 0;
        return kInfo.valueForKey<int>("safeUnlockHomeLevel", 0);
    }
    /// <summary>
    /// The price of reaching dstLevel is stored on the target level's row, so upgrading from level
    /// 2 to level 3 reads safeUpgradePrice from the level-3 row.
    /// </summary>
    public int getUpgradePrice(int dstLevel)
    {
        Hashtable kInfo = this.getLevelInfo(dstLevel);
        if (kInfo == null)
            return 0;
        return kInfo.valueForKey<int>("safeUpgradePrice", 0);
    }
}
