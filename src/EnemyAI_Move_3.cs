/*
 * Back-and-forth patrol between the spawn spot and a random point within 25 units, pausing 3
 * seconds at each end.
 */
using UnityEngine;

public class EnemyAI_Move_3 : MonoBehaviour
{
	Vector3 lastOffset ;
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

	void Wait ()
	{
		// Swapping the two points flips direction: the first leg goes to the random point, after
		// the pause back to the start, then out again.
		Vector3 temp = offset;
		offset = lastOffset;
		lastOffset = temp;
		moveing = true;
	}


	
	void OnStart ()
	{
		Vector2 off = Random.insideUnitCircle * 25;
		offset =new Vector3(transform.position.x +off.x,transform.position.z + off.y,0);
		lastOffset = new Vector3(transform.position.x,transform.position.z,0);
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
		Vector3 temptraget = transform.position;
		temptraget.x = offset.x;
		temptraget.z = offset.y;

        enemy.moveToPos (temptraget,delegate
		{
            enemy.model.setWalking(false);
			moveing = false;
			// moveing stays false during the pause, so Update issues no moves until Wait re-arms
			// it.
			Invoke("Wait",3f);
		} );	
	
	}
	
	// Update is called once per frame
	void Update ()
	{
		if (moveing) {
			
			startMove ();
		} 
	}
}
