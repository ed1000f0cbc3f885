/*
 * While ischase is set, Update runs CharseTar to walk toward chaseTarget, skipping frames where
 * the enemy is dead, hurt or attacking; once the player character is within attackDistanceMax it
 * stops and hands control back through m_OnBeAttackAIOver.
 */
using UnityEngine;

public class EnemyAI_Attack_3 : MonoBehaviour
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

    void OnEnable ()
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
			// ischase is cleared only when a callback is set; without one, every frame in range
			// repeats stopMove.
			if (enemy.m_OnBeAttackAIOver !=null)
			{
                enemy.m_OnBeAttackAIOver();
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
