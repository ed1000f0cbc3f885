/*
 * Boss skill that, after a charge, repeatedly damages players inside a rectangle in front of the
 * caster. castTask ticks every 0.3 s for totalTime. On each tick it reselects targets with
 * findTargetsInBreathRange and reports fresh damage records through onHitTargets. The range
 * indicator draws the same rectangle, scaled to the caster.
 */
using UnityEngine;
using System;
using System.Collections;
using System.Collections.Generic;

public class Skill_Breath : BossSkill
{
    float breathWidth = 2f;
    float totalTime = 2f;

    protected override void config()
    {
        type = kType.breath;
        isTargetSpell = false;

        BossSkillManager sm = BossSkillManager.sharedManager();
        chargeTime = sm.getChargeTime(skillId);
        attackRange = sm.getAttackRange(skillId);
        // A fixed, low factor, applied again on every tick.
        damageFactor = 0.1f;

        // period is the charge plus the 2 s of breathing.
        period = chargeTime + totalTime;
    }

    public override GameObject createRangeIndicator()
    {
        GameObject src = Resources.Load("Prefab/Skill/SkillRange/SkillRange_Bullet") as GameObject;
        GameObject go = UnityEngine.Object.Instantiate(src) as GameObject;
        CommonUI.addChild(caster.gameObject, go);

        // The indicator is a child of the caster, so sizes are divided by its x scale; an
        // attackRange of 6 on a caster of scale 2 gives a local length of 3.
        float width = breathWidth / caster.transform.localScale.x;
        float length = attackRange / caster.transform.localScale.x;
        // Raises the indicator 0.02 units above the caster's origin.
        go.transform.Translate(0f, 0.02f, 0f);
        go.transform.localScale = new Vector3(length, 1f, width);

        return go;
    }

    protected override IEnumerator castTask()
    {
        yield return new WaitForSeconds(chargeTime);

        float elapsedTime = 0f;
        // With totalTime 2 and 0.3 s steps, ticks run at elapsed 0, 0.3 … 1.8, which is seven
        // ticks before 2.1 ends the loop.
        while (elapsedTime < totalTime)
        {
            List<Player> hitTargetList = findTargetsInBreathRange(possibleTargets);
            List<HitTargetInfo> hitInfoList = new List<HitTargetInfo>();
            // Reset each tick, so totalCoin holds only the latest tick's damage.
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
            
            yield return new WaitForSeconds(0.3f);
            elapsedTime += 0.3f;
        }
    }

    List<Player> findTargetsInBreathRange(List<Player> shortList)
    {
        List<Player> targetList = new List<Player>();
        // A null list yields an empty result and no hits.
        if (null == shortList)
        {
            return targetList;
        }
        
        // 判断是否在子弹的直线范围内
        for (int i = 0; i < shortList.Count; ++i)
        {
            Player target = shortList[i];
            if (null == target || null == target.gameObject)
            {
                continue;
            }

            // The local point is multiplied by the caster's x scale to return to world units.
            // Local x is the caster's right (facing) axis and z is the sideways offset.
            Vector3 localTargetPos = caster.transform.InverseTransformPoint(target.transform.position) * caster.transform.localScale.x;
            // The lower bound on x keeps targets behind the caster out of the width band.
            if (localTargetPos.x >= 0f && localTargetPos.x < attackRange && Mathf.Abs(localTargetPos.z) < breathWidth / 2)
            {
                // A target is kept when 0 ≤ x < attackRange and |z| < breathWidth/2; with a width
                // of 2, a target 1.2 units to the side is excluded.
                targetList.Add(target);
            }
        }
        
        return targetList;
    }
}
