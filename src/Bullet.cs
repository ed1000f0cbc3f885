/*
 * Moves a projectile effect along its local x axis every frame and reports the players it touches,
 * each player at most once per bullet. shoot starts shootTask on CoroutineHelper.current. Each
 * step moves the effect, collects new players within size/2 of it and calls onHitTargets only when
 * there are some. The bullet stops and destroys itself once it has travelled beyond range -
 * size/2.
 */
using UnityEngine;
using System.Collections;
using System;
using System.Collections.Generic;

public class Bullet : SkillEffect
{
	public int bulletId;
	public float size;
	public float speed;

	private IEnumerator _shootTask;
	
	/// <summary>
	/// Players already hit by this bullet. This keeps a player who stays inside the bullet for
	/// several frames from being reported again.
	/// </summary>
	private List<Player> totalHitTargets = new List<Player>();

	// Use this for initialization
	void Start ()
	{
	}
	
	// Update is called once per frame
	void Update ()
	{
	}

	protected void OnDestroy()
	{
		if(_shootTask != null && CoroutineHelper.current != null)
		{
			CoroutineHelper.current.StopCoroutine(_shootTask);
		}
	}

	public void shoot(float range, List<Player> shortList, Action<List<Player>> onHitTargets)
	{
		_shootTask = shootTask(range, shortList, onHitTargets);
		CoroutineHelper.current.StartCoroutine(_shootTask);
	}

	//技能生效任务
	private IEnumerator shootTask(float range, List<Player> shortList, Action<List<Player>> onHitTargets)
	{
		startFlying();
		Vector3 startPos = flyingEffect.transform.position;
		while(this != null && gameObject != null)
		{
			//移动调整 
			flyingEffect.transform.Translate(speed, 0, 0);

			///寻找受到伤害的英雄
			List<Player> targetList = findTargetsInBulletRange(shortList);
			if(targetList.Count > 0 && onHitTargets != null)
			{
				onHitTargets(targetList);
			}

			///判断是否到最大距离
			Vector3 currentPos = flyingEffect.transform.position;
			float distance = Vector3.Distance(currentPos, startPos);
			// Example: range 10 and size 2 stop the bullet once it is more than 9 from the start,
			// so its front edge reaches about 10.
			if (distance > range - size/2)
			{
				break;
			}

			// Waits one frame, so speed is distance per frame.
			yield return 0;
		}

		///销毁自身
		if(this != null && gameObject != null)
		{
			Destroy(gameObject);
		}
	}

	private List<Player> findTargetsInBulletRange(List<Player> shortList)
	{
		List<Player> list = new List<Player>();
		if(shortList == null)
		{
			return list;
		}
		Vector3 pos = flyingEffect.transform.position;
		// The bullet's own height is replaced by 1 before distances are measured.
		pos.y = 1;
		for (int i = 0; i < shortList.Count; i++)
		{
			Player player = shortList[i];
			if (null == player || null == player.gameObject)
			{
				continue;
			}
			float distance = Vector3.Distance(player.transform.position, pos);
			if (distance < size/2 && !totalHitTargets.Contains(player))
			{
				list.Add(player);
				totalHitTargets.Add(player);
			}
		}
		return list;
	}

}
