/*
 * Boss skill that lobs a bomb at a point chosen during config and damages whichever players the
 * bomb reports hitting. config reads the skill's tuning from the BossSkillManager singleton, picks
 * dstPos and turns the caster toward it. createRangeIndicator marks that same point. castTask
 * spawns the bomb, waits out the charge, then launches it, and the bomb's callback turns its hit
 * list into damage records. The indicator and the cast both read dstPos, so config must run before
 * either of them.
 */
using UnityEngine;
using System;
using System.Collections;
using System.Collections.Generic;

public class Skill_Bomb : BossSkill
{
    /// <summary>
    /// Chosen once in config; the warning indicator and the bomb's flight both use this same point.
    /// </summary>
    public Vector3 dstPos;
    float bombJumpPower;
    float bombRange = 3f;
    float duration = 1f;

    protected override void config()
    {
        type = kType.bomb;
        isTargetSpell = false;
        
        BossSkillManager sm = BossSkillManager.sharedManager();
        // The charge delay comes from the caster model's attack pre-delay rather than from the
        // skill manager.
        chargeTime = PlayerModel.getAttackPreDelay(caster.model.modelId);
        attackRange = sm.getAttackRange(skillId);
        damageFactor = sm.getDamageFactor(skillId);

        bombRange = sm.getBombRange(skillId);
        bombJumpPower = sm.getBombJumpPower(skillId);
        duration = sm.getBombDuration(skillId);
        dstPos = findDstPos();
        caster.lookAt(dstPos);

        // The skill lasts the charge plus the bomb's flight, e.g. a 0.5 s charge and a 1 s
        // duration give 1.5 s.
        period = chargeTime + duration;
    }

    public override GameObject createRangeIndicator()
    {
        GameObject src = CommonUI.loadPrefabFromAssetBundle("Effects", "SkillWarningIndicator_Round");
        GameObject go = UnityEngine.Object.Instantiate(src) as GameObject;
        CommonUI.addChild(caster.gameObject, go);
        // The world position is set after parenting, so the ring sits on the target point rather
        // than on the caster.
        go.transform.position = dstPos;
        // The indicator is a child of the caster, so dividing by the caster's x scale keeps its
        // world radius equal to bombRange: a bombRange of 3 on a caster of scale 1.5 gives a local
        // scale of 2.
        float scale = bombRange / caster.transform.localScale.x;
        go.transform.localScale = new Vector3(scale, 1f, scale);

        return go;
    }

    protected override IEnumerator castTask()
    {
        Bomb bomb = createBomb();
        // If the prefab cannot be loaded, the coroutine ends with no damage and no callback.
        if (null == bomb) yield break;

        bomb.startCharge();
        yield return new WaitForSeconds(chargeTime);

        // 发射炸弹
        bomb.castToPos(dstPos, possibleTargets, (List<Player> hitTargetList) =>
            {
                // Runs when the bomb lands. Every hit player takes the same damage, the caster's
                // attack power times damageFactor rounded, e.g. 120 × 0.35 = 42.
                List<HitTargetInfo> hitInfoList = new List<HitTargetInfo>();
                for (int i = 0; i < hitTargetList.Count; ++i)
                {
                    Player target = hitTargetList[i];
                    int damage = Mathf.RoundToInt(caster.getAttackPower() * damageFactor);
                    HitTargetInfo info = configHitTarget(target, damage);
                    hitInfoList.Add(info);
                    // Each target's damage is added onto the current totalCoin.
                    totalCoin += damage;
                }
                if (null != onHitTargets)
                {
                    onHitTargets(hitTargetList, hitInfoList);
                }
                // Plays once per landing, even when the hit list is empty.
                playHitSound();
            });
    }

    void playHitSound()
    {
        // Plays only while the caster is on screen. Skill ids 1–3 and 7–9 map to a clip, and any
        // other id leaves name empty, so no sound plays.
        if (CommonUI.isObjectInView(caster.gameObject))
        {
            string name = string.Empty;
            switch (skillId)
            {
            case 1:
            case 2:
            case 3:
                name = "Skill/skillBossSuccubus_hit";
                break;
            case 7:
            case 8:
            case 9:
                name = "Skill/skillBossZombie_hit";
                break;
            }
            if (!string.IsNullOrEmpty(name))
            {
                AudioPlayer.current.playSound(name);
            }
        }
    }

    Bomb createBomb()
    {
        // The effect id picks the prefab, e.g. effect 5 loads "Bomb_5".
        int effectId = BossSkillManager.sharedManager().getEffectId(skillId);
        string prefabName = string.Format("Bomb_{0}", effectId);

        GameObject src = CommonUI.loadPrefabFromAssetBundle("Skill", prefabName);
        if (null == src) return null;

        GameObject go = GameObject.Instantiate(src) as GameObject;
        // Parented to the scene rather than to the caster, and it starts from the caster's
        // position and rotation.
        CommonUI.addChild(caster.sceneController.scene, go);
        go.transform.position = caster.transform.position;
        go.transform.eulerAngles = caster.transform.eulerAngles;

        Bomb bomb = go.AddComponent<Bomb>();
        bomb.configEffect();
        bomb.range = bombRange;
        bomb.jumpPower = bombJumpPower;
        bomb.duration = duration;

        return bomb;
    }

    Vector3 findDstPos()
    {
        // Aims at the closest player in attack range. If there is none, it aims at a point
        // attackRange units along the caster's right axis, which these skills treat as facing.
        Player target = findClosestTargetInAttackRange();
        if (null != target)
        {
            return target.transform.position;
        }

        return caster.transform.position + caster.transform.right * attackRange;
    }
}
