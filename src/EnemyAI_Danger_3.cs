using UnityEngine;
using DG.Tweening;

/// <summary>
/// When chaseTarget comes within dangerDistance, faces it and flees 10 units to the left after a
/// 1.5 second delay, then fires m_OnDangerAIOver.
/// </summary>
public class EnemyAI_Danger_3 : MonoBehaviour 
{
	Enemy enemy ;
	public bool ischase = false;
	public bool isescape = false;
	Vector3 offset ;



	// Use this for initialization
	void Start ()
	{
	}
	
	public void Init (Enemy enemys)
	{
		enemy = enemys;
	}

	void OnEnable ()
	{
        if (enemy == null) return;
		ischase = false;
		isescape = false;
	}

	void startMove ()
	{
		//空敌人 自身死亡 不执行
		if (enemy == null)
		return;
		if (enemy.hp<=0) {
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
			
		isescape = true;
		Vector3 temptraget = transform.position;
		temptraget.x = offset.x;
		temptraget.z = offset.y;
		enemy.moveToPos (temptraget, delegate
		{
			enemy.model.setWalking(false);
			isescape = false;
			ischase = false;
			// 禁用行为树
			if (enemy.m_OnDangerAIOver !=null)
			{
				enemy.m_OnDangerAIOver();
			}
        },true);	
	}

	// Update is called once per frame
	void Update ()
	{
		if (enemy == null)
			return;
		if (!ischase) {
						//目标与自身的距离
			float dis = Vector3.Distance (transform.position, enemy.chaseTarget.transform.position);
			//如果距离到达
			if (dis <= enemy.dangerDistance) {
					enemy.lookAt (enemy.chaseTarget.transform.position);
					Vector3 temptraget = transform.position + transform.right * -10;
					// World x and z are packed into offset.x and offset.y.
					offset = new Vector3 (temptraget.x, temptraget.z, 0f);
					ischase = true;
				}
		} else if (!isescape) {
				
			// Runs every frame until startMove sets isescape; only one delayed call is queued at a time.
			if (!IsInvoking ("startMove"))
				Invoke ("startMove", 1.5f);
							
				}

		if (isescape) {
			// Re-issues the move each frame while fleeing.
			startMove ();
		}
	}
}
