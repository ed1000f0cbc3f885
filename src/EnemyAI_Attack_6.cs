/*
 * An empty subclass: all of its chase-to-range behaviour comes from EnemyAI_Attack_3.
 */
using UnityEngine;

public class EnemyAI_Attack_6 : EnemyAI_Attack_3
{
	
}
