/*
 * Buffs the caster at once with 0.5 extra attack range for the skill's period, then hits the
 * caster itself; there is no charge delay and no other target.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class Skill_Soldier : PlayerSkill 
{
	protected override void config()
	{
		//主动施法
		isTargetSpell = true;
		chargeTime = 0;
	}

	protected override IEnumerator castTask()
	{
		yield return 0;

		int buffId = skillId;
		GameObject prefab = Resources.Load("Prefab/Skill/Buff") as GameObject;
		GameObject obj = UnityEngine.Object.Instantiate(prefab) as GameObject;
		CommonUI.addChild(caster.gameObject, obj);
		Buff buff = obj.GetComponent<Buff>();
		buff.buffId = buffId;
		buff.buffName = "鹰眼";
		buff.attackFar = 0.5f;	// 多0.5米攻击距离
		// The period is truncated to an int: 7.8 gives 7.
		buff.totalTime = (int)this.period;
		buff.caster = caster;
		buff.target = caster;

		hitCasterSelf();
		
		playCastSound();
	}

	void playCastSound()
	{
		if(CommonUI.isObjectInView(caster.gameObject))
		{
            AudioPlayer.current.playSound("Skill/skillSoldier", 1.0f);
		}
	}

	protected override void hitTarget(Player target, HitTargetInfo hurtInfo, int targetIdx)
	{
	}
}
