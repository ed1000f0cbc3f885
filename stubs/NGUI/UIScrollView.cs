// Stand-in for NGUI (UIScrollView, UIDragScrollView): a scroll view moves its content inside the
// clip region of the UIPanel on the same object; UIDragScrollView names the view a drag scrolls.
using UnityEngine;

public class UIScrollView : MonoBehaviour
{
	// Back to the top-left end of the content.
	public void ResetPosition() { SetDragAmount(0f, 0f, false); }

	// Scrolls so that 0 shows the left/top end of the content and 1 the right/bottom end. Content
	// that fits inside the clip region on an axis does not move on that axis.
	public void SetDragAmount(float x, float y, bool updateScrollbars)
	{
		UIPanel panel = GetComponent<UIPanel>();
		if (panel == null) return;
		Vector4 clip = panel.baseClipRegion;
		float hw = clip.z * 0.5f, hh = clip.w * 0.5f;
		bool any = false;
		float minX = 0f, maxX = 0f, minY = 0f, maxY = 0f;
		foreach (UIWidget w in GetComponentsInChildren<UIWidget>())
		{
			Vector3 p = transform.InverseTransformPoint(w.transform.position);
			float l = p.x - w.width * 0.5f, r = p.x + w.width * 0.5f, b = p.y - w.height * 0.5f, t = p.y + w.height * 0.5f;
			if (!any) { minX = l; maxX = r; minY = b; maxY = t; any = true; continue; }
			minX = Mathf.Min(minX, l); maxX = Mathf.Max(maxX, r);
			minY = Mathf.Min(minY, b); maxY = Mathf.Max(maxY, t);
		}
		if (!any) return;
		Vector2 center = new Vector2(clip.x + panel.clipOffset.x, clip.y + panel.clipOffset.y);
		Vector2 target = center;
		if (hw > 0f && maxX - minX > clip.z) target.x = Mathf.Lerp(minX + hw, maxX - hw, x);
		if (hh > 0f && maxY - minY > clip.w) target.y = Mathf.Lerp(maxY - hh, minY + hh, y);
		Vector2 delta = target - center;
		transform.localPosition -= new Vector3(delta.x, delta.y, 0f);
		panel.clipOffset += delta;
	}
}

public class UIDragScrollView : MonoBehaviour
{
	public UIScrollView scrollView;
}
