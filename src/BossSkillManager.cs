/*
 * Serves boss combat data from three tables (skills, debuffs and buffs), each loaded once into a
 * shared singleton as a list of rows keyed by column name. A skill row points into the other two
 * tables through its debuffId and buffId columns, so a caller gets an id from the skill getters
 * and passes it to the matching debuff or buff getters. Every getter finds its row with a linear
 * scan and then reads one column. If the table is null or no row matches, the getter returns the
 * same default (0, 0f, empty string or false) that it passes to valueForKey.
 */
using System.Collections;
using System.Collections.Generic;

public class BossSkillManager
{
	/// <summary>
	/// Created and filled once by the static constructor, so every caller of sharedManager shares
	/// the same three tables.
	/// </summary>
	private static BossSkillManager _instance;
	/// <summary>
	/// Rows of the boss skill table, one Hashtable per row; if the read gave null, every skill
	/// getter returns its default.
	/// </summary>
	private List<Hashtable> skillList;
	/// <summary>
	/// Rows of the debuff table, searched by their debuffId column; skill rows refer to these
	/// through their own debuffId column.
	/// </summary>
	private List<Hashtable> debuffList;
	/// <summary>
	/// Rows of the buff table, searched by their buffId column; skill rows refer to these through
	/// their buffId column.
	/// </summary>
	private List<Hashtable> buffList;
	
    public BossSkillManager()
	{
	}
	
	/// <summary>
	/// Runs once, before the first use of any static member or instance, so sharedManager never
	/// hands out a manager whose tables are not loaded.
	/// </summary>
	static BossSkillManager()
	{
		_instance = new BossSkillManager();
		_instance.loadSkillList();
	}
	
	public static BossSkillManager sharedManager()
	{
		return _instance;
	}
	
	private void loadSkillList()
	{
		// The three reads are independent: if one table comes back null, only that table's getters
		// fall back to defaults.
		skillList = Utils.readCommonDataCSV("Skill/BossSkill");
		debuffList = Utils.readCommonDataCSV("Skill/BossDebuff");
		buffList = Utils.readCommonDataCSV("Skill/BossBuff");
	}
	
	/// <summary>
	/// Returns the first row whose skillId column equals the argument, so if ids repeat the earlier
	/// row wins. The column is read with 0 as its fallback value. The scan repeats on every getter
	/// call.
	/// </summary>
	private Hashtable getSkillInfo(int skillId)
	{
		if(skillList == null)
		{
			return null;
		}
		
		for(int i=0;i<skillList.Count;i++)
		{
			Hashtable info = skillList[i];
			int _skillId = info.valueForKey("skillId", 0);
			if(skillId == _skillId)
			{
				return info;
			}
		}
		
		return null;
	}
	
	/// <summary>
	/// Each skill getter follows this pattern: find the row, return a zero default if there is
	/// none, else read one column with the same default. An unknown skill id and a stored 0
	/// therefore look the same to the caller.
	/// </summary>
	public int getSkillType(int skillId)
	{
		Hashtable info = getSkillInfo(skillId);
		if(info == null)
		{
			return 0;
		}
		
		return info.valueForKey("skillType", 0);
	}
	
	public int getEffectId(int skillId)
	{
		Hashtable info = getSkillInfo(skillId);
		if(info == null)
		{
			return 0;
		}
		
		return info.valueForKey("effectId", 0);
	}
	
	public float getAttackRange(int skillId)
	{
		Hashtable info = getSkillInfo(skillId);
		if(info == null)
		{
			return 0f;
		}
		
		return info.valueForKey("range", 0f);
	}
	
	public float getDamageFactor(int skillId)
	{
		Hashtable info = getSkillInfo(skillId);
		if(info == null)
		{
			return 0f;
		}
		
		// Reads the column named damageCoe.
		return info.valueForKey("damageCoe", 0f);
	}
	
	public float getWarningTime(int skillId)
	{
		Hashtable info = getSkillInfo(skillId);
		if(info == null)
		{
			return 0f;
		}
		
		return info.valueForKey("warningTime", 0f);
	}
	
	public float getChargeTime(int skillId)
	{
		Hashtable info = getSkillInfo(skillId);
		if(info == null)
		{
			return 0f;
		}
		
		return info.valueForKey("chargeTime", 0f);
	}
	
