/*
 * Leashed pursuit: Init records where the enemy stands and switches chasing on, and Update re-aims
 * moveToPos at chaseTarget each frame until the enemy is within 2 units.
 */
using UnityEngine;
using DG.Tweening;

public class EnemyAI_AttackChase : MonoBehaviour
{
	Enemy enemy;
	Vector3 startPos;
	public bool ischase = false;
	
	private void Start ()
	{
	}

	public void Init (Enemy enemys)
	{
		enemy = enemys;
		startPos = enemy.transform.position;
		ischase = true;
	}
	
	void Update ()
	{
		if (enemy == null) return;
		if (ischase)
		{
			enemy.moveToPos(enemy.chaseTarget.transform.position, delegate {
				enemy.stopMove ();
				ischase = false;
			});
			
			// Battle is offered only if the catch happens less than 8 units from startPos.
			if (Vector3.Distance (transform.position, enemy.chaseTarget.transform.position) < 2f)
			{
				ischase = false;
				enemy.stopMove ();
				if (Vector3.Distance(startPos,enemy.transform.position)<8)
				{
					enemy.checkCanEnterBattle();
				}
			}

		}

		//超出追击范围
		if (Vector3.Distance (startPos, enemy.transform.position) >= 8f)
		{
			// Checked even when not chasing; the return callback resets the AI and re-anchors
			// startPos.
			enemy.moveToPos (enemy.enemyPoint.transform.position, delegate {
				enemy.stopMove();
				enemy.ResetEnemyAI();
				startPos = transform.position;
			});
			this.enabled = false;
			ischase = false;
		}
	 }
}
