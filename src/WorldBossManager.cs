/*
 * Looks up world boss settings in rows read once from the "WorldBoss" common-data CSV. The static
 * constructor creates the shared instance and loads the rows. Every getter finds the first row
 * whose bossType matches and reads one field from it. Each getter has a fixed result for an
 * unknown boss type.
 */
using System.Collections;
using System.Collections.Generic;

//世界BOSS管理类
public class WorldBossManager
{
	static WorldBossManager _instance;

	List<Hashtable> dataList;

	public WorldBossManager()
	{ }

	/// <summary>
	/// Runs once, before the first use of the class, so every caller of sharedManager sees the same
	/// list loaded a single time.
	/// </summary>
	static WorldBossManager()
	{
		_instance = new WorldBossManager();
		if(_instance.dataList == null)
		{
			_instance.loadDataList();
		}
	}

	public static WorldBossManager sharedManager()
	{
		return _instance;
	}

	private void loadDataList()
	{
		dataList = Utils.readCommonDataCSV("WorldBoss");
	}

	//获取某个Boss的模板信息
	public Hashtable getBossInfo(int bossType)
	{
		if(dataList == null)
		{
			return null;
		}
		// Linear scan that returns the first matching row, so a duplicated bossType in the CSV
		// hides any later rows. It returns null for an unknown type or an unloaded list.
		for(int i = 0; i < dataList.Count; i++)
		{
			Hashtable bossInfo = dataList[i];
			if(bossInfo.valueForKey("bossType", 0) == bossType)
			{
				return bossInfo;
			}
		}
		return null;
	}

	//获取Boss模板Id
	public int getModelId(int bossType)
	{
		Hashtable bossInfo = getBossInfo(bossType);
		if(bossInfo == null)
		{
			return 0;
		}

		return bossInfo.valueForKey("bossModel", 0);
	}

	//获取Boss颜色
	public int getModelColor(int bossType)
	{
		Hashtable bossInfo = getBossInfo(bossType);
		if(bossInfo == null)
		{
			// An unknown boss type gives 1 here, the same value passed to valueForKey for a
			// missing modelColor.
			return 1;
		}
		return bossInfo.valueForKey("modelColor", 1);
	}

	//获取Boss的HP
	public int getHpMax(int bossType)
	{
		Hashtable bossInfo = getBossInfo(bossType);
		if(bossInfo == null)
		{
			return 0;
		}
		
		return bossInfo.valueForKey("hp", 0);
	}
	
	//获取Boss的攻击力
	public int getAttackPower(int bossType)
	{
		Hashtable bossInfo = getBossInfo(bossType);
		if(bossInfo == null)
		{
			return 0;
		}
		return bossInfo.valueForKey("damage", 0);
	}

	//获取Boss的攻击范围
	public int getAttackRange(int bossType)
	{
		Hashtable bossInfo = getBossInfo(bossType);
		if(bossInfo == null)
		{
			return 0;
		}

		return bossInfo.valueForKey("attackRange", 0);
	}

	//获取Boss的技能Id
	public int getSkillId(int bossType)
	{
		Hashtable bossInfo = getBossInfo(bossType);
		if(bossInfo == null)
		{
			return 0;
		}
		
		// An unknown boss type gives 0, but 1 is passed to valueForKey for a row without skillId.
		return bossInfo.valueForKey("skillId", 1);
	}

	//获取Boss攻击的间隔时间最小值
	public int getAttackIntervalMin(int bossType)
	{
		Hashtable bossInfo = getBossInfo(bossType);
		if(bossInfo == null)
		{
			return 0;
		}
		return bossInfo.valueForKey("attTimeMin", 1);
	}

	//获取Boss攻击的间隔时间最大值
	public int getAttackIntervalMax(int bossType)
	{
		Hashtable bossInfo = getBossInfo(bossType);
		if(bossInfo == null)
		{
			return 0;
		}
		
		// An unknown boss type gives 0 for both interval bounds, while the valueForKey defaults
		// are 1 for the minimum and 10 for the maximum.
		return bossInfo.valueForKey("attTimeMax", 10);
	}

	//获取Boss的名字
	public string getBossName(int bossType)
	{
		Hashtable bossInfo = getBossInfo(bossType);
		if(bossInfo == null)
		{
			return string.Empty;
		}

		// The CSV stores a localization key, and the display name comes from Localization.Get.
		string bossName = bossInfo.valueForKey("bossName", string.Empty);
		return Localization.Get(bossName);
	}

	public int getBossRank(int bossType)
	{
		Hashtable bossInfo = getBossInfo(bossType);
		if(bossInfo == null)
		{
			// Rank is the only value besides modelColor whose unknown-type result is not 0: it is
			// 3.
			return 3;
		}
		return bossInfo.valueForKey("rank", 3);
	}
}
