/*
 * Loads the Room/Cat table into a singleton and replaces a null read with an empty list, so the
 * scans never meet a null table. Entries can be reached two ways: by position, to list them with
 * getFurnitureNum and getUniqueId, and by the uniqueId column, for the level, name and description
 * getters. An unknown uniqueId gives an unlock level of 99 and empty strings. Names and
 * descriptions go through Localization.
 */
using System.Collections.Generic;
using System.Collections;

public class CatManager
{

    private static CatManager _instance;

    private List<Hashtable> dataList;

    public CatManager()
    {
    }

    static CatManager()
    {
        _instance = new CatManager();
        _instance.loadDataList();
    }

    public static CatManager sharedManager()
    {
        return _instance;
    }

    void loadDataList()
    {

        dataList = Utils.readCommonDataCSV("Room/Cat");
        if (dataList == null)
        {
            dataList = new List<Hashtable>();
        }
    }

    public int getFurnitureNum()
    {
        if (dataList == null)
        {
            return 0;
        }

        return dataList.Count;
    }

    Hashtable getInfoByIdx(int idx)
    {
        // Only indexes at or past Count are turned into null here.
        if (idx >= dataList.Count)
        {
            return null;
        }

        return dataList[idx];
    }

    /// <summary>
    /// First-match linear scan on the uniqueId column, so if ids repeat the earlier row wins.
    /// </summary>
    Hashtable getInfoByUniqueId(int uniqueId)
    {
        for (int i = 0; i < dataList.Count; i++)
        {
            Hashtable info = dataList[i];
            int _uniqueId = info.valueForKey("uniqueId", 0);
            if (_uniqueId == uniqueId)
            {
                return info;
            }
        }

        return null;
    }

    public int getUniqueId(int idx)
    {
        Hashtable info = getInfoByIdx(idx);
        if (info == null)
        {
            return 0;
        }

        return info.valueForKey("uniqueId", 0);
    }

    public int getUnlockLevel(int uniqueId)
    {
        Hashtable info = getInfoByUniqueId(uniqueId);
        if (info == null)
        {
            // 99 is both the result for a missing row and the column fallback, so an unknown entry
            // reads as a high unlock level rather than 0.
            return 99;
        }

        return info.valueForKey("unlockLevel", 99);
    }

    public string getName(int uniqueId)
    {
        Hashtable info = getInfoByUniqueId(uniqueId);
        if (info == null)
        {
            return string.Empty;
        }

        string name = info.valueForKey("name", string.Empty);
        return Localization.Get(name);
    }

    public string getDescription(int uniqueId)
    {
        Hashtable info = getInfoByUniqueId(uniqueId);
        if (info == null)
        {
            return string.Empty;
        }

        string description = info.valueForKey("description", string.Empty);
        return Localization.Get(description);
    }

}
