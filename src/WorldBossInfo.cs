/*
 * Serializable boss record holding id, type, hp, hpMax and position; attack power, range, rank and
 * name are not stored but read from WorldBossManager by type on each access.
 */
using UnityEngine;
using DG.Tweening;

[System.Serializable]
public class WorldBossInfo
{
	public string bossId;
	public int type;
	public int hp;
	public UniquePos currentPos;

	public int attackPower
	{
		get
		{
			return WorldBossManager.sharedManager().getAttackPower(type);
		}
	}
	public int attackRange
	{
		get
		{
			return WorldBossManager.sharedManager().getAttackRange(type);
		}
	}

	public int rank
	{
		get
		{
			return WorldBossManager.sharedManager().getBossRank(type);
		}
	}
	public string bossName
	{
		get
		{
			return WorldBossManager.sharedManager().getBossName(type);
		}
	}
	
	public int hpMax;
}
