/*
 * Loads the BuildingPlate table once into a shared singleton and answers lookups by plate id. A
 * lookup returns the first row whose id column matches, and the price is 0 when no row is found.
 */
using System.Collections.Generic;
using System.Collections;

public class BuildingPlateManager
{

    private static BuildingPlateManager instance;

    private List<Hashtable> dataList;

    public BuildingPlateManager()
    {
    }

    static BuildingPlateManager()
    {
        instance = new BuildingPlateManager();
        instance.loadDataList();
    }

    public static BuildingPlateManager sharedManager()
    {
        return instance;
    }

    void loadDataList()
    {

        dataList = Utils.readCommonDataCSV("BuildingPlate");

    }

    public int getPlateNum()
    {
        if(dataList == null)
        {
            return 0;
        }
        return dataList.Count;
    }

    public Hashtable getPlateInfo(int plateId)
    {
        // The loop is bounded by getPlateNum, which gives 0 for a null table, so dataList is never
        // indexed when the read returned null.
        for (int i = 0; i < getPlateNum(); i++)
        {
            Hashtable info = dataList[i];
            int id = info.valueForKey("id", 0);
            if (id == plateId)
            {
                return info;
            }
        }

        return null;
    }

    public int getPlatePrice(int plateId)
    {
        Hashtable info = getPlateInfo(plateId);
        if (info == null)
        {
            return 0;
        }

        return info.valueForKey("price", 0);
    }

}
