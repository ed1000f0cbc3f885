/*
 * Boss skill that charges a bullet, then fires it over attackRange, and the bullet calls back with
 * the players it hit. config loads timings, size and speed from the BossSkillManager. createBullet
 * spawns the projectile in the scene, and castTask charges, shoots and plays the cast sound.
 * period covers only the charge, not the flight.
 */
using UnityEngine;
using System;
using System.Collections;
using System.Collections.Generic;

public class Skill_Bullet : BossSkill
{
    public float bulletSize;
    public float bulletSpeed;

    protected override void config()
    {
        type = kType.bullet;
        isTargetSpell = false;

        BossSkillManager sm = BossSkillManager.sharedManager();
        chargeTime = sm.getChargeTime(skillId);
        attackRange = sm.getAttackRange(skillId);
        damageFactor = sm.getDamageFactor(skillId);

        bulletSize = sm.getBulletSize(skillId);
        bulletSpeed = sm.getBulletSpeed(skillId);

        period = chargeTime;
    }

    public override GameObject createRangeIndicator()
    {
        GameObject src = CommonUI.loadPrefabFromAssetBundle("Effects", "SkillWarningIndicator_Bullet");
        GameObject go = UnityEngine.Object.Instantiate(src) as GameObject;
        CommonUI.addChild(caster.gameObject, go);
        // The indicator is a child of the caster, so its scale is attackRange over the caster's x
        // scale.
        float scale = attackRange / caster.transform.localScale.x;
        go.transform.localScale = new Vector3(scale, 1f, scale);

        return go;
    }

    Bullet createBullet()
    {
        int effectId = BossSkillManager.sharedManager().getEffectId(skillId);
        // The effect id picks the prefab, e.g. effect 3 loads "Bullet_3".
        string prefabName = string.Format("Bullet_{0}", effectId);

        GameObject src = CommonUI.loadPrefabFromAssetBundle("Skill", prefabName);
        if (null == src) return null;

        GameObject go = GameObject.Instantiate(src) as GameObject;
        // Parented to the scene and started from the caster's position and rotation.
        CommonUI.addChild(caster.sceneController.scene, go);
        go.transform.position = caster.transform.position;
        go.transform.eulerAngles = caster.transform.eulerAngles;

        Bullet bullet = go.AddComponent<Bullet>();
        bullet.configEffect();
        bullet.bulletId = effectId;
        bullet.size = bulletSize;
        bullet.speed = bulletSpeed;
        return bullet;
    }

    protected override IEnumerator castTask()
    {
        Bullet bullet = createBullet();
        // If the prefab cannot be loaded, the coroutine ends silently.
        if (null == bullet) yield break;

        bullet.startCharge();
        yield return new WaitForSeconds(chargeTime);

        // Checked again after the wait, in case the bullet object was destroyed during the charge.
        if (null == bullet || null == bullet.gameObject)
        {
            yield break;
        }

        bullet.shoot(attackRange, possibleTargets, (List<Player> hitTargets) =>
            {
                // Runs with each batch of hits. totalCoin is reset, so it holds this batch's sum
                // of attack power × damageFactor, rounded per target.
                List<HitTargetInfo> hitInfoList = new List<HitTargetInfo>();
                totalCoin = 0;
                for (int i = 0; i < hitTargets.Count; ++i)
                {
                    Player target = hitTargets[i];
                    int damage = Mathf.RoundToInt(caster.getAttackPower() * damageFactor);
                    HitTargetInfo info = configHitTarget(target, damage);
                    hitInfoList.Add(info);
                    totalCoin += damage;
                }
                if (null != onHitTargets)
                {
                    onHitTargets(hitTargets, hitInfoList);
                }
            });
        
        // The cast sound plays right after the shot starts, not on impact.
        playCastSound();
    }

    void playCastSound()
    {
        if (CommonUI.isObjectInView(caster.gameObject))
        {
            AudioPlayer.current.playSound("Skill/skillBossVampire_cast");
        }
    }
}
