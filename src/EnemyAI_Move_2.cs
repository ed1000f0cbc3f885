/*
 * Wandering in right angles: the first leg goes to a random point near the start, and each arrival
 * turns the enemy 90 degrees either way and sends it 60 units along its new right direction.
 */
using UnityEngine;

public class EnemyAI_Move_2 : MonoBehaviour
{
	Vector3 offset ;
	Enemy enemy;
	bool moveing ;
	

	// Use this for initialization
	void Start ()
	{
	}
	
	public void Init (Enemy enemys)
	{
		enemy = enemys;
		OnStart();
	}

	void OnStart ()
	{
	// Random.Range(3, 6) on ints gives 3, 4 or 5, so the first point is at most 5 units away.
	Vector2 off = Random.insideUnitCircle * (float)Random.Range (3, 6);
	offset =new Vector3(transform.position.x +off.x,transform.position.z + off.y,0);
	moveing = true;
	}
	

	void OnEnable ()
	{
		if (enemy == null)
			return;
		OnStart ();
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
        if (!enemy.canMove)
        {
            return;
        }

		Vector3 targetTransform = transform.position;
		targetTransform.x = offset.x;
		targetTransform.z = offset.y;
        enemy.moveToPos (targetTransform,delegate
		{
			enemy.model.setWalking(false);
			moveing = false;

			// Range(0, 2) returns 0 or 1: an even left-or-right choice.
			if(Random.Range(0,2)==0)
			{
				transform.Rotate(transform.up*90);
			}else{
				transform.Rotate(transform.up*-90);
			}
			
			Vector3 temptraget = transform.position + transform.right * 60;
			offset = new Vector3 (temptraget.x, temptraget.z, 0f);
			moveing = true;
		});	
		
	}
	
	// Update is called once per frame
	void Update ()
	{
		if (moveing)
		{
			startMove ();
		}
	}
}
