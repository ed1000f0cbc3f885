/*
 * Builds boss skills from a skill id and, when a skill hits, attaches buff and debuff objects set
 * up from BossSkillManager tables. create asks the manager for the type number and picks the
 * matching subclass. hitTarget runs the base hit first, then adds a buff whenever the skill has
 * one. It adds a debuff only if the hit neither missed nor was resisted. Each append loads a
 * prefab from Resources, parents it to the target and copies the table values into its component,
 * which finishes the setup in its own Start.
 */
using UnityEngine;
using System;

public class BossSkill : Skill
{
	//技能类型
	public enum kType
	{
		/// <summary>
		/// Numbering starts at 1 so the members match the type numbers getSkillType returns:
		/// selfRound is 2, breath 3, bomb 4, fan 5. Any other number makes create return null.
		/// </summary>
		bullet = 1,
		selfRound,
		breath,
		bomb,
		fan
	}

	public BossSkill.kType type;

	public static BossSkill create(int skillId, Player caster)
	{
		BossSkillManager m = BossSkillManager.sharedManager();
		int skillType = m.getSkillType(skillId);
		BossSkill bossSkill = null;
		switch (skillType)
		{
			case (int)BossSkill.kType.bullet:
				bossSkill = new Skill_Bullet();
				break;

			case (int)BossSkill.kType.selfRound:
				bossSkill = new Skill_SelfRound();
				break;

			case (int)BossSkill.kType.breath:
				bossSkill = new Skill_Breath();
				break;

			case (int)BossSkill.kType.bomb:
				bossSkill = new Skill_Bomb();
				break;

			case (int)BossSkill.kType.fan:
				bossSkill = new Skill_Fan();
				break;
		}
		if (bossSkill != null)
		{
			// Id and caster are assigned before config() runs, so config sees them.
			bossSkill.skillId = skillId;
			bossSkill.caster = caster;
			bossSkill.config();
		}
		return bossSkill;
	}

	#region Range Indicator

	/// <summary>
	/// The base version supplies no indicator, so callers must handle null.
	/// </summary>
	public virtual GameObject createRangeIndicator()
	{
		return null;
	}

	#endregion

	#region Buff & Debuff 

	protected override void hitTarget(Player target, HitTargetInfo hurtInfo, int targetIdx)
	{
		base.hitTarget(target, hurtInfo, targetIdx);

		///BUFF
		int buffId = BossSkillManager.sharedManager().getBuffId(skillId);
		// A buff id of 0 or less means no buff. The buff is applied even when the hit missed or
		// was resisted.
		if (buffId > 0)
		{
			appendBuff(target, buffId);
		}

		///DEBUFF
		if (!hurtInfo.miss && !hurtInfo.resist)
		{
			int debuffId = BossSkillManager.sharedManager().getDebuffId(skillId);
			if (debuffId > 0)
			{
				appendDebuff(target, debuffId);
			}
		}
	}

	protected void appendDebuff(Player target, int debuffId)
	{
		GameObject debuffPrb = Resources.Load("Prefab/Skill/Debuff") as GameObject;
		// If the prefab is missing, the debuff is skipped without notice.
		if (null == debuffPrb)
		{
			return;
		}
		GameObject debuffGo = GameObject.Instantiate(debuffPrb) as GameObject;
		CommonUI.addChild(target.gameObject, debuffGo);
		// The Debuff component must already be on the prefab, as the Buff one must for appendBuff.
		Debuff debuff = debuffGo.GetComponent<Debuff>();

		BossSkillManager m = BossSkillManager.sharedManager();
		debuff.debuffId = debuffId;
		debuff.debuffName = m.getDebuffName(debuffId);
		debuff.moveSlow = m.getDebuffMoveSlow(debuffId);
		debuff.moveClose = m.getDebuffMoveClose(debuffId);
		debuff.attackSlow = m.getDebuffAttackSlow(debuffId);
		debuff.attackClose = m.getDebuffAttackClose(debuffId);
		debuff.easyHurt = m.getDebuffEasyHurt(debuffId);
		debuff.moreCoinConsume = m.getDebuffMoreCoinConsume(debuffId);
		debuff.dotDamage = m.getDebuffDotDamage(debuffId);
		debuff.dotCycle = m.getDebuffDotCycle(debuffId);
		debuff.coma = m.getDebuffComa(debuffId);
		debuff.totalTime = m.getDebuffTotalTime(debuffId);

		// All fields are set after Instantiate and before Unity calls the component's Start, which
		// is where Debuff reads target and registers itself.
		debuff.caster = caster;
		debuff.target = target;
	}

	protected void appendBuff(Player target, int buffId)
	{
		GameObject buffPrb = Resources.Load("Prefab/Skill/Buff") as GameObject;
		if (null == buffPrb)
		{
			return;
		}
		GameObject buffGo = GameObject.Instantiate(buffPrb) as GameObject;
		CommonUI.addChild(target.gameObject, buffGo);
		// Places the buff object one unit above the target's origin.
		buffGo.transform.localPosition = new Vector3(0, 1, 0);
		Buff buff = buffGo.GetComponent<Buff>();

		BossSkillManager m = BossSkillManager.sharedManager();
		buff.buffId = buffId;
		buff.buffName = m.getBuffName(buffId);
		buff.moveFast = m.getBuffMoveFast(buffId);
		buff.moveFar = m.getBuffMoveFar(buffId);
		buff.attackFast = m.getBuffAttackFast(buffId);
		buff.attackFar = m.getBuffAttackFar(buffId);
		buff.reduceHurt = m.getBuffReduceHurt(buffId);
		buff.dodge = m.getBuffDodge(buffId);
		buff.lessCoinConsume = m.getBuffLessCoinConsume(buffId);
		buff.hotHeal = m.getBuffHotHeal(buffId);
		buff.hotCycle = m.getBuffHotCycle(buffId);
		buff.totalTime = m.getBuffTotalTime(buffId);

		buff.caster = caster;
		buff.target = target;
	}

	#endregion
}
