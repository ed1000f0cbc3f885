// Stand-in for NGUI HUD Text (UIFollowTarget): keeps a UI object over where its target is seen by
// the game camera, every frame; its children are hidden while the target is off screen.
using UnityEngine;

public class UIFollowTarget : MonoBehaviour
{
	public Transform target;
	public Camera gameCamera;
	public Camera uiCamera;
	public bool disableIfInvisible = true;

	bool mVisible = true;

	void Update()
	{
		if (target == null) return;
		if (gameCamera == null) gameCamera = Camera.main;
		if (uiCamera == null) uiCamera = UICamera.mainCamera;
		if (gameCamera == null || uiCamera == null) return;

		Vector3 pos = gameCamera.WorldToViewportPoint(target.position);
		bool visible = pos.z > 0f && pos.x > 0f && pos.x < 1f && pos.y > 0f && pos.y < 1f;
		if (visible)
		{
			transform.position = uiCamera.ViewportToWorldPoint(pos);
			Vector3 local = transform.localPosition;
			transform.localPosition = new Vector3(Mathf.Round(local.x), Mathf.Round(local.y), 0f);
		}
		if (disableIfInvisible && visible != mVisible)
		{
			mVisible = visible;
			for (int i = 0; i < transform.childCount; i++) transform.GetChild(i).gameObject.SetActive(visible);
		}
	}
}
