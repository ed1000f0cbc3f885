/*
 * Serves per-region communal tables. Each table is read from Estate/Communal_{regionId} the first
 * time that region is asked for and then kept in regionDataDict for the life of the singleton.
 * Every lookup takes both a communal id and a region id, finds the first row with that id in the
 * region's table, and reads one or more columns. When nothing is found it falls back to an empty
 * string, 0, kCommunalType.unknown, a zero coordinate or a default UniquePos. getCommunalList
 * returns a region's ids in table order.
 */
using System.Collections;
using System.Collections.Generic;

public class CommunalManager
{
	
	private static CommunalManager _instance;

	/// <summary>
	/// Maps each region id to its table; a region that has been requested stays here, even if its
	/// table is null.
	/// </summary>
	private Dictionary<int, List<Hashtable>> regionDataDict = new Dictionary<int, List<Hashtable>>();
	
	public CommunalManager()
	{
	}
	
	/// <summary>
	/// Unlike the other managers, nothing is read here; loading waits until a region is requested.
	/// </summary>
	static CommunalManager()
	{
		_instance = new CommunalManager();
	}
	
	public static CommunalManager sharedManager()
	{
		return _instance;
	}
	
	List<Hashtable> loadDataList(int regionId)
	{
		if(regionDataDict.ContainsKey(regionId))
		{
			return regionDataDict[regionId];
		}
		
		// Region 3, for example, reads Estate/Communal_3.
		string path = string.Format("Estate/Communal_{0}", regionId);
        List<Hashtable> dataList = Utils.readCommonDataCSV(path);
		
		// The result is cached even when it is null, so a region whose read failed is not read
		// again and keeps returning null.
		regionDataDict[regionId] = dataList;
		
		return dataList;
	}
	
	public Hashtable getCommunalInfo(int communalId, int regionId)
	{
		List<Hashtable> dataList = loadDataList(regionId);
		
		if(dataList == null)
		{
			return null;
		}
		
		Hashtable communalInfo = null;
		foreach(Hashtable info in dataList)
		{
			int _communalId = info.valueForKey("id",0);
			if(communalId == _communalId)
			{
				return info;
			}
		}
		
		return null;
	}
	
	public string getName(int communalId, int regionId)
	{
		Hashtable info = getCommunalInfo(communalId, regionId);
		if(info == null)
		{
			return string.Empty;
		}
		
		return info.valueForKey("name", string.Empty);
	}
	
	public int getEstateType(int communalId, int regionId)
	{
		Hashtable info = getCommunalInfo(communalId, regionId);
		if(info == null)
		{
			return 0;
		}
		return info.valueForKey("estateType", 0);
	}
	
	public kCommunalType getCommunalType(int communalId, int regionId) {
		Hashtable info = getCommunalInfo(communalId, regionId);
		if(info == null) {
			return kCommunalType.unknown;
		}
		return info.valueForKey("communalType", kCommunalType.unknown);
	}
	
	public LBSCoordinate getLola(int communalId, int regionId)
	{
		Hashtable info = getCommunalInfo(communalId, regionId);
		if(info == null)
		{
			return new LBSCoordinate(0,0);
		}
		
		float lo = info.valueForKey("lo" , 0f);
		float la = info.valueForKey("la" , 0f );
		// The lo column is passed first and la second to the LBSCoordinate constructor.
		return new LBSCoordinate(lo, la);
	}
	
	public UniquePos getUniquePos(int communalId, int regionId)
	{		
		Hashtable info = getCommunalInfo(communalId, regionId);
		if(info == null)
		{
			return new UniquePos();
		}
		
		int blockId = info.valueForKey("blockId",0);
		int brickX = info.valueForKey("brickX",0);
		int brickZ = info.valueForKey("brickZ",0);
		
		// The region comes from the argument, while the block and brick coordinates come from the
		// row.
		return new UniquePos(regionId, blockId, brickX, brickZ);
		
	}

	public string getCBDName(int communalId, int regionId)
	{
		Hashtable info = getCommunalInfo(communalId, regionId);
		if(info == null)
		{
			return string.Empty;
		}

		return info.valueForKey("CBDName",string.Empty);
	}
	
	public string getIconName(int communalId, int regionId) {
		Hashtable info = getCommunalInfo(communalId, regionId);
		if(info == null)
		{
			return string.Empty;
		}

		return info.valueForKey("iconName",string.Empty);
	}

	/// <summary>
	/// Never returns null: an unreadable region gives an empty list, and each row adds its id
	/// column, with 0 as the fallback.
	/// </summary>
	public List<int> getCommunalList(int regionId)
	{
		List<int> _communalList = new List<int>();
		List<Hashtable> dataList = loadDataList (regionId);
		if (dataList == null) {
			return _communalList;
		}
		for(int i=0;i<dataList.Count;i++)
		{
			Hashtable info = dataList[i];
			int id = info.valueForKey("id",0);
			_communalList.Add(id);
		}
		return _communalList;
	}

    public enum kCommunalType
    {
        unknown = 0,
        unique = 1,
        hospital = 2,
        school = 3,
        museum = 4,
        park = 5,
        business = 6
    }

}
