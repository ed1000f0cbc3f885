/*
 * Player skill that buffs its caster with 30% faster attacks and 20% lower coin cost, then reports
 * the caster as hit. castTask waits a frame, spawns a Buff prefab under the caster and fills it
 * in. It then calls hitCasterSelf and plays a sound if the caster is on screen. The empty
 * hitTarget override means the base hit handling does nothing.
 */
using UnityEngine;
using System;
using System.Collections;

/**
 * 赏金猎人的技能，主动技能
 * 在【追猎快感】期间，攻击速度提升30%，技能消耗减少20%
 */
public class Skill_BountyHunter : PlayerSkill
{
    protected override void config()
    {
        isTargetSpell = true;
        chargeTime = 0f;
    }

    protected override IEnumerator castTask()
    {
        // Waits one frame before the buff is created.
        yield return 0;

        int buffId = skillId;
        GameObject src = Resources.Load("Prefab/Skill/Buff") as GameObject;
        GameObject go = UnityEngine.Object.Instantiate(src) as GameObject;
        CommonUI.addChild(caster.gameObject, go);

        Buff buff = go.GetComponent<Buff>();
        buff.buffId = buffId;
        buff.buffName = "追猎快感";
        buff.attackFast = 0.3f;
        buff.lessCoinConsume = 0.2f;
        // period is truncated to whole seconds, so 4.8 becomes 4.
        buff.totalTime = (int)period;
        buff.caster = caster;
        buff.target = caster;

        hitCasterSelf();
        playCastSound();
    }

    void playCastSound()
    {
        if (CommonUI.isObjectInView(caster.gameObject))
        {
            AudioPlayer.current.playSound("Skill/skillBountyHunter");
        }
    }
    
    protected override void hitTarget(Player target, HitTargetInfo hurtInfo, int targetIdx)
    {
    }
}
