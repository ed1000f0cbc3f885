/*
 * Casts a boss area attack centred on the caster, with charge time, range, damage factor and
 * effect id all looked up in BossSkillManager by skillId. castTask shows a charge effect and waits
 * chargeTime. It then hits every target in range with the same damage and reports them to
 * onHitTargets. createRangeIndicator separately builds a warning ring sized to the attack range.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class Skill_SelfRound : BossSkill
{
	protected override void config()
	{
		type = kType.selfRound;

		isTargetSpell = false;

		BossSkillManager skillInfo = BossSkillManager.sharedManager();
		chargeTime = skillInfo.getChargeTime(skillId);
		attackRange = skillInfo.getAttackRange(skillId);
		damageFactor = skillInfo.getDamageFactor(skillId);

		//计算施法时间， 目前跟chargeTime相同
		period = chargeTime;

	}

	public override GameObject createRangeIndicator()
	{
		GameObject prefab = CommonUI.loadPrefabFromAssetBundle("Effects", "SkillWarningIndicator_Round");
		GameObject obj = UnityEngine.Object.Instantiate(prefab) as GameObject;
		CommonUI.addChild(caster.gameObject, obj);
		float bodyScale = caster.transform.localScale.x;
		// Dividing by the caster's x scale keeps the ring's world radius at attackRange: a range
		// of 3 under a caster at scale 1.5 gives a local scale of 2.
		float range = attackRange / bodyScale;
		obj.transform.localScale = new Vector3(range, 1.0f, range);

		return obj;
	}

	protected override IEnumerator castTask()
	{
		//增加黄色圆圈
		SelfRound selfRound = createSelfRound();
		selfRound.startCharge();

		playChargeSound();

		yield return new WaitForSeconds(chargeTime);

		if (null == this)
		{
			yield break;
		}

		selfRound.startHit();
		playHitSound();

		// Targets are gathered after the wait, so anything that leaves the range during the charge
		// is not hit.
		List<Player> hitTargetList = findTargetsInRange(null);
		List<HitTargetInfo> hitInfoList = new List<HitTargetInfo>();
		totalCoin = 0;
		for(int i = 0; i < hitTargetList.Count; ++i)
		{
			Player target = hitTargetList[i];
			
			int damage = Mathf.RoundToInt(caster.getAttackPower() * damageFactor);
			HitTargetInfo info = configHitTarget(target, damage);
			hitInfoList.Add(info);

			// totalCoin is the sum of all damage dealt: three targets at 50 each give 150.
			totalCoin += damage;
		}

		if(null != this.onHitTargets)
		{
			this.onHitTargets(hitTargetList, hitInfoList);
		}
	}

	void playChargeSound()
	{
		if(CommonUI.isObjectInView(caster.gameObject))
		{
            AudioPlayer.current.playSound("Skill/skillCharge", 1.0f);
		}
	}

	void playHitSound()
	{
		if(CommonUI.isObjectInView(caster.gameObject))
		{
            // Stopping first cuts off the charge sound before the hit sound plays.
            AudioPlayer.current.stopSound();
            AudioPlayer.current.playSound("Skill/skillDinosaur", 1.0f);
		}
	}

	SelfRound createSelfRound()
	{
		if (null == caster || null == caster.gameObject)
		{
			return null;
		}
		
		int effectId = BossSkillManager.sharedManager().getEffectId(skillId);
		string effectName = string.Format("SelfRound_{0}", effectId);
		
		GameObject prefab = CommonUI.loadPrefabFromAssetBundle("Skill", effectName);
		
		if (null == prefab) 
		{
			return null;
		}
		
		GameObject obj = UnityEngine.Object.Instantiate(prefab) as GameObject;
		CommonUI.addChild(caster.gameObject, obj);
		
		float bodyScale = caster.transform.localScale.x;
		obj.transform.localScale = new Vector3(1.0f / bodyScale, 1.0f / bodyScale, 1.0f / bodyScale);
		
		SelfRound selfRound = obj.AddComponent<SelfRound>();
		selfRound.configEffect();
		return selfRound;
	}
}
