/*
 * Dashes the caster 6 units along its right axis. config fixes the destination from the caster's
 * position at that moment, and canCast refuses the dash when the local player's destination lies
 * outside the move range. castTask stops movement, blocks touch input for the 0.1-second tween and
 * hits only the caster itself.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using DG.Tweening;

public class Skill_RushForward : PlayerSkill 
{
	Vector3 dstPos;
	
	protected override void config()
	{
		//主动施法
		isTargetSpell = true;

		showAttackAnimate = false;

		//计算目标地点
		dstPos = caster.transform.position + caster.transform.right * 6.0f;
	}

	protected override IEnumerator castTask()
	{
		//冲锋，直接hit
		yield return 0;

		caster.stopMove();

		float duration = 0.1f;
		DisableTouch.begin(duration);
		caster.transform.DOMove(dstPos, duration);

		hitCasterSelf();
		playCastSound();
	}

	void playCastSound()
	{
		if(CommonUI.isObjectInView(caster.gameObject))
		{
            AudioPlayer.current.playSound("Skill/skillRushForward", 1.0f);
		}
	}

	protected override void hitTarget(Player target, HitTargetInfo hurtInfo, int targetIdx)
	{

	}

	public override bool canCast()
	{
		if(getCasterType() == (int)kType.PLAYER)
		{
			MyCharacter myCharacter = MainSceneController.sharedController().myCharacter;
            if (myCharacter.checkPosOutMoveRange(dstPos))
			{
				return false;
			}
		}

		return true;
	}
}
