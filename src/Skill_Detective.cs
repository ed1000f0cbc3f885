/*
 * Player skill that gives its caster a buff setting dodge to 1 for period whole seconds. castTask
 * waits a frame, spawns a Buff prefab as a child of the caster and names the caster as both caster
 * and target. It then calls hitCasterSelf and plays a sound if the caster is on screen.
 */
using UnityEngine;
using System;
using System.Collections;

/**
 * 侦探的技能，主动技能：
 * 在【洞察】期间，躲闪几率提升至100%
 */
public class Skill_Detective : PlayerSkill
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
        buff.buffName = "洞察";
        buff.dodge = 1f;
        // period is truncated, e.g. 3.9 becomes 3.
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
            AudioPlayer.current.playSound("Skill/skillDetective");
        }
    }
    
    /// <summary>
    /// Left empty, so the base per-target hit handling does nothing for this self-buff.
    /// </summary>
    protected override void hitTarget(Player target, HitTargetInfo hurtInfo, int targetIdx)
    {
    }
}
