/*
 * Reads player skill rows from "Skill/PlayerSkill" once into a singleton. It answers name,
 * description, range, cooldown, period and damage factor by skill id. getSkillInfo is private, so
 * callers see only the typed getters, and each returns 0 or empty text when the id is absent.
 */
using System.Collections;
using System.Collections.Generic;

public class PlayerSkillManager
{
    private static PlayerSkillManager _instance;
    private List<Hashtable> skillList;
    private List<Hashtable> debuffList;
    private List<Hashtable> buffList;

    static PlayerSkillManager()
    {
        _instance = new PlayerSkillManager();
        _instance.loadSkillList();
    }
    public static PlayerSkillManager sharedManager()
    {
        return _instance;
    }

    private void loadSkillList()
    {
        this.skillList = Utils.readCommonDataCSV("Skill/PlayerSkill");
    }
    /// <summary>
    /// The first row whose id column equals skillId wins. It returns null if no row matches or the
    /// table did not load.
    /// </summary>
    private Hashtable getSkillInfo(int skillId)
    {
        if (this.skillList == null)
            return null;

        for (int i = 0; i < this.skillList.Count; i++)
        {
            Hashtable kInfo = this.skillList[i];
            if (skillId == kInfo.valueForKey<int>("id", 0))
                return kInfo;
        }
        return null;
    }
    public string getSkillName(int skillId)
    {
        Hashtable kInfo = this.getSkillInfo(skillId);
        if (kInfo == null)
            return string.Empty;

        // The name cell is a key passed to Localization.Get, not display text; the description
        // works the same way.
        string sValue = kInfo.valueForKey<string>("name", string.Empty);
        return Localization.Get(sValue);
    }
    public string getSkillDescription(int skillId)
    {
        Hashtable kInfo = this.getSkillInfo(skillId);
        if (kInfo == null)
            return string.Empty;

        string sValue = kInfo.valueForKey<string>("skillDescription", string.Empty);
        return Localization.Get(sValue);
    }
    public int getSkillRange(int skillId)
    {
        Hashtable kInfo = this.getSkillInfo(skillId);
        if (kInfo == null)
            return 0;

        return kInfo.valueForKey<int>("skillRange", 0);
    }
    /// <summary>
    /// cd, period and damageFactor are read as floats, while skillRange is read as an int.
    /// </summary>
    public float getSkillCoolDown(int skillId)
    {
        Hashtable kInfo = this.getSkillInfo(skillId);
        if (kInfo == null)
            return 0f;

        return kInfo.valueForKey<float>("cd", 0f);
    }
    public float getSkillPeriod(int skillId)
    {
        Hashtable kInfo = this.getSkillInfo(skillId);
        if (kInfo == null)
            return 0f;

        return kInfo.valueForKey<float>("period", 0f);
    }
    public float getSkillDamageFactor(int skillId)
    {
        Hashtable kInfo = this.getSkillInfo(skillId);
        if (kInfo == null)
            return 0f;

        return kInfo.valueForKey<float>("damageFactor", 0f);
    }
}
