// Stand-in for NGUI (UIPanel, UIRoot): a panel is a screen layer with a depth, an alpha and a clip
// region; the root is the top of a UI hierarchy with its virtual screen height.
using System.Collections.Generic;
using UnityEngine;

public class UIPanel : MonoBehaviour
{
	public int depth;
	public float alpha = 1f;
	// Clip rectangle: centre x, centre y, width, height (0 size means no clipping).
	public Vector4 baseClipRegion;
	public Vector2 clipOffset;
}

public class UIRoot : MonoBehaviour
{
	public static List<UIRoot> list = new List<UIRoot>();

	public int manualHeight = 720;

	public int activeHeight { get { return manualHeight; } }

	void OnEnable() { list.Add(this); }

	void OnDisable() { list.Remove(this); }
}
