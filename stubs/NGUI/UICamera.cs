// Stand-in for NGUI (UICamera): the event sender on a camera. There is no pointer or geometry: a
// tap reaches an object through the host entries Press/Release/Click, which send OnPress/OnClick
// (and OnDoubleClick) to it by SendMessage, as NGUI does for the collider under the finger.
using System;
using System.Collections.Generic;
using UnityEngine;

public class UICamera : MonoBehaviour
{
	public delegate void VoidDelegate(GameObject go);

	// Highest camera depth first; the first enabled one is the UI event handler.
	static List<UICamera> list = new List<UICamera>();
	public static VoidDelegate onClick;
	public static RaycastHit lastHit;
	// The object under the finger while a tap is delivered; null otherwise.
	static GameObject hoveredObject;

	public LayerMask eventReceiverMask = -1;

	static GameObject mPressed;
	static GameObject mLastClick;
	static float mLastClickTime = -10f;

	public static Camera mainCamera
	{
		get
		{
			foreach (UICamera c in list)
				if (c.enabled && c.gameObject.activeInHierarchy) return c.GetComponent<Camera>();
			return null;
		}
	}

	void Awake()
	{
		list.Add(this);
		list.Sort((a, b) => Depth(b).CompareTo(Depth(a)));
	}

	void OnDestroy() { list.Remove(this); }

	static float Depth(UICamera c)
	{
		Camera cam = c.GetComponent<Camera>();
		return cam != null ? cam.depth : 0f;
	}

	// Whether the pointer at a screen position is over a collider: only the object being tapped is.
	public static bool Raycast(Vector3 inPos)
	{
		if (hoveredObject == null || !hoveredObject.activeInHierarchy) return false;
		Collider col = hoveredObject.GetComponent<Collider>();
		if (col == null || !col.enabled) return false;
		SetHit(hoveredObject, col);
		return true;
	}

	static void SetHit(GameObject go, Collider col)
	{
		RaycastHit hit = new RaycastHit();
		hit.point = go.transform.position;
		hit.collider = col;
		lastHit = hit;
	}

	// An object gets events unless every UICamera that renders its layer is off or masks it out.
	static bool Reaches(GameObject go)
	{
		int bit = 1 << go.layer;
		bool seen = false;
		foreach (UICamera c in list)
		{
			Camera cam = c.GetComponent<Camera>();
			if (cam != null && (cam.cullingMask & bit) == 0) continue;
			seen = true;
			if (c.enabled && c.gameObject.activeInHierarchy && (c.eventReceiverMask & bit) != 0) return true;
		}
		return !seen;
	}

	// Host entry: a finger goes down on go. False if go cannot get events now.
	public static bool Press(GameObject go)
	{
		if (mPressed != null) Release();
		if (go == null || !go.activeInHierarchy || !Reaches(go)) return false;
		// A switched-off collider takes no taps (how a disabled button refuses them).
		Collider col = go.GetComponent<Collider>();
		if (col != null && !col.enabled) return false;
		mPressed = go;
		hoveredObject = go;
		SetHit(go, col);
		try
		{
			go.SendMessage("OnPress", true, SendMessageOptions.DontRequireReceiver);
		}
		catch (Exception e)
		{
			// As in Unity, a faulty handler is logged and the frame goes on.
			Debug.LogException(e);
		}
		return true;
	}

	// Host entry: the finger lifts where it went down, which makes a click (two within 0.35 s on
	// the same object make a double click as well).
	public static void Release()
	{
		GameObject go = mPressed;
		mPressed = null;
		if (go == null) return;
		try
		{
			if (go.activeInHierarchy) go.SendMessage("OnPress", false, SendMessageOptions.DontRequireReceiver);
			if (!go.activeInHierarchy) return;
			if (onClick != null) onClick(go);
			go.SendMessage("OnClick", null, SendMessageOptions.DontRequireReceiver);
			float now = Time.time;
			if (mLastClick == go && now - mLastClickTime < 0.35f && go.activeInHierarchy)
			{
				go.SendMessage("OnDoubleClick", null, SendMessageOptions.DontRequireReceiver);
				mLastClick = null;
			}
			else
			{
				mLastClick = go;
				mLastClickTime = now;
			}
		}
		catch (Exception e)
		{
			Debug.LogException(e);
		}
		finally
		{
			hoveredObject = null;
		}
	}

	// Host entry: a tap on go (press then release). False if go cannot get events now.
	public static bool Click(GameObject go)
	{
		if (!Press(go)) return false;
		Release();
		return true;
	}
}
