/*
 * Casts a buff skill that deals no damage. After a charge effect lasting chargeTime, every target
 * in range, plus the caster, is reported to onHitTargets with zero damage. hitTarget then attaches
 * a heal-over-time buff to each of those whose type is PLAYER or OTHERPLAYER. The heal amount
 * comes from the caster's reputation, read from local user data for the player and from playerInfo
 * for another player.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class Skill_RockStar : PlayerSkill 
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
		//添加技能触发效果
		SkillEffect skillEffect = createSkillEffect();
		skillEffect.startCharge();

		yield return new WaitForSeconds(chargeTime);

		skillEffect.startHit();

		List<Player> hitTargetList = findTargetsInRange(null);
		List<HitTargetInfo> hitInfoList = new List<HitTargetInfo>();
		for(int i = 0; i < hitTargetList.Count; ++i)
		{
			Player target = hitTargetList[i];

			HitTargetInfo info = configHitTarget(target, 0);
			hitInfoList.Add(info);
		}

		//施法者自身也要加 buff
		hitTargetList.Add(caster);
		HitTargetInfo hitInfo = configHitTarget(caster, 0);
		hitInfoList.Add(hitInfo);

		if(null != this.onHitTargets)
		{
			this.onHitTargets(hitTargetList, hitInfoList);
		}
		
		playCastSound();
	}

	void playCastSound()
	{
		if(CommonUI.isObjectInView(caster.gameObject))
		{
            AudioPlayer.current.playSound("Skill/skillRockStar", 1.0f);
		}
	}

	protected override void hitTarget(Player target, HitTargetInfo hurtInfo, int targetIdx)
	{
		CoroutineHelper.current.StartCoroutine(hitTask(target, hurtInfo));
	}

	IEnumerator hitTask(Player target, HitTargetInfo hurtInfo)
	{
		yield return new WaitForSeconds(0);

		if(hurtInfo.targetType == (int)kType.PLAYER 
		   || hurtInfo.targetType == (int)kType.OTHERPLAYER)
		{
			// The buff id is simply the skill id.
			int buffId = skillId;
			GameObject prefab = Resources.Load("Prefab/Skill/Buff") as GameObject;
			GameObject obj = UnityEngine.Object.Instantiate(prefab) as GameObject;
			CommonUI.addChild(target.gameObject, obj);
			Buff buff = obj.GetComponent<Buff>();
			buff.buffId = buffId;
			buff.buffName = "来点音乐";
			if(getCasterType() == (int)kType.PLAYER)
			{
				// Heal is reputation divided by 5000, rounded up: 12000 gives ceil(2.4) = 3. Any
				// other caster type heals 0.
				buff.hotHeal = Mathf.CeilToInt(UserData.sharedData().basic.reputation / 5000.0f);
			}
			else if(getCasterType() == (int)kType.OTHERPLAYER)
			{
				buff.hotHeal = Mathf.CeilToInt(((OtherPlayer)caster).playerInfo.reputation / 5000.0f);
			}
			else
			{
				buff.hotHeal = 0;
			}
			buff.hotCycle = 2;
			buff.totalTime = 10;
			buff.caster = caster;
			buff.target = target;
		}
	}

	SkillEffect createSkillEffect()
	{
		if (null == caster || null == caster.gameObject)
		{
			return null;
		}
		
		string effectName = "RockStar";
		
		GameObject prefab = CommonUI.loadPrefabFromAssetBundle("Skill", effectName);
		
		if (null == prefab) 
		{
			return null;
		}
		
		GameObject obj = UnityEngine.Object.Instantiate(prefab) as GameObject;
		CommonUI.addChild(caster.gameObject, obj);

		float bodyScale = caster.transform.localScale.x;
		// Dividing by the caster's x scale cancels the parent's scale: a caster at scale 2 gives
		// the effect a scale of 0.5, so it keeps its prefab size in the world.
		obj.transform.localScale = new Vector3(1.0f / bodyScale, 1.0f / bodyScale, 1.0f / bodyScale);

		SkillEffect skillEffect = obj.AddComponent<SkillEffect>();

		skillEffect.configEffect();
		return skillEffect;
	}
}
