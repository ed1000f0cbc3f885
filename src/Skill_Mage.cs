/*
 * Player skill that gives its caster a buff with teleport set for period whole seconds. castTask
 * waits a frame, attaches a Buff prefab to the caster with the caster as both caster and target,
 * then calls hitCasterSelf and plays a sound if the caster is on screen.
 */
using UnityEngine;
using System;
using System.Collections;

/**
 * 法师的技能，主动技能，
 * 在【闪现】期间，法师获得闪现效果。
 */
public class Skill_Mage : PlayerSkill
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
        buff.buffName = "闪现";
        buff.teleport = true;
        // period is truncated to whole seconds before being stored.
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
            AudioPlayer.current.playSound("Skill/skillMage");
        }
    }
    
    /// <summary>
    /// Empty, so the base per-target hit handling does nothing.
    /// </summary>
    protected override void hitTarget(Player target, HitTargetInfo hurtInfo, int targetIdx)
    {
    }
}
