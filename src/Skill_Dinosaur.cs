/*
 * Player skill that charges a ring effect at the caster's position, then damages every player
 * returned by findTargetsInRange. castTask moves the effect from charge to hit and plays matching
 * sounds. It then builds a damage record per target, sets totalCoin and passes everything to
 * onHitTargets.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

/**
 * 恐龙猎人的技能，主动技能，
 * 对周围范围内的玩家造成伤害，使用技能的玩家本身金币值变为自身攻击力
 */
public class Skill_Dinosaur : PlayerSkill
{
    protected override void config()
    {
        isTargetSpell = true;

        chargeTime = PlayerModel.getAttackPreDelay(caster.model.modelId);
    }

    protected override IEnumerator castTask()
    {
        SelfRound skillEffect = createSkillEffect();
        skillEffect.startCharge();
        playChargeSound();
        yield return new WaitForSeconds(chargeTime);

        // 攻击动画
        skillEffect.startHit();
        playHitSound();
        
        List<HitTargetInfo> hitInfoList = new List<HitTargetInfo>();
        List<Player> hitTargetList = findTargetsInRange();
        for (int i = 0; i < hitTargetList.Count; ++i)
        {
            Player target = hitTargetList[i];
            // Each target takes the caster's attack power times damageFactor, rounded, e.g. 80 ×
            // 0.5 = 40.
            int damage = Mathf.RoundToInt(caster.getAttackPower() * damageFactor);
            HitTargetInfo info = configHitTarget(target, damage);
            hitInfoList.Add(info);
        }
        // totalCoin is set to the caster's attack power itself, not to the sum of damage dealt.
        totalCoin = caster.getAttackPower();
        if (null != onHitTargets)
        {
            onHitTargets(hitTargetList, hitInfoList);
        }
    }

    void playChargeSound()
    {
        if (CommonUI.isObjectInView(caster.gameObject))
        {
            AudioPlayer.current.playSound("Skill/skillCharge");
        }
    }

    void playHitSound()
    {
        if (CommonUI.isObjectInView(caster.gameObject))
        {
            // Stops whatever is playing, so the hit clip cuts off the charge clip.
            AudioPlayer.current.stopSound();
            AudioPlayer.current.playSound("Skill/skillDinosaur");
        }
    }

    SelfRound createSkillEffect()
    {
        // Returns null when the caster or its object is gone, or when the prefab fails to load.
        if (null == caster || null == caster.gameObject)
        {
            return null;
        }
        
        string prefabName = "SelfRound_2";
        GameObject src = CommonUI.loadPrefabFromAssetBundle("Skill", prefabName);
        if (null == src)
        {
            return null;
        }
        GameObject go = GameObject.Instantiate(src) as GameObject;
        // Parented to the scene at the caster's position at cast time.
        CommonUI.addChild(caster.sceneController.scene, go);
        go.transform.position = caster.transform.position;
        SelfRound skillEffect = go.AddComponent<SelfRound>();
        skillEffect.configEffect();
        
        return skillEffect;
    }
}
