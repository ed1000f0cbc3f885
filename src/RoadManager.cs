/*
 * Returns road names per region. Each region's "RoadName_<region>" CSV is read on first request
 * and cached in regionDataDict. The static constructor only creates the instance, so nothing is
 * loaded until getRoadName is called.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class RoadManager
{
    private static RoadManager _instance;
    private Dictionary<int, List<Hashtable>> regionDataDict = new Dictionary<int, List<Hashtable>>();

    static RoadManager()
    {
        _instance = new RoadManager();
    }
    public static RoadManager sharedManager()
    {
        return _instance;
    }

    private List<Hashtable> loadRoadList(int regionId)
    {
        // Each region is read at most once. A null result from the read is also stored, so a
        // region whose read returned null is not read again.
        if (this.regionDataDict.ContainsKey(regionId)) {
            return this.regionDataDict[regionId];
        }

        string filename = string.Format("RoadName_{0}", regionId);
        List<Hashtable> data = Utils.readCommonDataCSV(filename);
        this.regionDataDict[regionId] = data;

        return data;
    }
    private Hashtable getRoadInfo(int roadId, int regionId)
    {
        List<Hashtable> roadList = this.loadRoadList(regionId);
        if (roadList == null)
            return null;

        for (int i = 0; i < roadList.Count; i++)
        {
            Hashtable kInfo = roadList[i];
            int id = kInfo.valueForKey<int>("id", 0);
            if (id == roadId)
                return kInfo;
        }

        return null;
    }
    public string getRoadName(int roadId, int regionId)
    {
        Hashtable kInfo = this.getRoadInfo(roadId, regionId);
        if (kInfo == null)
            return string.Empty;

        // The name is returned as stored, without passing through Localization.
        return kInfo.valueForKey<string>("name", string.Empty);
    }
}
