/*
 * Attaches a timed negative effect to a target Player. Start loads an optional visual, removes an
 * earlier debuff with the same id, adds itself to target.debuffList and runs a one-second tick
 * coroutine. Each tick counts elapsedTime and deals damage-over-time every dotCycle seconds. On
 * reaching totalTime the debuff removes itself from the list and destroys its GameObject.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class Debuff : MonoBehaviour {
    public int debuffId;
    public string debuffName;
    public float moveSlow;
    public float moveClose;
    public float attackSlow;
    public float attackClose;
    /// <summary>
    /// Skill's adjustDamage multiplies incoming damage by (1 + easyHurt) and rounds up, so 0.2
    /// turns 100 into 120.
    /// </summary>
    public float easyHurt;
    public float moreCoinConsume;

    public int dotDamage;
    public int dotCycle;
    public int elapsedTime;

    /// <summary>
    /// Lifetime in seconds, checked after each tick, so a value of 0 or less still lasts one tick.
    /// </summary>
    public int totalTime;

    public bool coma;

    public Player caster;
    public Player target;

    private IEnumerator _debuffTask;

    public GameObject effect;

	// Use this for initialization
	void Start ()
    {
        int debuffId = this.debuffId;
        string effectName = string.Format("Debuff_{0}", debuffId);
        GameObject prefab = CommonUI.loadPrefabFromAssetBundle("Skill", effectName);
        if (null != prefab)
        {
            effect = Instantiate(prefab) as GameObject;
            CommonUI.addChild(gameObject, effect);
            effect.transform.localPosition = new Vector3(0, 1, 0);
            effect.name = "Effect";
        }

        // Add name
        if (Utils.isValidString(debuffName))
        {
            gameObject.name = debuffName;
        }

        // Runs before the Add below so that re-applying an id replaces the old debuff instead of
        // stacking with it.
        removeSameDebuff();

        target.debuffList.Add(this);

        _debuffTask = debuffTask();
        // The coroutine is hosted by CoroutineHelper.current rather than this component, so
        // OnDestroy stops it explicitly.
        CoroutineHelper.current.StartCoroutine(_debuffTask);
    }
	
	// Update is called once per frame
	void Update ()
    {
	
	}

    protected void OnDestroy()
    {
        if (null != _debuffTask && null != CoroutineHelper.current)
        {
            CoroutineHelper.current.StopCoroutine(_debuffTask);
        }
    }

    public void removeSelf()
    {
        target.debuffList.Remove(this);
        Destroy(gameObject);
    }

    private void removeSameDebuff()
    {
        Debuff firstDebuff = null;
        foreach (var debuff in target.debuffList)
        {
            if (debuff.debuffId == debuffId)
            {
                firstDebuff = debuff;
                // Breaking before removeSelf keeps the list unchanged while foreach walks it.
                break;
            }
        }

        if (null != firstDebuff)
        {
            firstDebuff.removeSelf();
        }
    }

    private IEnumerator debuffTask()
    {
        while (true)
        {
            // With dotCycle 3 and totalTime 7, damage lands on seconds 3 and 6, and the tick at
            // second 7 ends the loop.
            yield return new WaitForSeconds(1);

            elapsedTime++;

            // Perform dot.
            if (dotDamage > 0 && dotCycle > 0 && elapsedTime % dotCycle == 0)
            {
                var hurtInfo = new Skill.HitTargetInfo();
                if (null != caster)
                {
                    hurtInfo.attackerType = (int)Skill.getTargetType(caster);
                }
                else
                {
                    hurtInfo.attackerType = Skill.kCasterTypeUnknown;
                }
                hurtInfo.targetType = (int)Skill.getTargetType(target);
                hurtInfo.skillId = 0;
                hurtInfo.damage = dotDamage;
                hurtInfo.showDamage = true;
                // Dot ticks go through the same immortal, dodge, easyHurt and reduceHurt rules as
                // skill hits.
                hurtInfo.adjustDamage(target);
                target.hurtOnce(hurtInfo, false);
                target.afterHurt(hurtInfo);
            }

            if (elapsedTime >= totalTime)
            {
                break;
            }
        }

        removeSelf();
    }
}
