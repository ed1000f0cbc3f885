/*
 * Adds nothing, so it runs exactly as EnemyAI_Attack_3 under its own component type.
 */
using UnityEngine;

public class EnemyAI_Attack_5 : EnemyAI_Attack_3
{
	
}
