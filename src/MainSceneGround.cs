/*
 * Turns taps on the ground into movement of the player's character: OnClick reads the tap point
 * from NGUI's UICamera.lastHit, hands it to the character held by sceneController and marks it
 * with a short-lived arrow, or else flashes a ring showing the move distance.
 */
using UnityEngine;
using DG.Tweening;

public class MainSceneGround : MonoBehaviour {

	public Vector3 					lastHitPoint;
	public MapBrick					lastHitBrick;
	public MainSceneController		sceneController;

	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update ()
	{
		
	}

	protected void OnEnable() {
	}

	public void resetCollider() 
	{
		// 重新检测
		this.GetComponent<BoxCollider>().enabled = false;
		// With the BoxCollider off, the ground takes no raycast hits, so taps on it are ignored
		// for one second until this delayed call turns it back on.
		Utils.runAfterDelay(() => {
			this.GetComponent<BoxCollider>().enabled = true;
		}, 1.0f);
	}

	// 点击事件
	private void OnClick()
	{
		lastHitPoint 		= UICamera.lastHit.point;
		// Height is fixed at 1 so the move target lies on the map plane wherever the collider was
		// hit.
		lastHitPoint.y 		= 1;

        // 自己处于死亡状态
        if (UserData.sharedData().resilience.dying)
        {
            return;
        }

        // 移动到此处
        if (canMoveToPos(lastHitPoint))
		{
			sceneController.myCharacter.moveToPos(lastHitPoint);
			showMoveDstIndicator(lastHitPoint);
		}		
		// 显示自己的移动范围
		else
		{
			showMoveRange();
		}
	}

	// 是否可以移动至此
	private bool canMoveToPos(Vector3 pos)
	{
		return true;
	}
	
	// 显示自己的移动距离
	private void	showMoveRange()
	{
		// 创建
		GameObject rangePrefab = CommonUI.loadPrefabFromAssetBundle("Effects", "move range");
		GameObject rangeNode = GameObject.Instantiate(rangePrefab) as GameObject;

		CommonUI.addChild(sceneController.beaconNode, rangeNode);

		// Set
		float moveDistanace = sceneController.myCharacter.getMoveDistance();
		// Only x and z are scaled, so a move distance of 5 makes the ring five times its unit size
		// on the ground.
		rangeNode.transform.localScale = new Vector3(moveDistanace, 1, moveDistanace);

		// 延迟删除
		GameObject.Destroy(rangeNode, 0.3f);
	}

	// 显示距离指示
	private void	showMoveDstIndicator(Vector3 pos)
	{
		GameObject	indicatorNode = CommonUI.loadPrefabFromAssetBundle("Effects", "arrow");
		GameObject instNode = GameObject.Instantiate(indicatorNode) as GameObject;
		instNode.transform.position = pos;
		GameObject.Destroy(instNode, 2);
	}
}
