/*
 * Player skill that pulls the closest living enemy within attack range onto the caster. castTask
 * keeps only the scene's enemies whose hp is above 0 and picks the closest one in range. It then
 * halts that enemy's movement and tweens it to the caster with DOTween over 0.2 s.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using DG.Tweening;

public class Skill_DragEnemy : PlayerSkill
{
    protected override void config()
    {
        isTargetSpell = true;
        chargeTime = PlayerModel.getAttackPreDelay(caster.model.modelId);
        showAttackAnimate = false;
    }

    protected override IEnumerator castTask()
    {
        // A zero-second wait, so the rest runs after a yield.
        yield return new WaitForSeconds(0f);

        List<Player> shortList = new List<Player>();
        foreach (Enemy enemy in caster.sceneController.enemies)
        {
            if (enemy.hp > 0)
            {
                shortList.Add(enemy);
            }
        }
        // When no living enemy is in range, castTarget is null and no one is pulled, but the sound
        // still plays.
        castTarget = findClosestTargetInAttackRange(shortList);
        if (null != castTarget)
        {
            castTarget.stopMove(false);
            // Tweens toward where the caster stands now, and does not follow the caster if it
            // moves later.
            castTarget.transform.DOMove(caster.transform.position, .2f);
        }

        playCastSound();
    }

    void playCastSound()
    {
        if (CommonUI.isObjectInView(caster.gameObject))
        {
            AudioPlayer.current.playSound("Skill/skillRushForward");
        }
    }
}