	/// <summary>
	/// Feed the result into the getDebuff getters below; 0 means no usable debuff id was found for
	/// this skill.
	/// </summary>
	public int getDebuffId(int skillId)
	{
		Hashtable info = getSkillInfo(skillId);
		if(info == null)
		{
			return 0;
		}
		
		return info.valueForKey("debuffId", 0);
	}
	
	/// <summary>
	/// Feed the result into the getBuff getters below; 0 means no usable buff id was found for this
	/// skill.
	/// </summary>
	public int getBuffId(int skillId)
	{
		Hashtable info = getSkillInfo(skillId);
		if(info == null)
		{
			return 0;
		}
		
		return info.valueForKey("buffId", 0);
	}
	
	public float getBulletSpeed(int skillId)
	{
		Hashtable info = getSkillInfo(skillId);
		if(info == null)
		{
			return 0f;
		}
		
		return info.valueForKey("bulletSpeed", 0f);
	}
	
	public float getBulletSize(int skillId)
	{
		Hashtable info = getSkillInfo(skillId);
		if(info == null)
		{
			return 0f;
		}
		
		return info.valueForKey("bulletSize", 0f);
	}
	
	public float getBombRange(int skillId)
	{
		Hashtable info = getSkillInfo(skillId);
		if(info == null)
		{
			return 0f;
		}
		
		return info.valueForKey("bombRange", 0f);
	}
	
	public float getBombDuration(int skillId)
	{
		Hashtable info = getSkillInfo(skillId);
		if(info == null)
		{
			return 0f;
		}
		
		return info.valueForKey("bombDuration", 0f);
	}
	
	public float getBombJumpPower(int skillId)
	{
		Hashtable info = getSkillInfo(skillId);
		if(info == null)
		{
			return 0f;
		}
		
		return info.valueForKey("bombJumpPower", 0f);
	}
	
	/// <summary>
	/// Same first-match linear scan as getSkillInfo, but over the debuff table and its debuffId
	/// column.
	/// </summary>
	private Hashtable getDebuffInfo(int debuffId)
	{
		if(debuffList == null)
		{
			return null;
		}
		
		for(int i=0;i<debuffList.Count;i++)
		{
			Hashtable info = debuffList[i];
			int _debuffId = info.valueForKey("debuffId", 0);
			if(debuffId == _debuffId)
			{
				return info;
			}
		}
		
		return null;
	}
	
	public string getDebuffName(int debuffId)
	{
		Hashtable info = getDebuffInfo(debuffId);
		if(info == null)
		{
			return string.Empty;
		}
		
		// The stored string is returned as is and is not passed through Localization.
		return info.valueForKey("name", string.Empty);
	}
	
	public int getDebuffEffectId(int debuffId)
	{
		Hashtable info = getDebuffInfo(debuffId);
		if(info == null)
		{
			return 0;
		}
		
		return info.valueForKey("effectId", 0);
	}
	
	public float getDebuffMoveSlow(int debuffId)
	{
		Hashtable info = getDebuffInfo(debuffId);
		if(info == null)
		{
			return 0f;
		}
		
		return info.valueForKey("moveSlow", 0f);
	}
	
	public float getDebuffMoveClose(int debuffId)
	{
		Hashtable info = getDebuffInfo(debuffId);
		if(info == null)
		{
			return 0f;
		}
		
		return info.valueForKey("moveClose", 0f);
	}
	
	public float getDebuffAttackSlow(int debuffId)
	{
		Hashtable info = getDebuffInfo(debuffId);
		if(info == null)
		{
			return 0f;
		}
		
		return info.valueForKey("attackSlow", 0f);
	}
	
	public float getDebuffAttackClose(int debuffId)
	{
		Hashtable info = getDebuffInfo(debuffId);
		if(info == null)
		{
			return 0f;
		}
		
		return info.valueForKey("attackClose", 0f);
	}
	
	public float getDebuffEasyHurt(int debuffId)
	{
		Hashtable info = getDebuffInfo(debuffId);
		if(info == null)
		{
			return 0f;
		}
		
		return info.valueForKey("easyHurt", 0f);
	}
	
