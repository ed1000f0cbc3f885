/*
 * Straight-line drift: after Init, each frame moves the enemy along its local right axis at
 * moveSpeed until it leaves the map bounds, where it is stopped and removed.
 */
using UnityEngine;

public class EnemyAI_Move_6 : MonoBehaviour
{
	Enemy enemy;
	public bool  canmove = false ;
	public void  Init(Enemy enemys)
	{
		enemy = enemys;
		canmove = true;
	}
	
	void move()
	{
        //空敌人 
        if (enemy == null) return;
        if (enemy.hp <= 0)
        {
            enemy.stopMove ();
            return;
        }

		// Frame-rate independent: a moveSpeed of 3 at 0.02 seconds per frame steps 0.06 units.
		float speed = enemy.moveSpeed * Time.deltaTime;
		transform.Translate(Vector3.right * speed);
		enemy.model.setWalking(true);
	}
	void Update () 
	{
        //空敌人
        if (enemy == null)
        {
            return;
        }
		// Bounds compare local position against 0 to mapSizeX and 0 to mapSizeZ.
		if (transform.localPosition.x < 0 || transform.localPosition.x > MainSceneController.sharedController ().mapBuilder.mapSizeX || transform.localPosition.z < 0 || transform.localPosition.z > MainSceneController.sharedController ().mapBuilder.mapSizeZ) {
			enemy.stopMove ();
			enemy.removeSelf();
			return;
		}
        if (enemy.hp <= 0)
        {
            return;
        }
		if (canmove)
		{
            move ();
		}
	}
	void OnDisable()
	{
	   canmove = false;
       enemy.stopMove();
	}
    
}
