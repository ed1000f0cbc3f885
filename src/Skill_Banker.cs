/*
 * Single-target skill whose damage is random. config picks the closest target in range and takes
 * chargeTime from the caster's model. castTask reports one hit, and the overridden hitTarget waits
 * chargeTime seconds before hurting the target and playing the hit sound.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class Skill_Banker : PlayerSkill {
    protected override void config()
    {
        isTargetSpell = true;
        chargeTime = PlayerModel.getAttackPreDelay(caster.model.modelId);
        castTarget = findClosestTargetInAttackRange(null);
    }

    protected override IEnumerator castTask()
    {
        yield return new WaitForSeconds(0);

        var hitInfoList = new List<HitTargetInfo>();
        // No target in range means no hit is reported.
        if (null != castTarget)
        {
            var targetList = new List<Player>();
            targetList.Add(castTarget);
            
            totalCoin = caster.getAttackPower();
            // This overwrites the factor set by create on every cast. Attack power 100 with a roll
            // of 1.37 gives 137 damage, always between 50 and 200 for that power.
            damageFactor = UnityEngine.Random.Range(0.5f, 2.0f);
            var damage = Mathf.RoundToInt(totalCoin * damageFactor);
            var hitInfo = configHitTarget(castTarget, damage);
            hitInfoList.Add(hitInfo);

            if (null != onHitTargets)
            {
                onHitTargets(targetList, hitInfoList);
            }
        }
    }

    protected override void hitTarget(Player target,
                                      HitTargetInfo hurtInfo,
                                      int targetIdx)
    {
        CoroutineHelper.current.StartCoroutine(hitTask(target, hurtInfo));
    }

    private IEnumerator hitTask(Player target, HitTargetInfo hurtInfo)
    {
        yield return new WaitForSeconds(chargeTime);
        target.hurtOnce(hurtInfo, true);
        playHitSound(target);
        target.afterHurt(hurtInfo);
    }

    private void playHitSound(Player target)
    {
        // kCasterTypeMe equals kTargetTypeMe, so the sound plays when my character either casts or
        // is hit.
        if (getCasterType() == kCasterTypeMe ||
            getTargetType(target) == kCasterTypeMe)
        {
            string sndPath = string.Format("Player/{0}_hit",
                                           caster.model.modelId);
            AudioPlayer.current.playSound(sndPath);
        }
    }
}
