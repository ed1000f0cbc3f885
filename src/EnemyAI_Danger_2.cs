/*
 * Runs the same chase loop as EnemyAI_Attack_3, walking toward chaseTarget each frame while
 * ischase is set, but on reaching attackDistanceMax of the player character it reports through
 * m_OnDangerAIOver instead.
 */
using UnityEngine;

public class EnemyAI_Danger_2 : MonoBehaviour
{
	Enemy enemy ;
	public bool ischase = false;
	
	// Use this for initialization
	void Start ()
	{
		
	}
	
	public void Init (Enemy enemys)
	{
		enemy = enemys;
	}
	
	void OnEnable()
	{
		ischase = false;
	}
	
	//贴身追
	void CharseTar ()
	{
		//空人物 空敌人 自身死亡 受伤  不执行
		if (enemy == null) return;
		//目标与自身的距离
		float dis = Vector3.Distance (transform.position, MainSceneController.sharedController().myCharacter.gameObject.transform.position);
		if (enemy.hp <= 0)
		{
			return;
		}
		if (enemy.isHurting)
		{
			return;
		}
		if (enemy.isAttacking)
		{
			return;
		}
		
		Vector3 targetTransform = enemy.chaseTarget.transform.position;
		if(dis < enemy.attackDistanceMax)
		{
			enemy.stopMove();
            // 禁用行为树
			if (enemy.m_OnDangerAIOver !=null)
			{
				enemy.m_OnDangerAIOver();
				// Without a callback ischase stays set, so every later frame in range just stops
				// again.
				ischase = false;
			}
			return;
		}
		enemy.moveToPos(targetTransform, null, true);
	}
	
	// Update is called once per frame
	void Update ()
	{
		if (enemy == null)
			return;
		if (ischase)
		{
			CharseTar ();
		}
	}
}
