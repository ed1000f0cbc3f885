/*
 * Loiters near enemyPoint: each leg targets a random spot within 3 units of it, then waits 3
 * seconds before picking another.
 */
using UnityEngine;

public class EnemyAI_Move_8 : MonoBehaviour
{
	Vector2 offsets ;
	Enemy enemy;
	bool moveing ;

	// Use this for initialization
	void Start () {
	
	}
	public  void Init (Enemy enemys)
	{
		enemy = enemys;
		OnStart();
	}

	void Wait ()
	{
		// Each pause ends with a new random spot rather than a fixed route.
		getMovePos();
		moveing = true;
	}
	
	
	void OnStart ()
	{
		getMovePos();
		moveing = true;
	}

	void getMovePos ()
	{
		Vector2 off = Random.insideUnitCircle * 3;
		// The Vector3 converts implicitly into the Vector2 field, keeping x and y, here the spawn
		// point's x and z plus the offset.
		offsets = new Vector3 (enemy.enemyPoint.transform.position.x + off.x, enemy.enemyPoint.transform.position.z + off.y, 0);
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
		if (enemy == null)
			return;
		if (enemy.hp <= 0)
        {
			return;
		}
		//如果被锁定 自身优先级小于被锁定人 自身优先级等于被锁定，并且距离小于等于被锁定人 不执行任何
		if (!enemy.canMove) {
			return;
		}
		Vector3 temptraget = transform.position;
		temptraget.x = offsets.x;
		temptraget.z = offsets.y;
		enemy.moveToPos (temptraget, delegate
		{
            enemy.model.setWalking(false);
			moveing = false;
			Invoke ("Wait", 3f);
		});	
		
	}
	
	// Update is called once per frame
	void Update ()
	{
		if (moveing) {
			
			startMove ();
		} 
	}
}
