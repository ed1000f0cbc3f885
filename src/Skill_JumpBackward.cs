/*
 * Player skill that jumps its caster 7 units backward along the negative right axis. config fixes
 * the landing point. canCast rejects the local player's cast when that point lies outside its move
 * range. castTask stops movement, blocks touch input for the jump time and tweens a single jump of
 * height 1 over 0.4 s.
 */
using UnityEngine;
using System.Collections;
using DG.Tweening;

public class Skill_JumpBackward : PlayerSkill
{
    Vector3 dstPos;

    protected override void config()
    {
        isTargetSpell = true;
        showAttackAnimate = false;
        // Computed from the caster's position at config, so canCast and castTask both use that
        // landing point.
        dstPos = caster.transform.position - caster.transform.right * 7f;
    }

    protected override IEnumerator castTask()
    {
        yield return 0;

        caster.stopMove(false);
        float duration = .4f;
        // Touch input is blocked for exactly as long as the jump tween lasts.
        DisableTouch.begin(duration);
        caster.transform.DOJump(dstPos, 1, 1, duration);

        hitCasterSelf();

        playCastSound();
    }

    void playCastSound()
    {
        if (CommonUI.isObjectInView(caster.gameObject))
        {
            AudioPlayer.current.playSound("Skill/skillJumpBackward");
        }
    }

    /// <summary>
    /// Empty, so the base per-target hit handling does nothing.
    /// </summary>
    protected override void hitTarget(Player target, HitTargetInfo hurtInfo, int targetIdx)
    {
    }
    
    public override bool canCast()
    {
        // Only the local player's cast is range-checked; any other caster can always cast.
        if (getCasterType() == kCasterTypeMe)
        {
            // 超出移动范围
            MyCharacter myCharacter = MainSceneController.sharedController().myCharacter;
            if (myCharacter.checkPosOutMoveRange(dstPos))
            {
                return false;
            }
        }
        
        return true;
    }
}
