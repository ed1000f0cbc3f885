/*
 * Throws a skill effect along a single-bounce jump arc to a destination, then shows the hit effect
 * there and reports which of the given players were caught. castToPos starts the tween. Its
 * completion callback moves hitEffect to dstPos before findTargetsInBombRange runs, because that
 * search measures distance from hitEffect, not from the flying effect.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using DG.Tweening;

public class Bomb : SkillEffect
{
	public float jumpPower;
	public float duration;
	public float range;

	[Header("Dynamic")]
	public GameObject target;
	
	protected void Awake()
	{
	}

	// Use this for initialization
	void Start ()
	{
	}
	
	// Update is called once per frame
	void Update ()
	{
	}

	public void castToPos(Vector3 dstPos, List<Player> shortList, Action<List<Player>> onHitTargets)
	{
		startFlying();
		Sequence flyTw = flyingEffect.transform.DOJump(dstPos, jumpPower, 1, duration);
		flyTw.SetEase(Ease.Linear);

		flyTw.OnComplete(()=> {
			startHit();
			hitEffect.transform.position = dstPos;

			List<Player> targetList = findTargetsInBombRange(shortList);
			if(onHitTargets != null)
			{
				onHitTargets(targetList);
			}
		});
	}

	private List<Player> findTargetsInBombRange(List<Player> shortList)
	{
		List<Player> list = new List<Player>();
		if(shortList == null)
		{
			return list;
		}
		for (int i = 0; i < shortList.Count; i++)
		{
			Player player = shortList[i];
			if (null == player || null == player.gameObject)
			{
				continue;
			}
			float distance = Vector3.Distance(player.transform.position, hitEffect.transform.position);
			// Strict comparison: a player exactly range away is not hit.
			if (distance < range)
			{
				list.Add(player);
			}
		}
		return list;
	}
}
