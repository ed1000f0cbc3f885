/*
 * Boss skill that hits players inside a 90-degree cone in front of the caster after a charge.
 * config reads timings and damage from the BossSkillManager. castTask runs an optional effect
 * through its charge and hit phases, then selects targets with findTargetsInFan and reports damage
 * records through onHitTargets. hitTarget adds a hit sound on top of the base behaviour.
 */
using UnityEngine;
using System;
using System.Collections;
using System.Collections.Generic;

public class Skill_Fan : BossSkill
{
    public float angle;

    protected override void config()
    {
        type = kType.selfRound;
        isTargetSpell = false;

        BossSkillManager sm = BossSkillManager.sharedManager();
        chargeTime = sm.getChargeTime(skillId);
        attackRange = sm.getAttackRange(skillId);
        damageFactor = sm.getDamageFactor(skillId);

        period = chargeTime;
        // The full cone width; half of it is allowed on each side of the facing axis.
        angle = 90f;
    }

    public override GameObject createRangeIndicator()
    {
        GameObject src = CommonUI.loadPrefabFromAssetBundle("Effects", "SkillWarningIndicator_Fan");
        GameObject go = UnityEngine.Object.Instantiate(src) as GameObject;
        CommonUI.addChild(caster.gameObject, go);
        // The indicator is a child of the caster, so its scale is attackRange over the caster's x
        // scale.
        float scale = attackRange / caster.transform.localScale.x;
        go.transform.localScale = new Vector3(scale, 1f, scale);

        return go;
    }

    protected override IEnumerator castTask()
    {
        // skillEffect 为空的话，也得走后面的逻辑，任务
        SkillEffect skillEffect = createSkillEffect();
        if (null != skillEffect)
        {
            skillEffect.startCharge();
        }

        yield return new WaitForSeconds(chargeTime);

        if (null != skillEffect)
        {
            skillEffect.startHit();
        }

        List<HitTargetInfo> hitInfoList = new List<HitTargetInfo>();
        List<Player> hitTargetList = findTargetsInFan();
        // totalCoin is reset before summing, so it holds only this cast's damage.
        totalCoin = 0;
        for (int i = 0; i < hitTargetList.Count; ++i)
        {
            Player target = hitTargetList[i];
            int damage = Mathf.RoundToInt(caster.getAttackPower() * damageFactor);
            HitTargetInfo info = configHitTarget(target, damage);
            hitInfoList.Add(info);
            totalCoin += damage;
        }

        if (null != onHitTargets)
        {
            onHitTargets(hitTargetList, hitInfoList);
        }
    }

    protected List<Player> findTargetsInFan()
    {
        List<Player> targetList = new List<Player>();
        for (int i = 0; i < possibleTargets.Count; ++i)
        {
            Player target = possibleTargets[i];
            if (null == target || null == target.gameObject)
            {
                continue;
            }

            Vector3 diff = target.transform.position - caster.transform.position;
            float dist = diff.magnitude;
            // The distance is measured in 3D, so height differences count toward the range.
            if (dist > attackRange)
            {
                continue;
            }

            Vector3 forward = caster.transform.right;
            // Vector3.Angle returns 0–180 degrees, so with a 90-degree cone a target 50° off the
            // right axis is rejected (limit 45°).
            if (Vector3.Angle(diff, forward) > angle / 2f)
            {
                continue;
            }

            targetList.Add(target);
        }

        return targetList;
    }

    SkillEffect createSkillEffect()
    {
        if (null == caster || null == caster.gameObject)
        {
            return null;
        }

        int effectId = BossSkillManager.sharedManager().getEffectId(skillId);
        // An effect id of 0 means there is no visual, and the cast continues without one.
        if (0 == effectId)
        {
            return null;
        }

        string prefabName = string.Format("Fan_{0}", effectId);
        GameObject src = CommonUI.loadPrefabFromAssetBundle("Skill", prefabName);
        if (null == src)
        {
            return null;
        }
        GameObject go = GameObject.Instantiate(src) as GameObject;
        // Parented to the caster. The 1/coef scale cancels the caster's scale, so a caster of
        // scale 2 gives the effect a local scale of 0.5 and keeps it at prefab size.
        CommonUI.addChild(caster.gameObject, go);
        float coef = caster.transform.localScale.x;
        go.transform.localScale = new Vector3(1f / coef, 1f / coef, 1f / coef);
        SkillEffect skillEffect = go.AddComponent<SkillEffect>();
        skillEffect.configEffect();

        return skillEffect;
    }

    protected override void hitTarget(Player target, HitTargetInfo hurtInfo, int targetIdx)
    {
        // The base hit runs first, then the sound.
        base.hitTarget(target, hurtInfo, targetIdx);

        playHitSound(target);
    }

    void playHitSound(Player target)
    {
        // Plays only when the target is the local player, using a clip chosen by the caster's
        // model id.
        if (Skill.getTargetType(target) == kTargetTypeMe)
        {
            string name = string.Format("Player/{0}_hit", caster.model.modelId);
            AudioPlayer.current.playSound(name);
        }
    }
}
