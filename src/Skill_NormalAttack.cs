/*
 * Performs the basic attack for every player model. config finds the target and fixes the damage
 * once. castTask reports that single target to onHitTargets, or, when there is no target, shows
 * the local player an out-of-range notice. hitTarget then picks a per-model coroutine that
 * delivers the damage. Most models fire an orb that charges for chargeTime and applies damage on
 * arrival; bounty hunter, werewolf and angel split the damage into two hits, and unlisted models
 * take a plain delayed hit.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class Skill_NormalAttack : Skill {

    /// <summary>
    /// Computed once in config from the attack power at that moment; castTask reuses it, so later
    /// changes to attack power do not affect this cast.
    /// </summary>
    private int damage;

	public Skill_NormalAttack()
	{
	}

	public static Skill_NormalAttack create(Player caster)
	{
		Skill_NormalAttack skill = new Skill_NormalAttack();
		if (null != skill) 
		{
			// caster must be set before config, which reads the caster's model, attack range and
			// attack power.
			skill.caster = caster;
			skill.config();
		}
		return skill;
	}

	protected override void config()
	{
		//主动施法
		isTargetSpell = true;

		damageFactor = 1.0f;

		chargeTime = PlayerModel.getAttackPreDelay(caster.model.modelId);

		attackRange = caster.getAttackRange();

		//寻找攻击范围内最近的Target
		castTarget = findClosestTargetInAttackRange(null);

        // With damageFactor 1.0 this is attack power rounded, and totalCoin is set equal to it.
        this.damage = Mathf.RoundToInt(caster.getAttackPower() * damageFactor);
		totalCoin = this.damage;
	}

	protected override IEnumerator castTask()
	{
		//普攻，直接hit
		yield return new WaitForSeconds(0);

		if(CommonUI.isObjectInView(caster.gameObject))
		{
			playCastSound();
		}

		List<HitTargetInfo> hitInfoList = new List<HitTargetInfo>();

		// This skill hits at most this one target.
		if(null != castTarget)
		{
			List<Player> targetList = new List<Player>();
			targetList.Add(castTarget);

			HitTargetInfo hitInfo = configHitTarget(castTarget, damage);
			hitInfoList.Add(hitInfo);

			if(null != this.onHitTargets)
			{
				this.onHitTargets(targetList, hitInfoList);
			}
		}
		else
		{
			//没有目标的提示
			if(this.getCasterType() == (int)kType.PLAYER)
			{
				// The key includes the user id, so the full tip panel shows once per account on
				// this device; after that, misses show a 1.5-second HUD message instead.
				string key = string.Format("guideAttackRange_{0}", UserData.getId());
				if(PlayerPrefs.GetInt(key, 0) == 0)
				{
					UIStrongTipPanel panel = CommonUI.createUI<UIStrongTipPanel>(null, null);
					panel.tipType = UIStrongTipPanel.kType.attackRange;
					PlayerPrefs.SetInt(key, 1);
				}
				else
				{
					ScreenHud.show(Localization.Get("outOfAttackRange"), 1.5f, 0);
				}
			}
		}
	}

	protected override void hitTarget(Player target, HitTargetInfo hitInfo, int targetIdx)
	{
		IEnumerator task = null;
		
		// Male and female variants share a coroutine, werewolf and succubus each have one entry,
		// and any other model id falls through to hitTaskDefault.
		switch((kModelId)caster.model.modelId)
		{
		case kModelId.detective_male:
		case kModelId.detective_female:
			task = hitTaskDetective(target, hitInfo);
			break;
			
		case kModelId.rockStar_male:
		case kModelId.rockStar_female:
			task = hitTaskRockStar(target, hitInfo);
			break;
			
		case kModelId.bountyHunter_male:
		case kModelId.bountyHunter_female:
			task = hitTaskBountyHunter(target, hitInfo);
			break;
			
		case kModelId.knight_male:
		case kModelId.knight_female:
			task = hitTaskKnight(target, hitInfo);
			break;
			
		case kModelId.ninja_male:
		case kModelId.ninja_female:
			task = hitTaskNinja(target, hitInfo);
			break;
			
		case kModelId.mage_male:
		case kModelId.mage_female:
			task = hitTaskMage(target, hitInfo);
			break;
			
		case kModelId.dinosaur_male:
		case kModelId.dinosaur_female:
			task = hitTaskDinosaur(target, hitInfo);
			break;
			
		case kModelId.angel_male:
		case kModelId.angel_female:
			task = hitTaskAngel(target, hitInfo);
			break;
			
		case kModelId.werewolf:
			task = hitTaskWerewolf(target, hitInfo);
			break;
			
		case kModelId.succubus:
			task = hitTaskSuccubus(target, hitInfo);
			break;
			
		default:
			task = hitTaskDefault(target, hitInfo);
			break;
		}
		CoroutineHelper.current.StartCoroutine(task);
	}
	
	IEnumerator hitTaskDefault(Player target, HitTargetInfo hurtInfo)
	{
		// No projectile: the hit lands chargeTime after hitTarget is called.
		yield return new WaitForSeconds(chargeTime);
		
		target.hurtOnce(hurtInfo, true);
		
		playHitSound();
		target.afterHurt(hurtInfo);
	}
	
	IEnumerator hitTaskDetective(Player target, HitTargetInfo hurtInfo)
	{		
		if (null == target || null == hurtInfo)
		{
			yield break;
		}
		
		Orb orb = createOrb("DetectiveOrb");
		if (null != orb)
		{
			orb.speed = 0.5f;
			// The orb plays its charge effect during the wait, and the target is checked again
			// once the wait ends.
			orb.startCharge();
			yield return new WaitForSeconds(chargeTime);
			if (null == target)
			{
				yield break;
			}
			// Damage, afterHurt and the hit sound run in the orb's arrival callback, not when cast
			// is called.
			orb.cast(target.gameObject, () => {
				if(null != target)
				{
					target.hurtOnce(hurtInfo, true);
					
					target.afterHurt(hurtInfo);
					playHitSound();
				}
			});
		}
	}
	
	IEnumerator hitTaskBountyHunter(Player target, HitTargetInfo hurtInfo)
	{
		yield return new WaitForSeconds(chargeTime);
		
		int totalDamage = hurtInfo.damage;
		// Truncated half of the total with a ±5% roll; the second hit takes the remainder, so both
		// hits always add up to the total. Example: total 100 with a roll near 0.98 gives 49, then
		// 51.
		int damage = (int)(totalDamage * 0.5 * UnityEngine.Random.Range(0.95f,1.05f));
		hurtInfo.damage = damage;
		
		target.hurtOnce(hurtInfo, true);
		
		playHitSound();
		
		yield return new WaitForSeconds(0.2f);
		
		// hurtInfo is changed in place, so afterHurt below receives the second part rather than
		// the total.
		hurtInfo.damage = totalDamage - damage;
		
		target.hurtOnce(hurtInfo, true);
		
		playHitSound();
		target.afterHurt(hurtInfo);
	}
	
	IEnumerator hitTaskKnight(Player target, HitTargetInfo hurtInfo)
	{		
		if (null == target || null == hurtInfo)
		{
			yield break;
		}
		
		Orb orb = createOrb("KnightOrb");
		
		if (null != orb)
		{
			orb.speed = 0.5f;
			orb.startCharge();
			yield return new WaitForSeconds(chargeTime);
			if (null == target)
			{
				yield break;
			}
			orb.cast(target.gameObject, () => {
				if(null != target)
				{
					target.hurtOnce(hurtInfo, true);
					
					target.afterHurt(hurtInfo);
					playHitSound();
				}
			});
		}
	}
	
	IEnumerator hitTaskNinja(Player target, HitTargetInfo hurtInfo)
	{		
		if (null == target || null == hurtInfo)
		{
			yield break;
		}
		
		Orb orb = createOrb("NinjaOrb");
		
		if (null != orb)
		{
			orb.speed = 0.5f;
			orb.startCharge();
			yield return new WaitForSeconds(chargeTime);
			if (null == target)
			{
				yield break;
			}
			orb.cast(target.gameObject, () => {
				if(null != target)
				{
					target.hurtOnce(hurtInfo, true);
					
					target.afterHurt(hurtInfo);
					playHitSound();
				}
			});
		}
	}
	
	IEnumerator hitTaskRockStar(Player target, HitTargetInfo hurtInfo)
	{		
		if (null == target || null == hurtInfo)
		{
			yield break;
		}

		Orb orb = createOrb("RockStarOrb");
		if (null != orb)
		{
			// A lower speed value than the 0.5 used by most models here; succubus uses 0.3.
			orb.speed = 0.1f;
			orb.startCharge();
			yield return new WaitForSeconds(chargeTime);

			if (null == target)
			{
				yield break;
			}

			orb.cast(target.gameObject, () => {
				if(null != target)
				{
					target.hurtOnce(hurtInfo, true);
					
					target.afterHurt(hurtInfo);
					playHitSound();
				}
			});
		}
	}
	
	IEnumerator hitTaskMage(Player target, HitTargetInfo hurtInfo)
	{		
		if (null == target || null == hurtInfo)
		{
			yield break;
		}
		
		Orb orb = createOrb("MageOrb");
		if (null != orb)
		{
			orb.speed = 0.5f;
			orb.startCharge();
			yield return new WaitForSeconds(chargeTime);
			if (null == target)
			{
				yield break;
			}
			orb.cast(target.gameObject, () => {
				if(null != target)
				{
					target.hurtOnce(hurtInfo, true);
					
					target.afterHurt(hurtInfo);
					playHitSound();
				}
			});
		}
	}
	
	IEnumerator hitTaskDinosaur(Player target, HitTargetInfo hurtInfo)
	{
		if (null == target || null == hurtInfo)
		{
			yield break;
		}
		
		Orb orb = createOrb("DinosaurOrb");
		if (null != orb)
		{
			orb.speed = 0.5f;
			orb.startCharge();
			yield return new WaitForSeconds(chargeTime);
			if (null == target)
			{
				yield break;
			}
			orb.cast(target.gameObject, () => {
				if(null != target)
				{
					target.hurtOnce(hurtInfo, true);
					
					target.afterHurt(hurtInfo);
					playHitSound();
				}
			});
		}
	}
	
	IEnumerator hitTaskAngel(Player target, HitTargetInfo hurtInfo)
	{		
		if (null == target || null == hurtInfo)
		{
			yield break;
		}
		
		int totalDamage = hurtInfo.damage;
		// Uses the same truncated half-with-±5% split as bounty hunter, but each half travels on
		// its own orb.
		int damage1 = (int)(totalDamage * 0.5 * UnityEngine.Random.Range(0.95f,1.05f));
		int damage2 = totalDamage - damage1;
		
		
		Orb orb1 = createOrb("AngelOrb");
		
		if (null != orb1)
		{
			// The two orbs start offset along local z, by +0.29 and -0.25, so they appear side by
			// side.
			orb1.transform.Translate(0, 0, 0.29f);
			orb1.speed = 0.5f;
			orb1.startCharge();
		}
		
		Orb orb2 = createOrb("AngelOrb");
		
		if (null != orb2)
		{
			orb2.transform.Translate(0, 0, -0.25f);
			orb2.speed = 0.5f;
			orb2.startCharge();
			
		}
		
		yield return new WaitForSeconds(chargeTime);
		if (null == target)
		{
			yield break;
		}
		
		orb1.cast(target.gameObject, () => {
			if(null != target)
			{
				hurtInfo.damage = damage1;
				target.hurtOnce(hurtInfo, true);
				playHitSound();
			}
		});
		
		// The second orb leaves 0.14 seconds after the first.
		yield return new WaitForSeconds(0.14f);
		if (null == target)
		{
			yield break;
		}
		
		orb2.cast(target.gameObject, () => {
			if(null != target)
			{
				hurtInfo.damage = damage2;
				target.hurtOnce(hurtInfo, true);
				
				// The total is restored before afterHurt, so afterHurt sees the full damage even
				// though it was dealt in two parts.
				hurtInfo.damage = totalDamage;
				target.afterHurt(hurtInfo);
				playHitSound();
			}
		});
	}
	
	IEnumerator hitTaskWerewolf(Player target, HitTargetInfo hurtInfo)
	{
		yield return new WaitForSeconds(chargeTime);
		
		int totalDamage = hurtInfo.damage;
		// Rounds rather than truncates: a total of 100 with a roll near 1.0 gives 50, then 50.
		// This path plays no hit sound.
		int damage = Mathf.RoundToInt(totalDamage * 0.5f * UnityEngine.Random.Range (0.95f, 1.05f));
		
		hurtInfo.damage = damage;
		target.hurtOnce(hurtInfo, true);
		
		yield return new WaitForSeconds(0.2f);
		
		hurtInfo.damage = totalDamage - damage;
		target.hurtOnce(hurtInfo, true);
		

		target.afterHurt(hurtInfo);
	}
	
	IEnumerator hitTaskSuccubus(Player target, HitTargetInfo hurtInfo)
	{		
		if (null == target || null == hurtInfo)
		{
			yield break;
		}
		
		Orb orb = createOrb("SuccubusOrb");
		if (null != orb)
		{
			orb.speed = 0.3f;
			orb.startCharge();
			yield return new WaitForSeconds(chargeTime);
			if (null == target)
			{
				yield break;
			}
			orb.cast(target.gameObject, () => {
				if(null != target)
				{
					target.hurtOnce(hurtInfo, true);
					
					target.afterHurt(hurtInfo);
					playHitSound();
				}
			});
		}
	}

	Orb createOrb(string orbName)
	{
		// Returns null for an invalid name or for a prefab that fails to load; the single-orb
		// tasks then apply no damage.
		if(!Utils.isValidString(orbName))
		{
			return null;
		}

		string prefabPath = string.Format("Prefab/Skill/Orb/{0}", orbName);
		GameObject prefab = Resources.Load(prefabPath) as GameObject;
		
		if (null == prefab) 
		{
			return null;
		}

		GameObject obj = UnityEngine.Object.Instantiate(prefab);
		// The orb is parented to the scene rather than the caster, so it copies the caster's
		// position, rotation and scale once and does not follow the caster afterwards.
		CommonUI.addChild(caster.sceneController.scene, obj);
		obj.transform.position = caster.transform.position;
		obj.transform.eulerAngles = caster.transform.eulerAngles;
		obj.transform.localScale = caster.transform.localScale;
		Orb orb = obj.AddComponent<Orb>();
		orb.configEffect();

		return orb;
	}

	void playCastSound()
	{
		if(CommonUI.isObjectInView(caster.gameObject))
		{
			string effectName = string.Format("Player/{0}_cast", caster.model.modelId);
            AudioPlayer.current.playSound(effectName, 1.0f);
		}
	}

	void playHitSound()
	{		
		// The sound plays only when the caster type or castTarget's type equals 4; the target
		// actually hit is not consulted.
		if(getCasterType() != 4 && getTargetType(castTarget) != 4)
		{
			return;
		}

		string effectName = string.Format("Player/{0}_hit", caster.model.modelId);
        AudioPlayer.current.playSound(effectName, 1.0f);
	}
}
