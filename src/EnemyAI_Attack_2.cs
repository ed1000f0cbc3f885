/*
 * While the public moveing flag is set, Update runs CharseTar each frame and walks toward
 * chaseTarget unless the enemy is dead or hurt; once the player character is less than 2 units
 * away, the enemy stops, this component disables itself, and two seconds later OverBeAttack fires
 * m_OnBeAttackAIOver if one is set.
 */
using UnityEngine;

public class EnemyAI_Attack_2 : MonoBehaviour
{
	Enemy enemy ;
	public bool moveing = false;

	// Use this for initialization
	void Start ()
	{

	}

	void OnEnable ()
	{
		moveing = false;
	}

	public void Init (Enemy enemys)
	{
		enemy = enemys;
	}

	//贴身追
	void CharseTar ()
	{
        //空人物 空敌人 自身死亡 受伤  不执行
        if (enemy == null) return;
        //目标与自身的距离
       float dis = Vector3.Distance (transform.position, MainSceneController.sharedController().myCharacter.gameObject.transform.position);
        if (enemy.hp <= 0)
        {
            return;
        }
        if (enemy.isHurting)
        {
            return;
        }
		Vector3 targetTransform = enemy.chaseTarget.transform.position;
		// Range is measured to the player character, not to chaseTarget.
		if(dis<2f)
		{
			enemy.stopMove();
            this.enabled = false;
            Invoke("OverBeAttack", 2f);
            return;
		}
		enemy.moveToPos(targetTransform,null,true);
	}

    void OverBeAttack()
    {
        if (enemy.m_OnBeAttackAIOver != null)
            enemy.m_OnBeAttackAIOver();
    }

	// Update is called once per frame
	void Update ()
	{
		if (enemy == null)
			return;
		if (moveing)
		{
			CharseTar ();
		}
	}
}
