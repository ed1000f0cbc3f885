/// <summary>
/// Kinds of attacker that are not players, as Skill.HitTargetInfo.attackerType carries them (the
/// values follow Skill.kCasterType...: a world boss counts as an npc, an enemy as a monster).
/// </summary>
public class IntelligentNpc
{
    public enum kType
    {
        none = 0,
        npc = 2,
        monster = 3,
    }
}
