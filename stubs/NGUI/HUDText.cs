// Stand-in for NGUI HUD Text (HUDText): floating texts (damage numbers and such). Each Add makes
// a child label that stays for its stay time, then rises and fades over one second and goes.
using System.Collections.Generic;
using UnityEngine;

public class HUDText : MonoBehaviour
{
	const float FadeTime = 1f;
	const float Rise = 40f;

	class Entry
	{
		public UILabel label;
		public float start;
		public float stay;
		public float alpha;
	}

	readonly List<Entry> mList = new List<Entry>();

	// Numbers show with their sign ("+5", "-3").
	public void Add(object obj, Color c, float stayDuration)
	{
		string text;
		if (obj is int || obj is long || obj is float || obj is double)
		{
			double v = System.Convert.ToDouble(obj);
			text = (v > 0 ? "+" : "") + obj;
		}
		else text = obj == null ? "" : obj.ToString();

		GameObject go = new GameObject("HUDText entry");
		go.layer = gameObject.layer;
		go.transform.SetParent(transform, false);
		Entry e = new Entry();
		e.label = go.AddComponent<UILabel>();
		e.label.text = text;
		e.label.color = c;
		e.start = Time.time;
		e.stay = stayDuration;
		e.alpha = c.a;
		mList.Add(e);
	}

	void Update()
	{
		for (int i = mList.Count - 1; i >= 0; i--)
		{
			Entry e = mList[i];
			if (e.label == null) { mList.RemoveAt(i); continue; }
			float f = (Time.time - e.start - e.stay) / FadeTime;
			if (f >= 1f)
			{
				Destroy(e.label.gameObject);
				mList.RemoveAt(i);
				continue;
			}
			f = Mathf.Clamp01(f);
			e.label.transform.localPosition = new Vector3(0f, Rise * f, 0f);
			e.label.alpha = e.alpha * (1f - f);
		}
	}
}
