/*
 * A timed buff attached to a player. Start spawns its effect, replaces any buff with the same id
 * on the target, and registers itself in target.buffList. When immortal is set, it also destroys
 * every debuff on the target. A coroutine ticks once per second, heals every hotCycle seconds when
 * caster or target is a boss, and removes the buff after totalTime seconds.
 */
using UnityEngine;
using System.Collections;

public class Buff : MonoBehaviour 
{
	public int buffId;
	public string buffName;
	public float moveFast;
	public float moveFar;
	public float attackFast;
	public float attackFar;
	public float reduceHurt;
	public float dodge;
	public float lessCoinConsume;
	public float counterAttack;
	public int hotHeal;
	public int hotCycle;
	public bool teleport;
	public bool immortal;	//刚性

	public int elapsedTime;
	public int totalTime; //单位秒	

	public Player caster;
	public Player target;

	private IEnumerator _buffTask;
	
	// Use this for initialization
	void Start () 
	{
		///技能资源
		int id = buffId;
		string resName = string.Format("Buff_{0}", id);
		GameObject resPrb = CommonUI.loadPrefabFromAssetBundle("Skill", resName);
		if (resPrb != null)
		{
			GameObject resGo = Instantiate(resPrb) as GameObject;
			CommonUI.addChild(gameObject, resGo);

			resGo.transform.localPosition = new Vector3(0, 1, 0);
			resGo.name = "Effect";
		}
		
		///名称
		if (Utils.isValidString(buffName))
		{
			gameObject.name = buffName;	
		}

		///去掉与自己同类BUFF
		removeSameBuff();

		///加入英雄的Buff列表
		target.buffList.Add(this);

		///去掉目标的负面状态
		if(immortal)
		{
			removeAllDebuff();
		}

		///自身任务
		_buffTask = buffTask();
		// The coroutine runs on CoroutineHelper.current, not on this component, so destroying the
		// buff alone would not stop it. OnDestroy stops it explicitly.
		CoroutineHelper.current.StartCoroutine(_buffTask);
	}
	
	// Update is called once per frame
	void Update () 
	{
	
	}

	protected void OnDestroy()
	{
		if(_buffTask != null && CoroutineHelper.current != null)
		{
			CoroutineHelper.current.StopCoroutine(_buffTask);
		}
	}

	public void removeSelf()
	{
		target.buffList.Remove(this);
		GameObject.Destroy(gameObject);
	}

	private void removeSameBuff()
	{
		Buff theBuff = null;
		// Runs before this buff joins buffList, so it cannot find itself. Only the first buff with
		// the same id is removed.
		foreach (Buff b in target.buffList)
		{
			if (b.buffId == buffId)
			{
				theBuff = b;
				break;
			}
		}
		if(theBuff != null)
		{
			theBuff.removeSelf();
		}
	}

	private void removeAllDebuff()
	{
		foreach (Debuff d in target.debuffList)
		{
			GameObject.Destroy(d.gameObject);
		}
		target.debuffList.Clear();
	}
	
	private IEnumerator buffTask()
	{
		while(true)
		{
			yield return new WaitForSeconds(1f); //单位秒

			elapsedTime++;

			// Example: hotCycle 3 and totalTime 10 heal at seconds 3, 6 and 9, then end the buff
			// at second 10.
			if(hotHeal > 0 && hotCycle > 0 && ((elapsedTime % hotCycle) == 0))
			{
				if(Skill.getCasterType(caster) == (int)Skill.kType.boss || Skill.getTargetType(target) == (int)Skill.kType.boss)
				{
					target.healedOnce(hotHeal);
				}
			}

			if(elapsedTime >= totalTime)
			{
				break;
			}
		}

		removeSelf();
	}


}
