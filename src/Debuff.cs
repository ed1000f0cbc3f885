/*
 * A timed debuff attached to a player. Start spawns its effect 6.5 units up, replaces any debuff
 * with the same id, and registers in target.debuffList. It removes itself at once if
 * target.hasDebuffAbout() is true. A coma debuff also calls target.releaseImmuneBuff(). A
 * per-second coroutine deals damage every dotCycle seconds when caster or target is a boss, and
 * removes the debuff after totalTime seconds.
 */
using UnityEngine;
using System.Collections;

public class Debuff : MonoBehaviour
{
	public int debuffId;
	public string debuffName;
	public float moveFast;
	public float moveSlow;
	public float moveClose;
	public float attackFast;
	public float attackSlow;
	public float attackClose;
	public float easyHurt;
	public float moreCoinConsume;
	public int dotDamage;
	public int dotCycle;

	public bool bleeding;		//流血
	public bool petrify;		//石化
	public bool coma;				//昏睡

	public int elapsedTime;
	public int totalTime; //单位秒

	public Player caster;
	public Player target;

	private IEnumerator _debuffTask;
	
	// Use this for initialization
	void Start () 
	{
		///技能资源
		int id = debuffId;
		string resName = string.Format("Debuff_{0}", id);
		GameObject resPrb = CommonUI.loadPrefabFromAssetBundle("Skill", resName);
		if (resPrb != null)
		{
			GameObject resGo = Instantiate(resPrb) as GameObject;
			CommonUI.addChild(gameObject, resGo);
			resGo.transform.localPosition = new Vector3(0, 6.5f, 0);
			resGo.name = "Effect";
		}

		///名称
		if (Utils.isValidString(debuffName))
		{
			gameObject.name = debuffName;	
		}

		///去掉与自己同类BUFF
		removeSameBuff();

		///加入英雄的DeBuff列表
		target.debuffList.Add(this);

		///如果有免疫buff则移除
		if(target.hasDebuffAbout())
		{
			// Destroy takes effect at the end of the frame, so the rest of Start still runs.
			// OnDestroy then stops the coroutine started below.
			removeSelf();
		}

		///异常状态为昏睡
		if(coma)
		{
			target.releaseImmuneBuff();
		}

		///自身任务
		_debuffTask = debuffTask();
		CoroutineHelper.current.StartCoroutine(_debuffTask);
	}
	
	// Update is called once per frame
	void Update () 
	{

	}

	protected void OnDestroy()
	{
		if(_debuffTask != null && CoroutineHelper.current != null)
		{
			CoroutineHelper.current.StopCoroutine(_debuffTask);
		}
	}

	public void removeSelf()
	{
		target.debuffList.Remove(this);
		GameObject.Destroy(gameObject);
	}

	private void removeSameBuff()
	{
		Debuff theDebuff = null;
		foreach (Debuff d in target.debuffList)
		{
			if (d.debuffId == debuffId)
			{
				theDebuff = d;
				break;
			}
		}
		if(theDebuff != null)
		{
			theDebuff.removeSelf();
		}
	}

	private IEnumerator debuffTask()
	{
		while (true)
		{
			yield return new WaitForSeconds(1f); //单位秒

			elapsedTime++;

			// Example: dotCycle 2, dotDamage 5 and totalTime 5 pass -5 to damagedOnce at seconds 2
			// and 4, then remove the debuff at second 5.
			if (dotDamage > 0 && dotCycle > 0 && ((elapsedTime % dotCycle) == 0))
			{
				if(Skill.getCasterType(caster) == Skill.kType.boss || Skill.getTargetType(target) == Skill.kType.boss)
				{
					int damage = -dotDamage;
					target.damagedOnce(damage);
				}
			}

			if (elapsedTime >= totalTime)
			{
				break;
			}
		}

		removeSelf();
	}
}