	public float getDebuffMoreCoinConsume(int debuffId)
	{
		Hashtable info = getDebuffInfo(debuffId);
		if(info == null)
		{
			return 0f;
		}
		
		return info.valueForKey("moreCoinConsume", 0f);
	}
	
	public int getDebuffDotDamage(int debuffId)
	{
		Hashtable info = getDebuffInfo(debuffId);
		if(info == null)
		{
			return 0;
		}
		
		return info.valueForKey("dotDamage", 0);
	}
	
	public int getDebuffDotCycle(int debuffId)
	{
		Hashtable info = getDebuffInfo(debuffId);
		if(info == null)
		{
			return 0;
		}
		
		return info.valueForKey("dotCycle", 0);
	}
	
	public int getDebuffTotalTime(int debuffId)
	{
		Hashtable info = getDebuffInfo(debuffId);
		if(info == null)
		{
			return 0;
		}
		
		return info.valueForKey("totalTime", 0);
	}
	
	public bool getDebuffComa(int debuffId)
	{
		Hashtable info = getDebuffInfo(debuffId);
		
		if(info == null)
		{
			return false;
		}
		
		// The coma column is stored as a number. Any value above 0, for example 1, gives true; 0,
		// a negative value or a missing row gives false.
		int value = info.valueForKey("coma", 0);
		return value > 0;
	}
	
	/// <summary>
	/// Same first-match linear scan, over the buff table and its buffId column.
	/// </summary>
	private Hashtable getBuffInfo(int buffId)
	{
		if(buffList == null)
		{
			return null;
		}
		
		for(int i=0;i<buffList.Count;i++)
		{
			Hashtable info = buffList[i];
			int _buffId = info.valueForKey("buffId", 0);
			if(buffId == _buffId)
			{
				return info;
			}
		}
		
		return null;
	}
	
	public string getBuffName(int buffId)
	{
		Hashtable info = getBuffInfo(buffId);
		if(info == null)
		{
			return string.Empty;
		}
		
		return info.valueForKey("name", string.Empty);
	}
	
	public float getBuffMoveFast(int buffId)
	{
		Hashtable info = getBuffInfo(buffId);
		if(info == null)
		{
			return 0f;
		}
		
		return info.valueForKey("moveFast", 0f);
	}
	
	public float getBuffAttackFast(int buffId)
	{
		Hashtable info = getBuffInfo(buffId);
		if(info == null)
		{
			return 0f;
		}
		
		return info.valueForKey("attackFast", 0f);
	}
	
	public float getBuffReduceHurt(int buffId)
	{
		Hashtable info = getBuffInfo(buffId);
		if(info == null)
		{
			return 0f;
		}
		
		return info.valueForKey("reduceHurt", 0f);
	}
	
	public float getBuffDodge(int buffId)
	{
		Hashtable info = getBuffInfo(buffId);
		if(info == null)
		{
			return 0f;
		}
		
		return info.valueForKey("dodge", 0f);
	}
	
	public float getBuffAttackFar(int buffId)
	{
		Hashtable info = getBuffInfo(buffId);
		if(info == null)
		{
			return 0f;
		}
		
		// Reads the column farAttackRange.
		return info.valueForKey("farAttackRange", 0f);
	}
	
	public float getBuffMoveFar(int buffId)
	{
		Hashtable info = getBuffInfo(buffId);
		if(info == null)
		{
			return 0f;
		}
		
		return info.valueForKey("moveFar", 0f);
	}
	
	public float getBuffLessCoinConsume(int buffId)
	{
		Hashtable info = getBuffInfo(buffId);
		if(info == null)
		{
			return 0f;
		}
		
		return info.valueForKey("lessCoinConsume", 0f);
	}
	
	public int getBuffHotHeal(int buffId)
	{
		Hashtable info = getBuffInfo(buffId);
		if(info == null)
		{
			return 0;
		}
		
		return info.valueForKey("hotHeal", 0);
	}
	
	public int getBuffHotCycle(int buffId)
	{
		Hashtable info = getBuffInfo(buffId);
		if(info == null)
		{
			return 0;
		}
		
		return info.valueForKey("hotCycle", 0);
	}
	
	public int getBuffTotalTime(int buffId)
	{
		Hashtable info = getBuffInfo(buffId);
		if(info == null)
		{
			return 0;
		}
		
		return info.valueForKey("totalTime", 0);
	}
}
