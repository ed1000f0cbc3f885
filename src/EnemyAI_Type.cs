/// <summary>
/// The behaviour numbers of the EnemyData table (moveBehavior, attackedBehavior, alarmBehavior).
/// Each number picks the AI component of the same number: moveBehavior 3 runs EnemyAI_Move_3,
/// attackedBehavior 2 runs EnemyAI_Attack_2, alarmBehavior 2 runs EnemyAI_Danger_2.
/// </summary>
public enum EnemyAI_MoveType
{
	none					= 1,
	area					= 2,
	full					= 3,
	straight				= 4,
	button					= 5,
	fullChase				= 6,
	btmFull					= 7,
	area2					= 8,
}

public enum EnemyAI_AttackType
{
	none					= 1,
	near					= 2,
	ranged					= 3,
	bomb					= 4,
	passive					= 5,
	magic					= 6,
	confusion				= 7,
}

public enum EnemyAI_AlarmType
{
	none					= 1,
	compel					= 2,
	cutInready				= 3,
	cutIn					= 4,
}
