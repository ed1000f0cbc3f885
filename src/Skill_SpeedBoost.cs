/*
 * Speed boost skill that buffs its own caster. config makes it a targeted spell with no charge
 * time or attack animation. castTask waits one frame, then attaches a Buff from Resources to the
 * caster carrying the skill id, a moveFast of 0.7 and the period as duration. It then reports a
 * self hit and plays a sound only if the caster is on screen.
 */
using UnityEngine;
using System;
using System.Collections;
using System.Collections.Generic;
using DG.Tweening;
using UnityEngine.UI;
using LitJson;

public class Skill_SpeedBoost : PlayerSkill
{
    protected override void config()
    {
        isTargetSpell = true;
        chargeTime = 0f;
        showAttackAnimate = false;
    }
    
    protected override IEnumerator castTask()
    {
        yield return 0;
        
        int buffId = skillId;
        
        GameObject buffPrefab = Resources.Load("Prefab/Skill/Buff") as GameObject;
        GameObject buffNode = UnityEngine.Object.Instantiate(buffPrefab);
        CommonUI.addChild(caster.gameObject, buffNode);
        
        Buff buff = buffNode.GetComponent<Buff>();
        buff.buffId = buffId;
        buff.buffName = "Speed Boost";
        buff.moveFast = 0.7f;
        // The cast truncates a fractional period, so 4.9 becomes 4.
        buff.totalTime = (int)period;
        buff.caster = caster;
        buff.target = caster;
        
        hitCasterSelf();
        playCastSound();
    }

    private void playCastSound() {
        if (CommonUI.isObjectInView(caster.gameObject)) {
            AudioPlayer.current.playSound("Skill/skillSpeedBoost");
        }
        return;
    }
    
    protected override void hitTarget(Player target, HitTargetInfo hurtInfo, int targetIdx) {}
    
}
