/*
 * Base class for a skill cast by a Player, holding the shared rules for turning a cast into
 * damage. A skill picks targets from a lazily cached list built by caster type and narrows it by
 * attackRange. It builds one HitTargetInfo per target with configHitTarget and hands the parallel
 * lists to onHitTargets. hitTargets later runs each info through adjustDamage before hitTarget
 * applies it. Caster and target kinds are found from which component the Player carries.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

public class Skill {
    public const int kCasterTypeUnknown = 0;
    public const int kCasterTypePlayer = 1;
    public const int kCasterTypeBoss = 2;
    public const int kCasterTypeEnemy = 3;
    /// <summary>
    /// Caster and target constants share values (Me is 4 in both), so code can compare one against
    /// the other.
    /// </summary>
    public const int kCasterTypeMe = 4;

    public const int kTargetTypeUnknown = 0;
    public const int kTargetTypePlayer = 1;
    public const int kTargetTypeBoss = 2;
    public const int kTargetTypeEnemy = 3;
    public const int kTargetTypeMe = 4;

    // The same numbers by name: PLAYER is the local character, OTHERPLAYER another player.
    public enum kType {
        OTHERPLAYER = kCasterTypePlayer,
        boss = kCasterTypeBoss,
        PLAYER = kCasterTypeMe
    }

    /// <summary>
    /// Describes one hit on one target. configHitTarget fills it and adjustDamage adjusts it before
    /// the target's hurtOnce and afterHurt consume it.
    /// </summary>
    [Serializable]
    public class HitTargetInfo {
        public string targetId;
        public int    targetType;
        public int    damage;

        public int    enemyType;
        public int    modelId;
        public int    hp;
        public string enemyPointId;
        public bool   farmed; // 是否是首杀

        public int    bossType;

        public string attackerId;
        public int    attackerType;

        public bool   resist;
        public bool   miss;
        public bool   critical;

        public bool   die;
        public List<PropInfo> loot;

        public bool   showDamage;

        public int    skillId;

        /// <summary>
        /// The order of steps decides the result. An immortal buff zeroes damage and sets resist,
        /// then a dodge roll can zero it and set miss. Only after that does each debuff multiply by
        /// (1 + easyHurt), rounding up, and each buff by (1 - reduceHurt), rounding down. Example:
        /// 101 with easyHurt 0.2 gives 122 (121.2 rounded up), and reduceHurt 0.25 then gives 91
        /// (91.5 rounded down). A null target leaves damage as it is.
        /// </summary>
        public void adjustDamage(Player target)
        {
            if (null == target)
            {
                return;
            }

            for (int i = 0; i < target.buffList.Count; ++i)
            {
                Buff buff = target.buffList[i];
                if (buff.immortal)
                {
                    damage = 0;
                    resist = true;
                    return;
                }
            }

            float dodge = target.getDodge();
            // Random.value lies in [0, 1], so a dodge of 0.3 misses about three hits in ten.
            if (UnityEngine.Random.value < dodge)
            {
                damage = 0;
                miss = true;
                return;
            }

            for (int i = 0; i < target.debuffList.Count; ++i)
            {
                Debuff debuff = target.debuffList[i];
                damage = Mathf.CeilToInt(damage * (1 + debuff.easyHurt));
            }

            for (int i = 0; i < target.buffList.Count; ++i)
            {
                Buff buff = target.buffList[i];
                damage = Mathf.FloorToInt(damage * (1 - buff.reduceHurt));
            }

            // Reached when reduceHurt values push the factor below zero, which would otherwise
            // give negative damage.
            if (damage < 0)
            {
                damage = 0;
            }
        }
    }

    public float attackRange;
    public bool isTargetSpell;

    public Player caster;
    public Player castTarget;

    private List<Player> _possibleTargets;
    /// <summary>
    /// Computed on first read and then cached for the skill's lifetime, so later scene changes,
    /// such as newly spawned enemies, aren't seen by this instance.
    /// </summary>
    public List<Player> possibleTargets
    {
        get
        {
            if (null == _possibleTargets)
            {
                _possibleTargets = getPossibleHitTargets();
            }

            return _possibleTargets;
        }
    }

    /// <summary>
    /// Receives a target list and a hit info list that match by index.
    /// </summary>
    public Action<List<Player>, List<HitTargetInfo>> onHitTargets;

    public int    skillId;
    public bool   showAttackAnimate = true;

    public int    totalCoin;
    public float  chargeTime;
    public float  cd;
    public float  period;
    /// <summary>
    /// Defaults to 1; create overwrites it from PlayerSkillManager.
    /// </summary>
    public float  damageFactor = 1.0f;

    protected virtual void config()
    {
        // To override. Init all info of the skill
    }

    /// <summary>
    /// Plays the caster's attack animation when it is enabled and the caster is active, then starts
    /// castTask on CoroutineHelper.current, where subclasses pick and report their hits.
    /// </summary>
    public virtual void cast(Action<Hashtable> completion = null)
    {
        // To Override. Show Attack Action
        if (showAttackAnimate && null != caster &&
            null != caster.gameObject && caster.gameObject.active)
        {
            if (null != castTarget)
            {
                caster.playerAttack(castTarget.gameObject);
            }
            else
            {
                caster.playerAttack(null);
            }
        }

        CoroutineHelper.current.StartCoroutine(castTask());
    }

    protected virtual IEnumerator castTask()
    {
        yield break;
    }

    /// <summary>
    /// Fills in ids by caster and target kind. The damage stored here is the raw value, before
    /// adjustDamage runs in hitTargets.
    /// </summary>
    public HitTargetInfo configHitTarget(Player target,
                                         int damage)
    {
        // Config common info of hittarget
        var info = new HitTargetInfo();
        info.attackerType = getCasterType();
        info.targetType = (int)getTargetType(target);
        info.skillId = skillId;
        info.damage = damage;

        // showDamage is on for my own and enemy attacks and off for another player's. For a boss
        // it is on only when the boss hits my character.
        switch (info.attackerType)
        {
            case kCasterTypeMe:
                info.attackerId = UserData.getId();
                info.showDamage = true;
                break;

            case kCasterTypePlayer:
                var otherChar = (OtherPlayer)caster;
                info.attackerId = otherChar.playerInfo.id;
                info.showDamage = false;
                break;

            case kCasterTypeEnemy:
                var enemy = (Enemy)caster;
                info.attackerId = enemy.enemyId;
                info.showDamage = true;
                break;

            case kCasterTypeBoss:
                var boss = (WorldBoss)caster;
                info.attackerId = boss.info.bossId;
                info.showDamage = (kTargetTypeMe == info.targetType);
                break;
        }

        switch (info.targetType)
        {
            case kTargetTypePlayer:
                var otherChar = (OtherPlayer)target;
                info.targetId = otherChar.userId;
                break;

            case kTargetTypeEnemy:
                var enemy = (Enemy)target;
                // This changes state: the enemy's local hp drops by this raw damage right away,
                // and farmed marks the hit that takes it to 0 or below. Example: hp 50 and damage
                // 60 leave hp -10 with farmed true, while an enemy already at 0 gets farmed false.
                if (enemy.hp > 0)
                {
                    enemy.hp -= damage;
                    info.farmed = (enemy.hp <= 0) ? true : false;
                }
                else
                {
                    info.farmed = false;
                }
                info.targetId = enemy.enemyId;
                info.modelId = enemy.model.modelId;
                info.enemyType = enemy.enemyType;
                info.hp = enemy.hp;
                info.enemyPointId = enemy.enemyPoint.pointId;
                break;

            case kTargetTypeBoss:
                var boss = (WorldBoss)target;
                info.targetId = boss.info.bossId;
                info.bossType = boss.info.type;
                break;

            case kTargetTypeMe:
                info.targetId = UserData.getId();
                break;
        }

        return info;
    }

    protected int getCasterType()
    {
        return getCasterType(caster);
    }

    /// <summary>
    /// Checks components in a fixed order and the first match wins: MyCharacter, OtherPlayer,
    /// Enemy, then WorldBoss. A null caster, or one with none of these, gives Unknown.
    /// </summary>
    public static int getCasterType(Player caster)
    {
        if (null == caster)
        {
            return kCasterTypeUnknown;
        }

        var myChar = caster.GetComponent<MyCharacter>();
        if (null != myChar)
        {
            return kCasterTypeMe;
        }

        var otherChar = caster.GetComponent<OtherPlayer>();
        if (null != otherChar)
        {
            return kCasterTypePlayer;
        }

        var enemy = caster.GetComponent<Enemy>();
        if (null != enemy)
        {
            return kCasterTypeEnemy;
        }

        var boss = caster.GetComponent<WorldBoss>();
        if (null != boss)
        {
            return kCasterTypeBoss;
        }

        return kCasterTypeUnknown;
    }

    /// <summary>
    /// Uses the same order as getCasterType but returns the target constants.
    /// </summary>
    public static int getTargetType(Player target)
    {
        if (null == target)
        {
            return kTargetTypeUnknown;
        }

        var myChar = target.GetComponent<MyCharacter>();
        if (null != myChar)
        {
            return kTargetTypeMe;
        }

        var otherChar = target.GetComponent<OtherPlayer>();
        if (null != otherChar)
        {
            return kTargetTypePlayer;
        }

        var enemy = target.GetComponent<Enemy>();
        if (null != enemy)
        {
            return kTargetTypeEnemy;
        }

        var boss = target.GetComponent<WorldBoss>();
        if (null != boss)
        {
            return kTargetTypeBoss;
        }

        return kTargetTypeUnknown;
    }

    /// <summary>
    /// Who can be hit depends on the caster. A boss hits my character (unless dying) plus all other
    /// players. My character hits other players, living enemies and bosses. An enemy hits only my
    /// character (unless dying). Another player hits my character (unless dying), every other
    /// player but itself, and bosses. An unknown caster or a missing scene controller gives an
    /// empty list.
    /// </summary>
    protected List<Player> getPossibleHitTargets()
    {
        var retList = new List<Player>();

        var mainController = MainSceneController.sharedController();
        if (null == mainController)
        {
            return retList;
        }

        var myCharacter = mainController.myCharacter;
        var playerList = mainController.players;
        var enemyList = mainController.enemies;
        var bossList = mainController.worldBossNode.
                                      GetComponentsInChildren<WorldBoss>();

        switch (getCasterType())
        {
            case kCasterTypeBoss:
                if (!UserData.sharedData().resilience.dying)
                {
                    retList.Add(myCharacter);
                }
                foreach (var other in playerList)
                {
                    retList.Add(other);
                }
                break;

            case kCasterTypeMe:
                foreach (var other in playerList)
                {
                    retList.Add(other);
                }
                foreach (var enemy in enemyList)
                {
                    if (enemy.hp > 0)
                    {
                        retList.Add(enemy);
                    }
                }
                for (int i = 0; i < bossList.Length; ++i)
                {
                    var boss = bossList[i];
                    retList.Add(boss);
                }
                break;

            case kCasterTypeEnemy:
                if (!UserData.sharedData().resilience.dying)
                {
                    retList.Add(myCharacter);
                }
                break;

            case kCasterTypePlayer:
                if (!UserData.sharedData().resilience.dying)
                {
                    retList.Add(myCharacter);
                }
                foreach (var other in playerList)
                {
                    if (other.gameObject != caster.gameObject)
                    {
                        retList.Add(other);
                    }
                }
                for (int i = 0; i < bossList.Length; ++i)
                {
                    var boss = bossList[i];
                    retList.Add(boss);
                }
                break;
        }

        return retList;
    }

    /// <summary>
    /// Bosses win over anything else in range. The first boss within attackRange (inclusive)
    /// replaces a non-boss best, later non-bosses are then skipped, and among bosses the closer one
    /// wins. A non-boss must be strictly closer than the current best, which starts at attackRange.
    /// Example with range 5: an enemy at 2 and a boss at 4 give the boss. Returns null if nothing
    /// qualifies.
    /// </summary>
    public Player findClosestTargetInAttackRange(
        List<Player> shortList = null)
    {
        var minDistance = attackRange;
        Player minTarget = null;
        
        if (null == shortList)
        {
            shortList = possibleTargets;
        }

        for (int i = 0; i < shortList.Count; ++i)
        {
            var target = shortList[i];
            var distance = Vector3.Distance(target.transform.position,
                                            caster.transform.position);
            // 优先boss
            if (kTargetTypeBoss == getTargetType(target) &&
                kTargetTypeBoss != getTargetType(minTarget))
            {
                if (distance <= attackRange)
                {
                    minTarget = target;
                    minDistance = distance;
                }
            }
            else if (kTargetTypeBoss != getTargetType(target) &&
                     kTargetTypeBoss == getTargetType(minTarget))
            {
                continue;
            }

            else if (distance < minDistance)
            {
                minTarget = target;
                minDistance = distance;
            }
        }

        return minTarget;
    }

    protected List<Player> findTargetsInRange(List<Player> shortList = null)
    {
        var retList = new List<Player>();

        if (null == shortList)
        {
            shortList = possibleTargets;
        }

        for (int i = 0; i < shortList.Count; ++i)
        {
            var target = shortList[i];
            // Null entries are skipped. The range test is strict, so a target exactly at
            // attackRange is left out here, though findClosestTargetInAttackRange accepts a boss
            // at that distance.
            if (null == target || null == target.gameObject)
            {
                continue;
            }
            var distance = Vector3.Distance(target.transform.position,
                                            caster.transform.position);
            if (distance < attackRange)
            {
                retList.Add(target);
            }
        }

        return retList;
    }

    public void hitTargets(List<Player> targets,
                           List<HitTargetInfo> hurtInfos)
    {
        if (null == targets || null == hurtInfos)
        {
            return;
        }

        // The lists pair by index and extra entries on either side are ignored, so 3 targets with
        // 2 infos hit only the first two.
        int count = Mathf.Min(targets.Count, hurtInfos.Count);
        for (int i = 0; i < count; ++i)
        {
            var target = targets[i];
            var hurtInfo = hurtInfos[i];
            if (null == target || null == hurtInfo)
            {
                continue;
            }

            // Damage is adjusted here, once per hit, before the overridable hitTarget applies it.
            hurtInfo.adjustDamage(target);

            hitTarget(target, hurtInfo, i);
        }
    }

    /// <summary>
    /// Subclasses override this to delay the hit or replace it with another effect, as Skill_Banker
    /// and Skill_Angel do.
    /// </summary>
    protected virtual void hitTarget(Player target,
                                     HitTargetInfo hurtInfo,
                                     int targetIdx)
    {
        target.hurtOnce(hurtInfo, true);
        target.afterHurt(hurtInfo);
    }

    /// <summary>
    /// Scales totalCoin by the caster's buffs and then its debuffs, rounding down after each step.
    /// Example: 100 with lessCoinConsume 0.1 gives 90, then moreCoinConsume 0.5 gives 135. The
    /// result is clamped at 0.
    /// </summary>
    public void adjustTotalCoin()
    {
        var buffList = caster.buffList;
        for (int i = 0; i < buffList.Count; ++i)
        {
            var buff = buffList[i];
            totalCoin = Mathf.FloorToInt(totalCoin * (1 - buff.lessCoinConsume));
        }

        var debuffList = caster.debuffList;
        for (int i = 0; i < debuffList.Count; ++i)
        {
            var debuff = debuffList[i];
            totalCoin = Mathf.FloorToInt(totalCoin * (1 + debuff.moreCoinConsume));
        }

        if (totalCoin <= 0)
        {
            totalCoin = 0;
        }
    }
}
