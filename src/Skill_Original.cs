/*
 * Performs a basic hit that deals damage only to targets of type 3, capped at 3000, and zero
 * damage to anything else; it never earns coin. castTask reports the nearest target found in
 * config to onHitTargets, and hitTarget applies the hit after chargeTime with no projectile.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class Skill_Original : PlayerSkill 
{
	protected override void config()
	{
		//主动施法
		isTargetSpell = true;

		chargeTime = PlayerModel.getAttackPreDelay(caster.model.modelId);

		//寻找攻击范围内最近的Target
		castTarget = findClosestTargetInAttackRange(null);
	}

	protected override IEnumerator castTask()
	{
		//普攻，直接hit
		yield return new WaitForSeconds(0);

		List<HitTargetInfo> hitInfoList = new List<HitTargetInfo>();
		if(null != castTarget)
		{
			List<Player> targetList = new List<Player>();
			targetList.Add(castTarget);

			int damage = 0;
			int targetType = getTargetType(castTarget);
			if(targetType == 3)//普攻对动物怪才生效
			{
				// Example: attack power 5000 with damageFactor 1.0 rounds to 5000, which the cap
				// below cuts to 3000.
				damage = Mathf.RoundToInt(caster.getAttackPower() * damageFactor);
				//动物怪最高3000hp，以此来控制伤害
				if (damage > 3000)
				{
					damage = 3000;
				}
			}
			else
			{
				damage = 0;
			}
			HitTargetInfo hitInfo = configHitTarget(castTarget, damage);
			hitInfoList.Add(hitInfo);

			totalCoin = 0;

			if(null != this.onHitTargets)
			{
				this.onHitTargets(targetList, hitInfoList);
			}
		}
	}

	protected override void hitTarget(Player target, HitTargetInfo hurtInfo, int targetIdx)
	{
		CoroutineHelper.current.StartCoroutine(hitTask(target, hurtInfo));
	}

	IEnumerator hitTask(Player target, HitTargetInfo hurtInfo)
	{
		yield return new WaitForSeconds(chargeTime);

		target.hurtOnce(hurtInfo, true);

		playHitSound(target);
		target.afterHurt(hurtInfo);
	}

	void playHitSound(Player target)
	{			
		// Silent unless the caster type or the target type equals 4.
		if(getCasterType() != 4 && getTargetType(target) != 4)
		{
			return;
		}

		string effectName = string.Format("Player/{0}_hit", caster.model.modelId);
        AudioPlayer.current.playSound(effectName, 1.0f);
	}
}
