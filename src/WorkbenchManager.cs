/*
 * Holds workbench production and upgrade data. The static constructor eagerly loads the shared
 * "WorkbenchUpgrade" table, which has one row per classify value. Each classify's produce list is
 * read from its own CSV on first request and cached in _produceData as WorkbenchProduceInfo
 * entries. The upgrade getters read per-level columns from that classify's row, and the unlock
 * lookups fall back to 99 when nothing matches.
 */
using System.Collections;
using System.Collections.Generic;

/// <summary>
/// A serializable pair: a producible prop (id and amount) and the workbench level needed to produce
/// it.
/// </summary>
[System.Serializable]
public class WorkbenchProduceInfo
{
    public PropInfo prop;
    public int unlockLevel;
}
public class WorkbenchManager
{
    private static WorkbenchManager _instance;
    private List<Hashtable> upgradeList;
    private Dictionary<int, List<WorkbenchProduceInfo>> _produceData = new Dictionary<int, List<WorkbenchProduceInfo>>();

    static WorkbenchManager()
    {
        _instance = new WorkbenchManager();
        _instance.loadList();
    }
    public static WorkbenchManager sharedManager()
    {
        return _instance;
    }
    
    private void loadList()
    {
        this.upgradeList = Utils.readCommonDataCSV("Room/Workbench/WorkbenchUpgrade");
    }
    /// <summary>
    /// Later calls return the same cached list object, so any change a caller makes to it is seen
    /// by every later caller. If the read returns null, an empty list is cached instead.
    /// </summary>
    public List<WorkbenchProduceInfo> getProduceList(int classify)
    {
        if (this._produceData.ContainsKey(classify))
            return this._produceData[classify];

        string filename = string.Format("Room/Workbench/WorkbenchProduceList_{0}", classify);
        List<WorkbenchProduceInfo> produceList = new List<WorkbenchProduceInfo>();
        List<Hashtable> kArray = Utils.readCommonDataCSV(filename);
        if (kArray != null)
        {
            for (int i = 0; i < kArray.Count; i++)
            {
                Hashtable kInfo = kArray[i];
                int propId = kInfo.valueForKey<int>("propId", 0);
                int number = kInfo.valueForKey<int>("number", 0);
                // A row without an unlockLevel cell gets 99.
                int unlockLevel = kInfo.valueForKey<int>("unlockLevel", 99);

                WorkbenchProduceInfo info = new WorkbenchProduceInfo();
                info.prop = new PropInfo(propId, number);
                info.unlockLevel = unlockLevel;
                produceList.Add(info);
            }
        }

        this._produceData[classify] = produceList;

        return produceList;
    }
    public int getPropUnlockLevel(int classify, int propId)
    {
        List<WorkbenchProduceInfo> kArray = this.getProduceList(classify);
        if (kArray == null)
            return 99;

        for (int i=0; i<kArray.Count; i++)
        {
            // The first entry with a matching prop id wins; a prop that is not in the list gives
            // 99.
            if (propId == kArray[i].prop.propId)
                return kArray[i].unlockLevel;
        }

        return 99;
    }
    private Hashtable getUpgradeInfo(int classify)
    {
        if (upgradeList == null)
            return null;

        for (int i = 0; i < upgradeList.Count; i++)
        {
            Hashtable kInfo = upgradeList[i];
            int kClassify = kInfo.valueForKey<int>("classify", 0);
            if (kClassify == classify)
                return kInfo;
        }

        return null;
    }
    public int getUpgradeTime(int classify, int dstLv)
    {
        Hashtable kInfo = this.getUpgradeInfo(classify);
        if (kInfo == null)
            return 0;

        // dstLv names the column; for example, classify 2 at dstLv 4 reads timeLv4 from the
        // classify-2 row.
        string keyStr = string.Format("timeLv{0}", dstLv);
        return kInfo.valueForKey<int>(keyStr, 0);
    }
    public int getUpgradePrice(int classify, int dstLv)
    {
        Hashtable kInfo = this.getUpgradeInfo(classify);
        if (kInfo == null)
            return 0;

        // The price follows the same per-level pattern, using the column rscNumLv<dstLv>.
        string keyStr = string.Format("rscNumLv{0}", dstLv);
        return kInfo.valueForKey<int>(keyStr, 0);
    }
    public int getMaxLevel(int classify)
    {
        Hashtable kInfo = this.getUpgradeInfo(classify);
        if (kInfo == null)
            return 0;

        return kInfo.valueForKey<int>("maxLv", 0);
    }
    public int getUnlockBuildingLevel(int classify, int dstLv)
    {
        Hashtable kInfo = this.getUpgradeInfo(classify);
        if (kInfo == null)
            return 99;

        // In this column name the level sits in the middle: dstLv 3 reads lv3UnlockBuildingLv. An
        // unknown classify or a missing column gives 99.
        string keyStr = string.Format("lv{0}UnlockBuildingLv", dstLv);
        return kInfo.valueForKey<int>(keyStr, 99);
    }
}
