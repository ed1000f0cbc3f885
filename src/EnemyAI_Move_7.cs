/*
 * Square-like patrol of random size: Init picks a side length from 6 to 14 units, OnStart faces a
 * random way and sets the first corner, and after each arrival and 3 second pause Wait turns 90
 * degrees and targets the next corner the same distance along the enemy's right.
 */
using UnityEngine;

public class EnemyAI_Move_7 : MonoBehaviour 
{

	Vector3 offsets ;
	Enemy enemy;
	bool moveing ;
	int moveDistence  ;
	int movestep = 1;
	// Use this for initialization
	void Start ()
	{
	}
	
	public void Init (Enemy enemys)
	{
		enemy = enemys;
		moveDistence = Random.Range(6,15);
		OnStart();
	}
	
	void Wait ()
	{
		if (movestep == 3) {
			movestep = 0;
		} else {
			movestep += 1;
		}
		transform.Rotate(transform.up*90);
		// Corners are packed with world z in y for startMove to unpack.
		Vector3 temptraget = transform.position + transform.right *moveDistence;
		offsets = new Vector3 (temptraget.x, temptraget.z, 0f);
		moveing = true;
	}
	
	
	void OnStart ()
	{
		// A random 10 to 359 degree turn plus 90 randomizes the square's orientation.
		transform.Rotate(transform.up*Random.Range(10,360));
		transform.Rotate(transform.up*90);
		Vector3 temptraget = transform.position + transform.right *moveDistence;
		offsets = new Vector3 (temptraget.x, temptraget.z, 0f);
		movestep = 1;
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
