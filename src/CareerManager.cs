/*
 * Holds the career table in a singleton built by the static constructor and returns per-career
 * values looked up by the careerId column. Every getter first finds the row through getCareerInfo
 * and falls back to a default (0, an empty string, 0.5 or null) when no row exists. Names and
 * descriptions are picked by building a column name from the sex and a color number, and the text
 * is then passed through Localization. Resource costs are collected from up to three numbered
 * column pairs per color into PropInfo objects.
 */
using System.Collections;
using System.Collections.Generic;

public class CareerManager
{
    private static CareerManager _instance;

	private List<Hashtable> _careerList;
    
    public CareerManager()
    {
        
    }

    /// <summary>
    /// The list is null right after construction, so this branch always runs. The empty list it
    /// assigns is then replaced by whatever loadCareerList reads, which may be null.
    /// </summary>
    static CareerManager()
    {
        _instance = new CareerManager();
        if (_instance._careerList == null)
        {
            _instance._careerList = new List<Hashtable>();
            _instance.loadCareerList();
        }

    }

    public static CareerManager sharedManager()
    {
        return _instance;
    }


    void loadCareerList()
    {
        _careerList = Utils.readCommonDataCSV("Career");
    }

    /// <summary>
    /// Returns the first row whose careerId column equals the argument; null when the table is null
    /// or no row matches.
    /// </summary>
    public Hashtable getCareerInfo(int careerId)
    {
        if (_careerList == null)
        {
            return null;
        }
        Hashtable careerInfo = null;
        foreach (Hashtable info in _careerList)
        {
            int _careerId = info.valueForKey("careerId", 0);
            if (_careerId == careerId)
            {
                careerInfo = info;
                break;
            }
        }
        return careerInfo;
    }


	
	public string getCareerName(int careerId, kSex sex, int color)
	{
		Hashtable info = getCareerInfo(careerId);
		if(info == null)
		{
			return string.Empty;
		}
		
		// The color is folded into the column name: a male with color 2 reads maleCareerName2. Any
		// sex other than male or female reads an empty key.
		string key;
		if(sex == kSex.male)
		{
			key = string.Format("maleCareerName{0}", color);
		}
		else if(sex == kSex.female)
		{
			key = string.Format("femaleCareerName{0}", color);
		}
		else
		{
			key = string.Empty;
		}
		
		string name = info.valueForKey(key, string.Empty);
		// The column holds a localization key, not display text; even an empty key is passed to
		// Localization.Get.
		return Localization.Get(name);
	}
	
	public string getDescription(int careerId , int color)
	{
		Hashtable info = getCareerInfo(careerId);
		if(info == null)
		{
			return string.Empty;
		}
		
		string key = string.Format("description{0}", color);
		string description = info.valueForKey(key, string.Empty);
		return Localization.Get(description);
	}
	
	public int getCareerModel(int careerId, kSex sex)
	{
		Hashtable info = getCareerInfo(careerId);
		if(info == null)
		{
			return 0;
		}
		
		string key;
		if(sex == kSex.male)
		{
			key = "maleModel";
		}
		else if(sex == kSex.female)
		{
			key = "femaleModel";
		}
		else
		{
			key = string.Empty;
		}
		
		int modelId = info.valueForKey(key, 0);
		return modelId;
	}

    public int getAttackPower(int careerId, int apLv = 1)
    {
        Hashtable info = getCareerInfo(careerId);
        if (info == null)
        {
            return 0;
        }

        string key;
        key = "attackPower";

        int value = info.valueForKey(key, 0);
        return value;
    }

    public int getAttackRange(int careerId)
    {
        Hashtable info = getCareerInfo(careerId);
        if (info == null)
        {
            return 0;
        }

        string key;
        key = "attackRange";

        int value = info.valueForKey(key, 0);
        return value;
    }

    /// <summary>
    /// This getter defaults to 0.5 instead of 0, both for an unknown career and as the column
    /// fallback.
    /// </summary>
    public float getAttackInterval(int careerId)
    {
        Hashtable info = getCareerInfo(careerId);
        if (info == null)
        {
            return 0.5f;
        }

        string key;
        key = "attackInterval";

        float value = info.valueForKey(key, 0.5f);
        return value;
    }

    public int getAgility(int careerId)
    {
        Hashtable info = getCareerInfo(careerId);
        if (info == null)
        {
            return 0;
        }
        
        string key;
        key = "agility";
        
        int value = info.valueForKey(key, 0);
        return value;
    }

    public int getLuck(int careerId)
    {
        Hashtable info = getCareerInfo(careerId);
        if (info == null)
        {
            return 0;
        }
        
        string key;
        key = "luck";
        
        int value = info.valueForKey(key, 0);
        return value;
    }


	public int getUnlockPrice(int careerId)
	{
		Hashtable info = getCareerInfo(careerId);
		if(info == null)
		{
			return 0;
		}
		
		string key = "unlockPrice";
		
		int value = info.valueForKey(key, 0);
		return value;
	}
	
	/// <summary>
	/// Returns null for an unknown career but an empty list for a known career with no costs, so
	/// callers must handle both.
	/// </summary>
	public List<PropInfo> getProduceConsume(int careerId, int color)
	{
		Hashtable info = getCareerInfo(careerId);
		if(info == null)
		{
			return null;
		}
		
		List<PropInfo> produceConsume = new List<PropInfo>();
		// Reads slots 1 to 3 for the given color: color 2 reads color2Rsc1 and color2Rsc1Number,
		// then color2Rsc2 and so on. A slot is skipped if its prop id or its count is 0, and later
		// slots are still read after such a gap.
		for(int count = 1;count <= 3; count++)
		{
			string tempKey = string.Format("color{0}Rsc{1}", color , count);
			int propId = info.valueForKey(tempKey, 0);
			if(propId == 0)
			{
				continue;
			}
			
			tempKey = string.Format("color{0}Rsc{1}Number", color, count);
			int consumeNum = info.valueForKey(tempKey, 0);
			if(consumeNum == 0)
			{
				continue;
			}
			
			PropInfo prop = new PropInfo(propId, consumeNum);
			produceConsume.Add(prop);
		}
		
		return produceConsume;
	}
	
	public int getSkillId(int careerId)
	{
		Hashtable info = getCareerInfo(careerId);
		if(info == null)
		{
			return 0;
		}
		
		string key = "skillId";
		
		int skillId = info.valueForKey(key, 0);
		return skillId;
	}

	public int getDemandReputation(int careerId)
	{
		Hashtable info = getCareerInfo(careerId);
		if(info == null)
			return 0;
		
		string key = "demandReputation";
		
		int demandReputation = info.valueForKey(key,0);
		return demandReputation;
	}
}
