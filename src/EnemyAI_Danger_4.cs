/*
 * Flee reaction: Update watches for chaseTarget coming within dangerDistance, then faces it and
 * picks an escape point 60 units to the enemy's left; after a 1.5 second delay startMove begins
 * the run, and Update keeps reissuing it until arrival clears both flags and watching resumes.
 */
using UnityEngine;
using DG.Tweening;

public class EnemyAI_Danger_4 : MonoBehaviour {
	Enemy enemy;
	bool ischase = false;
	bool isescape = false;
	Vector3 offset;
	// Use this for initialization
	void Start () {
	
	}
	public void Init(Enemy enemys)
	{
		enemy = enemys;
	}
	
	void startMove()
	{
		//空敌人 自身死亡 不执行
		if (enemy == null)
			return;
		if (enemy.hp <= 0) {
			return;
		}
		//如果被锁定 自身优先级小于被锁定人 自身优先级等于被锁定，并且距离小于等于被锁定人 不执行任何
		if (!enemy.canMove) {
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
        
		// Set only after every guard passes; if one fails, isescape stays false and Update
		// schedules another try 1.5 seconds later.
		isescape = true;
		Vector3 temptraget = transform.position;
		temptraget.x = offset.x;
		temptraget.z = offset.y;
		enemy.moveToPos (temptraget, delegate {
            enemy.model.setWalking(false);
           ischase = false;
		 isescape = false;
		});	
	}

	void OnEnable ()
	{
		if (enemy == null) return;
		ischase = false;
		isescape = false;
	}
	// Update is called once per frame
	void Update () {
		if (enemy == null)
			return;
		if (!ischase) {
			//目标与自身的距离
			float dis = Vector3.Distance (transform.position, enemy.chaseTarget.transform.position);
			//如果距离到达设定
			if (dis <= enemy.dangerDistance) {
				enemy.lookAt (enemy.chaseTarget.transform.position);
				Vector3 temptraget = transform.position + transform.right * -60;
				offset = new Vector3 (temptraget.x, temptraget.z, 0f);
					
								ischase = true;
						}
		} else if (!isescape) {
			
			// IsInvoking keeps a single pending startMove per wait.
			if (!IsInvoking ("startMove"))
				Invoke ("startMove", 1.5f);
			
		}
		
		if (isescape) {
			startMove ();
		}
	}
}
