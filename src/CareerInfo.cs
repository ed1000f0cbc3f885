using UnityEngine;

/// <summary>
/// A career (clothes) and its color. Only careerId and color are stored; the other properties are
/// looked up in CareerManager on every read.
/// </summary>
[System.Serializable]
public class CareerInfo
{
    public int careerId;
    public int color;

    public CareerInfo() {}

    public CareerInfo(int careerId, int color)
    {
        this.careerId = careerId;
        this.color = color;
    }

    public int getModelId(kSex sex)
    {
        return CareerManager.sharedManager().getCareerModel(careerId, sex);
    }

    public int attackPower
    {
        get {
            return CareerManager.sharedManager().getAttackPower(careerId);
        }
    }

    public int attackRange
    {
        get {
            return CareerManager.sharedManager().getAttackRange(careerId);
        }
    }

    public float attackInterval
    {
        get {
            return CareerManager.sharedManager().getAttackInterval(careerId);
        }
    }

    public int agility
    {
        get {
            return CareerManager.sharedManager().getAgility(careerId);
        }
    }

    public int luck
    {
        get {
            return CareerManager.sharedManager().getLuck(careerId);
        }
    }

    public int skillId
    {
        get {
            return CareerManager.sharedManager().getSkillId(careerId);
        }
    }

    public int demandReputation
    {
        get {
            return CareerManager.sharedManager().getDemandReputation(careerId);
        }
    }

    /// <summary>
    /// The same career in another color is another set of clothes, so both are compared.
    /// </summary>
    public bool isSameCareer(CareerInfo career)
    {
        if (career == null)
            return false;

        return career.careerId == careerId && career.color == color;
    }
}
