/*
 * Square patrol: OnStart takes the current spot as corner 0 and randomly chooses one of four
 * 20-unit squares extending toward plus or minus x and z; the enemy walks from corner to corner,
 * pausing 3 seconds at each, and Wait advances the corner index.
 */
using UnityEngine;

public class EnemyAI_Move_4 : MonoBehaviour {
	Enemy enemy;
	bool moveing ;
	Vector3[] offsets = new Vector3[4];
	int movestep = 1;
	// Use this for initialization
	void Start () {
	
	}
	public void Init(Enemy enemys)
	{
		enemy = enemys;
		OnStart();
	}
	void Wait()
	{
		// Corners run 1, 2, 3, 0, 1 and so on, so the enemy loops back through its start.
		if (movestep == 3) {
						movestep = 0;
				} else {
			movestep += 1;
				}
		moveing = true;
	}
	void OnStart()
	{
		offsets [0] = new Vector3(transform.position.x,transform.position.z,0);
		// Random.Range(1, 5) on ints yields 1 to 4, and the default case handles 4.
		int movetype = Random.Range (1, 5);
		switch(movetype)
		{


		case 1://+20 x 正方形 右下角开始转一圈
			// Example: a start of (10, 10) gives corners (10, 30), (30, 30) and (30, 10).
			offsets[1] = new Vector3(transform.position.x,transform.position.z + 20,0);
			offsets[2] = new Vector3(transform.position.x + 20,transform.position.z + 20,0);
			offsets[3] = new Vector3(transform.position.x + 20,transform.position.z,0);
			break;

		case 2://+20 x 正方形 右下角开始转一圈
			offsets[1] = new Vector3(transform.position.x,transform.position.z - 20,0);
			offsets[2] = new Vector3(transform.position.x + 20,transform.position.z - 20,0);
			offsets[3] = new Vector3(transform.position.x + 20,transform.position.z,0);
			break;

		case 3://+20 x 正方形 右下角开始转一圈
			offsets[1] = new Vector3(transform.position.x,transform.position.z + 20,0);
			offsets[2] = new Vector3(transform.position.x - 20,transform.position.z + 20,0);
			offsets[3] = new Vector3(transform.position.x - 20,transform.position.z,0);
			break;

		default://+20 x 正方形 右下角开始转一圈
			offsets[1] = new Vector3(transform.position.x,transform.position.z - 20,0);
			offsets[2] = new Vector3(transform.position.x - 20,transform.position.z - 20,0);
			offsets[3] = new Vector3(transform.position.x - 20,transform.position.z,0);
			break;
		}
		// Each restart begins at corner 1, walking away from the start.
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
		if (enemy.hp <= 0) {
			return;
		}
		//如果被锁定 自身优先级小于被锁定人 自身优先级等于被锁定，并且距离小于等于被锁定人 不执行任何
		if (!enemy.canMove) {
			return;
		}
		Vector3 temptraget = transform.position;
		// Corners hold world z in their y component.
		temptraget.x = offsets[movestep].x;
		temptraget.z = offsets[movestep].y;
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
