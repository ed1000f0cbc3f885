/*
 * Player skill that buffs its caster with a counterAttack value of 1 for period whole seconds.
 * castTask waits a frame, attaches a Buff prefab to the caster with the caster as both caster and
 * target, then calls hitCasterSelf and plays a sound if the caster is on screen.
 */
using UnityEngine;
using System;
using System.Collections;

/**
 * 骑士的技能，主动技能
 * 在【剑在人在】期间，自身受到攻击后，会发出反击效果
 */
public class Skill_Knight : PlayerSkill
{
    protected override void config()
    {
        isTargetSpell = true;
        chargeTime = 0f;
    }

    protected override IEnumerator castTask()
    {
        yield return 0;

        int buffId = skillId;
        GameObject src = Resources.Load("Prefab/Skill/Buff") as GameObject;
        GameObject go = UnityEngine.Object.Instantiate(src) as GameObject;
        CommonUI.addChild(caster.gameObject, go);

        Buff buff = go.GetComponent<Buff>();
        buff.buffId = buffId;
        buff.buffName = "剑在人在";
        buff.counterAttack = 1f;
        // period is truncated to whole seconds, e.g. 5.5 becomes 5.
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
            AudioPlayer.current.playSound("Skill/skillKnight");
        }
    }
    
    /// <summary>
    /// Empty, so the base per-target hit handling does nothing.
    /// </summary>
    protected override void hitTarget(Player target, HitTargetInfo hurtInfo, int targetIdx)
    {
    }
}
