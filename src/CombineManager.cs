/*
 * Serves the Combine table through a singleton loaded once by the static constructor. Each row
 * describes one formula: two input materials, each with an id and a count, and one result with an
 * id and a count. Every getter finds the row by formula id through getCombineInfo and reads one
 * column, returning 0 when the table or the row is missing.
 */
using System.Collections;
using System.Collections.Generic;
public class CombineManager
{
    private static CombineManager instance;

    private List<Hashtable> dataList;

    public CombineManager()
    {
    }

    static CombineManager()
    {
        instance = new CombineManager();
        instance.loadDataList();
    }

    public static CombineManager sharedManager()
    {
        return instance;
    }

    void loadDataList()
    {

        dataList = Utils.readCommonDataCSV("Combine");

    }

    /// <summary>
    /// Public so callers can read the whole row. It is a linear scan where the first row whose id
    /// column matches wins; null means there is no such formula or no table.
    /// </summary>
    public Hashtable getCombineInfo(int formulaId)
    {
        if (dataList == null)
        {
            return null;
        }

        for (int i = 0; i < dataList.Count; i++)
        {
            Hashtable info = dataList[i];
            int id = info.valueForKey("id", 0);
            if (id == formulaId)
            {
                return info;
            }
        }

        return null;
    }

    /// <summary>
    /// A result of 0 cannot tell an unknown formula apart from a row whose material1Id is 0. The
    /// same holds for the other getters below.
    /// </summary>
    public int getMaterial1Id(int formulaId)
    {
        Hashtable info = getCombineInfo(formulaId);
        if (info == null)
        {
            return 0;
        }

        return info.valueForKey("material1Id", 0);
    }

    public int getMaterial1Cnt(int formulaId)
    {
        Hashtable info = getCombineInfo(formulaId);
        if (info == null)
        {
            return 0;
        }

        return info.valueForKey("material1Cnt", 0);
    }

    public int getMaterial2Id(int formulaId)
    {
        Hashtable info = getCombineInfo(formulaId);
        if (info == null)
        {
            return 0;
        }

        return info.valueForKey("material2Id", 0);
    }

    public int getMaterial2Cnt(int formulaId)
    {
        Hashtable info = getCombineInfo(formulaId);
        if (info == null)
        {
            return 0;
        }

        return info.valueForKey("material2Cnt", 0);
    }

    public int getResultId(int formulaId)
    {
        Hashtable info = getCombineInfo(formulaId);
        if (info == null)
        {
            return 0;
        }

        return info.valueForKey("resultId", 0);
    }

    public int getResultCnt(int formulaId)
    {
        Hashtable info = getCombineInfo(formulaId);
        if (info == null)
        {
            return 0;
        }

        return info.valueForKey("resultCnt", 0);
    }

}
