/*
 * Casts a ninja attack that, after the charge delay, strikes up to four of the nearest targets in
 * attack range, repeating found targets to fill all four slots. castTask builds the target and
 * hit-info lists and hands them to onHitTargets. Each hitTarget call then starts a coroutine that
 * waits 0.2 seconds per slot index, spawns an orb at the caster and applies the damage when the
 * orb reaches the target. config must run before castTask, because castTask relies on the
 * chargeTime that config sets.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class Skill_Ninja : PlayerSkill {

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
		yield return new WaitForSeconds(chargeTime);

		//找到攻击范围内最近的攻击对象
		List<Player> hitTargetList = findHitTargets(4);
		List<HitTargetInfo> hitInfoList = new List<HitTargetInfo>();

		for(int i = 0; i < hitTargetList.Count; ++i)
		{
			Player target = hitTargetList[i];
			int damage = Mathf.RoundToInt(caster.getAttackPower() * damageFactor);
			HitTargetInfo info = configHitTarget(target, damage);
			hitInfoList.Add(info);
		}

		// totalCoin is the raw attack power, not the sum of the damage dealt.
		totalCoin = caster.getAttackPower();

		if(null != this.onHitTargets)
		{
			this.onHitTargets(hitTargetList, hitInfoList);
		}
	}

	List<Player> findHitTargets(int maxHitNum)
	{
		List<Player> hitTargetList = new List<Player>();
		List<Player> possibleTargetList = possibleTargets;

		// Each pass takes the nearest remaining candidate and removes it from possibleTargets, so
		// no target is picked twice here; the loop stops early once none is in range.
		for(int i = 0; i < maxHitNum; ++i)
		{
			Player hitTarget = findClosestTargetInAttackRange(possibleTargetList);
			if (null != hitTarget)
			{
				hitTargetList.Add(hitTarget);
				possibleTargetList.Remove(hitTarget);
			}
			else
			{
				break;
			}
		}

		//如果hitTarget数目不够指定的个数，就循环添加
		if (hitTargetList.Count < maxHitNum && hitTargetList.Count > 0) 
		{
			// Example: with targets A and B and maxHitNum 4, two entries are added with j = 0 and
			// 1, giving A, B, A, B; with no target found the list stays empty.
			int targetSize = hitTargetList.Count;
			int addTimes = maxHitNum - hitTargetList.Count;
			for (int i = 0; i < addTimes; i++) 
			{
				int j = i % targetSize;
				hitTargetList.Add(hitTargetList[j]);
			}
		}

		return hitTargetList;
	}

	Orb createOrb()
	{
		GameObject prefab = Resources.Load("Prefab/Skill/Orb/NinjaOrb") as GameObject;
		GameObject obj = UnityEngine.Object.Instantiate(prefab) as GameObject;
		CommonUI.addChild((caster.sceneController.scene), obj);
		obj.transform.position = caster.transform.position;
		obj.transform.eulerAngles = caster.transform.eulerAngles;
		obj.transform.localScale = caster.transform.localScale;
		Orb orb = obj.AddComponent<Orb>();
		orb.configEffect();
		orb.speed = 0.5f;

		return orb;
	}

	protected override void hitTarget(Player target, HitTargetInfo hurtInfo, int targetIdx)
	{
		CoroutineHelper.current.StartCoroutine(hitTask(target, hurtInfo, targetIdx));
	}

	IEnumerator hitTask(Player target, HitTargetInfo hurtInfo, int idx)
	{
		// Staggers the orbs by slot: slot index 3 waits 0.6 seconds.
		yield return new WaitForSeconds(idx * 0.2f);
		
		if (null == target || null == hurtInfo)
		{
			yield break;
		}

		Orb orb = createOrb();

		if (null != orb)
		{
			orb.cast(target.gameObject, () => {
				if(null != target && null != target.gameObject)
				{
					target.hurtOnce(hurtInfo, true);
					
					target.afterHurt(hurtInfo);
					playHitSound(target);
				}
			});
		}
	}

	void playHitSound(Player target)
	{			
		// The sound plays only when the caster type or the target type equals 4; otherwise the
		// method returns silently.
		if(getCasterType() != 4 && getTargetType(target) != 4)
		{
			return;
		}
		
		string effectName = string.Format("Player/{0}_hit", caster.model.modelId);
		AudioPlayer.current.playSound(effectName, 1.0f);
	}
}
