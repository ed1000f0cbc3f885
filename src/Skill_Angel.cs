/*
 * Area skill that damages enemies and bosses in range and shields players instead. castTask builds
 * a hit for every target within attackRange, plus a zero-damage hit on the caster. The overridden
 * hitTarget turns hits on my character or other players into an immortal, faster-moving Buff
 * lasting period seconds, while other targets take normal damage.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class Skill_Angel : PlayerSkill {
    protected override void config()
    {
        isTargetSpell = true;
        chargeTime = PlayerModel.getAttackPreDelay(caster.model.modelId);
        castTarget = findClosestTargetInAttackRange(null);
    }

    protected override IEnumerator castTask()
    {
        yield return 0;

        var hitInfoList = new List<HitTargetInfo>();
        var hitTargetList = findTargetsInRange();
        for (int i = 0; i < hitTargetList.Count; ++i)
        {
            var target = hitTargetList[i];
            // Damage is the same for every target: attack power times damageFactor, rounded, so 80
            // × 1.5 gives 120.
            var damage = Mathf.RoundToInt(caster.getAttackPower() * damageFactor);
            var info = configHitTarget(target, damage);
            hitInfoList.Add(info);
        }
        // The caster is appended last so it also gets the buff, and the two lists stay aligned by
        // index.
        hitTargetList.Add(caster);
        var hitInfo = configHitTarget(caster, 0);
        hitInfoList.Add(hitInfo);

        if (null != onHitTargets)
        {
            onHitTargets(hitTargetList, hitInfoList);
        }

        playCastSound();
    }

    private void playCastSound()
    {
        // The sound plays only when the caster is on screen.
        if (CommonUI.isObjectInView(caster.gameObject))
        {
            AudioPlayer.current.playSound("Skill/skillAngel");
        }
    }

    protected override void hitTarget(Player target,
                                      HitTargetInfo hurtInfo,
                                      int targetIdx)
    {
        CoroutineHelper.current.StartCoroutine(hitTask(target, hurtInfo, targetIdx));
    }

    private IEnumerator hitTask(Player target, HitTargetInfo hurtInfo, int targetIdx)
    {
        yield return new WaitForSeconds(0);

        if (hurtInfo.targetType == kTargetTypeMe || hurtInfo.targetType == kTargetTypePlayer)
        {
            var buffId = skillId;
            GameObject prefab = Resources.Load("Prefab/Skill/Buff") as GameObject;
            GameObject obj = GameObject.Instantiate(prefab) as GameObject;
            CommonUI.addChild(target.gameObject, obj);
            var buff = obj.GetComponent<Buff>();
            buff.buffId = buffId;
            buff.buffName = "圣化";
            buff.immortal = true;
            buff.moveFast = 0.3f;
            // period is truncated to whole seconds, so 4.8 gives 4.
            buff.totalTime = (int)period;
            buff.caster = caster;
            buff.target = target;
        }
        else
        {
            base.hitTarget(target, hurtInfo, targetIdx);
        }
    }
}
