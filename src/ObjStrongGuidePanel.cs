/*
 * Highlights one target object for a guide step using an extra camera that copies the main
 * camera's view, and attaches an arrow to the target. The static current keeps at most one panel
 * alive: a new panel's Awake unhooks the old panel's click handler and removes the old panel.
 * Start moves the target to the ObjWithUI layer and listens for clicks on it. A click removes the
 * panel, which restores the target's layer and destroys the arrow.
 */
using UnityEngine;

/// <summary>
/// UI, 引导，启用一个额外的相机
/// </summary>
public class ObjStrongGuidePanel : MonoBehaviour 
{
	public static ObjStrongGuidePanel current;

	/// <summary>
	/// 用于高亮目标的额外摄像机
	/// </summary>
	public Camera guideCamera;

	/// <summary>
	/// The target.
	/// </summary>
	public GameObject target;

	private GameObject guideArrow;

	private int originLayer;

	protected void Awake()
	{
		if (current != null)
		{
			if (current.target != null)
			{
				UIEventListener.Get(current.target).onClick -= current.didClickTarget;
			}
			current.removeSelf();
		}

		current = this;
	}

	// Use this for initialization
	void Start () 
	{
		if (null == target)
		{
			removeSelf();
			return;
		}

		Camera mainCamera = Camera.main;
		guideCamera.transform.position = mainCamera.transform.position;
		// Rotation and field of view are copied once here. Update copies only the position
		// afterward.
		guideCamera.transform.eulerAngles = mainCamera.transform.eulerAngles;
		guideCamera.fieldOfView = mainCamera.fieldOfView;

		GameObject arrowPrefab = CommonUI.loadPrefabFromAssetBundle("Effects", "GuideArrow");
		if (arrowPrefab != null)
		{
			guideArrow = Instantiate(arrowPrefab) as GameObject;
			CommonUI.addChild(target, guideArrow);
		}


		// The layer is saved first so that removeSelf can restore it.
		originLayer = target.layer;
		CommonUI.changeLayer(target, LayerMask.NameToLayer("ObjWithUI"), true);

		UIEventListener listener = target.AddMissingComponent<UIEventListener>();
		listener.onClick += didClickTarget;
	}
	
	// Update is called once per frame
	void Update () 
	{
		Camera mainCamera = Camera.main;
		guideCamera.transform.position = mainCamera.transform.position;
	}

	protected void OnDestroy()
	{
		// The static is cleared only if a newer panel has not already replaced this one.
		if (current == this)
		{
			current = null;
		}
	}

	void didClickTarget (GameObject go)
	{
		removeSelf();
		UIEventListener.Get(target).onClick -= didClickTarget;
	}

	void removeSelf()
	{
		if (target != null)
		{
			CommonUI.changeLayer(target, originLayer, true);
		}

		if (guideArrow != null)
		{
			Destroy(guideArrow);
		}

		Destroy(gameObject);
	}
}
