/*
 * Builds player skills from numeric ids and holds helpers shared by the skill subclasses. create
 * maps an id to its Skill_ subclass and sets the id and caster. It then pulls range, cooldown,
 * period and damage factor from PlayerSkillManager, and only after that calls config, which
 * subclasses use to pick targets. hitCasterSelf reports a zero-damage hit on the caster through
 * onHitTargets.
 */
using UnityEngine;
using System.Collections.Generic;

public class PlayerSkill : Skill {
    /// <summary>
    /// These values are the ints that create switches on; an id it doesn't list makes it return
    /// null.
    /// </summary>
    public enum kSkillId
    {
        original = 1001,
        banker = 2001,
        soldier = 3001,
        detective = 4001,
        rockStar = 5001,
        ninja = 6001,
        bountyHunter = 7001,
        mage = 8001,
        knight = 9001,
        dinosaur = 10001,
        angel = 11001,
        duck = 12001,

        rushForward = 200001,
        jumpBackward = 200002,
        dragEnemy = 200003,
        speedBoost = 200004,
        dodgeBoost = 200005,
        mountainStand = 200006,
    }

    public static PlayerSkill create(int skillId, Player caster)
    {
        PlayerSkill playerSkill = null;
        switch (skillId)
        {
            case (int)kSkillId.original:
            // duck has no class of its own and shares Skill_Original.
            case (int)kSkillId.duck:
                playerSkill = new Skill_Original();
                break;

            case (int)kSkillId.banker:
                playerSkill = new Skill_Banker();
                break;

            case (int)kSkillId.detective:
                playerSkill = new Skill_Detective();
                break;

            case (int)kSkillId.soldier:
                playerSkill = new Skill_Soldier();
                break;

            case (int)kSkillId.rockStar:
                playerSkill = new Skill_RockStar();
                break;

            case (int)kSkillId.ninja:
                playerSkill = new Skill_Ninja();
                break;

            case (int)kSkillId.bountyHunter:
                playerSkill = new Skill_BountyHunter();
                break;

            case (int)kSkillId.mage:
                playerSkill = new Skill_Mage();
                break;

            case (int)kSkillId.knight:
                playerSkill = new Skill_Knight();
                break;

            case (int)kSkillId.dinosaur:
                playerSkill = new Skill_Dinosaur();
                break;

            case (int)kSkillId.angel:
                playerSkill = new Skill_Angel();
                break;

            // Super skill
            case (int)kSkillId.rushForward:
                playerSkill = new Skill_RushForward();
                break;

            case (int)kSkillId.jumpBackward:
                playerSkill = new Skill_JumpBackward();
                break;

            case (int)kSkillId.dragEnemy:
                playerSkill = new Skill_DragEnemy();
                break;

            case (int)kSkillId.speedBoost:
                playerSkill = new Skill_SpeedBoost();
                break;

            case (int)kSkillId.dodgeBoost:
                playerSkill = new Skill_DodgeBoost();
                break;

            case (int)kSkillId.mountainStand:
                playerSkill = new Skill_MountainStand();
                break;
        }

        if (null != playerSkill)
        {
            // Order matters here. config overrides read caster and call
            // findClosestTargetInAttackRange, which needs caster and attackRange set first. That
            // call also fills the cached possibleTargets, which later steps reuse.
            playerSkill.skillId = skillId;
            playerSkill.caster = caster;
            var playerSkillManager = PlayerSkillManager.sharedManager();
            playerSkill.attackRange = playerSkillManager.getSkillRange(skillId);
            playerSkill.cd = playerSkillManager.getSkillCoolDown(skillId);
            playerSkill.period = playerSkillManager.getSkillPeriod(skillId);
            playerSkill.damageFactor = playerSkillManager.getSkillDamageFactor(skillId);
            playerSkill.config();
        }

        // Null for an unknown id, with nothing configured.
        return playerSkill;
    }

    protected void hitCasterSelf()
    {
        // The two lists are parallel: entry i of the hit infos describes entry i of the targets,
        // as hitTargets expects.
        var hitInfoList = new List<HitTargetInfo>();
        var hitTargetList = new List<Player>();
        hitTargetList.Add(caster);

        // configHitTarget with damage 0 still fills in the attacker and target ids and showDamage.
        var hitInfo = configHitTarget(caster, 0);
        hitInfoList.Add(hitInfo);

        if (null != onHitTargets)
        {
            onHitTargets(hitTargetList, hitInfoList);
        }
    }

    /// <summary>
    /// The base version allows every cast; subclasses can override it to refuse.
    /// </summary>
    public virtual bool canCast()
    {
        return true;
    }
}
