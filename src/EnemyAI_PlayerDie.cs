/*
 * After the player dies, OnStart arms moveing and faces chaseTarget; each Update then shows a
 * five-second chat bubble and orders a walk back to enemyPoint, and on arrival the enemy stops
 * walking, clears moveing and fires m_OnOverPlayerDie.
 */
using UnityEngine;

public class EnemyAI_PlayerDie : MonoBehaviour {

	Enemy enemy;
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
		moveing = true;
		enemy.lookAt (enemy.chaseTarget.transform.position);
		Vector3 temptraget = transform.position + transform.right * -10;
		offset = new Vector3 (temptraget.x, temptraget.z, 0f);
	}
	
	void OnEnable()
	{
		if (enemy == null) return;
		moveing = false;
	}
	
	void startMove ()
	{
		// Relies on Update having already returned when enemy is null.
		if (enemy.hp <= 0) {
			return;
		}
		//如果被锁定 自身优先级小于被锁定人 自身优先级等于被锁定，并且距离小于等于被锁定人 不执行任何
		if (!enemy.canMove) {
			return;
		}
			
				//玩家死亡
				enemy.showChatBubble ("就这点儿实力，还想出来混！ 哎 ~~~", 5f);

				enemy.moveToPos (enemy.enemyPoint.transform.position, delegate {
					enemy.model.setWalking(false);
					moveing = false;

					if(enemy.m_OnOverPlayerDie != null)
						enemy.m_OnOverPlayerDie();
				});
		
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
