/*
 * Free roaming: OnStart picks a random point within 100 units of the current position, and Update
 * reissues moveToPos toward it each frame while the enemy is alive and allowed to move.
 */
using UnityEngine;

public class EnemyAI_Move_1 : MonoBehaviour 
{

		Vector3 vec_tar ;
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

		void OnEnable()
		{
			if (enemy == null)
				return;
			OnStart ();
		}

		void OnStart ()
		{
			Vector2 off = Random.insideUnitCircle * 100;
			vec_tar = new Vector3 (transform.position.x + off.x, transform.position.z + off.y, 0);
			moveing = true;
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
        temptraget.x = vec_tar.x;
        temptraget.z = vec_tar.y;
         enemy.moveToPos (temptraget, delegate
		{
				moveing = false;
             enemy.model.setWalking(false);
			// OnStart re-arms moveing at once, so a new leg starts from the arrival point with no
			// pause.
			OnStart ();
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
