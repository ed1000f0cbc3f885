// Stand-in for NGUI (UIGrid): lays its children out in cells, row by row (or column by column),
// on Start, on Reposition() and in the frame after repositionNow is set.
using System.Collections.Generic;
using UnityEngine;

public class UIGrid : MonoBehaviour
{
	public enum Arrangement { Horizontal, Vertical }

	public Arrangement arrangement = Arrangement.Horizontal;
	public float cellWidth = 200f;
	public float cellHeight = 200f;
	// Cells per row (or column) before wrapping; 0 means no wrapping.
	public int maxPerLine;
	public bool hideInactive = true;
	public bool repositionNow;

	void Start() { Reposition(); }

	void Update()
	{
		if (!repositionNow) return;
		repositionNow = false;
		Reposition();
	}

	public void Reposition()
	{
		List<Transform> cells = new List<Transform>();
		for (int i = 0; i < transform.childCount; i++)
		{
			Transform child = transform.GetChild(i);
			if (!hideInactive || child.gameObject.activeSelf) cells.Add(child);
		}
		for (int i = 0; i < cells.Count; i++)
		{
			int line = maxPerLine > 0 ? i / maxPerLine : 0;
			int slot = maxPerLine > 0 ? i % maxPerLine : i;
			float z = cells[i].localPosition.z;
			cells[i].localPosition = arrangement == Arrangement.Horizontal
				? new Vector3(cellWidth * slot, -cellHeight * line, z)
				: new Vector3(cellWidth * line, -cellHeight * slot, z);
		}
	}
}
