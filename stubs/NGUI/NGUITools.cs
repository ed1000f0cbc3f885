// Stand-in for NGUI (NGUITools, NGUIText): helpers for adding and removing UI children, the UI
// sound volume, and the hex colours of NGUI text markup.
using System.Globalization;
using UnityEngine;

public static class NGUITools
{
	static float mSoundVolume = 1f;

	// Volume of NGUI's own UI sounds (the stand-in plays none).
	public static float soundVolume
	{
		get { return mSoundVolume; }
		set { mSoundVolume = Mathf.Clamp01(value); }
	}

	// A copy of prefab under parent, at the parent's origin with no rotation and unit scale, on the
	// parent's layer and named as the prefab.
	public static GameObject AddChild(GameObject parent, GameObject prefab)
	{
		GameObject go = parent != null ? Object.Instantiate(prefab, parent.transform, false) : Object.Instantiate(prefab);
		go.name = prefab.name;
		if (parent != null)
		{
			Transform t = go.transform;
			t.localPosition = Vector3.zero;
			t.localRotation = Quaternion.identity;
			t.localScale = Vector3.one;
			go.layer = parent.layer;
		}
		return go;
	}

	public static T AddMissingComponent<T>(this GameObject go) where T : Component
	{
		T comp = go.GetComponent<T>();
		if (comp == null) comp = go.AddComponent<T>();
		return comp;
	}

	// The children leave the parent at once (so a grid can lay out new ones in the same frame) and
	// are destroyed at the end of the frame.
	public static void DestroyChildren(this Transform t)
	{
		while (t.childCount > 0)
		{
			Transform child = t.GetChild(0);
			child.SetParent(null);
			Object.Destroy(child.gameObject);
		}
	}

	// NGUI widgets cache the panel above them and this makes them look again; the stand-in's
	// widgets cache nothing, so there is nothing to refresh.
	public static void MarkParentAsChanged(GameObject go) { }
}

public static class NGUIText
{
	// The colour of six hex digits "rrggbb" at offset, as in [rrggbb] markup.
	public static Color ParseColor(string text, int offset = 0)
	{
		return new Color(Hex(text, offset) / 255f, Hex(text, offset + 2) / 255f, Hex(text, offset + 4) / 255f);
	}

	static int Hex(string text, int at)
	{
		int v;
		if (text == null || at + 2 > text.Length || !int.TryParse(text.Substring(at, 2), NumberStyles.HexNumber, CultureInfo.InvariantCulture, out v)) return 255;
		return v;
	}
}
