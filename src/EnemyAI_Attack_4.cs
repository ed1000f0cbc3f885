/*
 * Sidestep after an attack: OnStart defers waitStart, which faces chaseTarget and fixes a point 4
 * units to the enemy's left; Update then reissues the move there each frame while the enemy can
 * act, and on arrival the enemy stops walking, fires m_OnBeAttackAIOver and one second later
 * resets its AI.
 */
using UnityEngine;

public class EnemyAI_Attack_4 : MonoBehaviour
{
	Enemy enemy ;
	public bool moveing = false;
	Vector3 offset ;


	// Use this for initialization
	void Start ()
	{

	}
	
	public void Init (Enemy enemys)
	{
		enemy = enemys;
	}
	
	public void OnStart ()
	{
		Invoke("waitStart",0f);
	}

    void waitStart()
    {
        moveing = true;
        enemy.lookAt (enemy.chaseTarget.transform.position);
        Vector3 temptraget = transform.position + transform.right * -4;
        // offset packs the point's world x and z into its x and y; startMove unpacks them and
        // keeps the current height.
        offset = new Vector3 (temptraget.x, temptraget.z, 0f);
    }

	void OnEnable()
	{
		if (enemy == null) return;
		moveing = false;
	}

	void startMove ()
	{
        //空敌人 自身死亡 不执行
        if (enemy == null) return;
        if (enemy.hp <= 0)
        {
            return;
        }
        //如果被锁定 自身优先级小于被锁定人 自身优先级等于被锁定，并且距离小于等于被锁定人 不执行任何
        if (! enemy.canMove)
        {
            return;
        }
        if (enemy.isHurting)
        {
            return;
        }
        Vector3 temptraget = transform.position;
        temptraget.x = offset.x;
        temptraget.z = offset.y;
        enemy.moveToPos (temptraget, delegate 
        {
            enemy.model.setWalking(false);
			moveing = false;
            if (enemy.m_OnBeAttackAIOver != null)
                enemy.m_OnBeAttackAIOver();
            	
                Invoke ("resetEnemy",1f);
				
			
		});

	}

    void resetEnemy()
    {
        enemy.ResetEnemyAI();

    }

	// Update is called once per frame
	void Update ()
	{
		if (enemy == null)
			return;
		if (moveing)
		{
			startMove ();
		}
	}
}
