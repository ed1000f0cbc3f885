// Stand-in for NGUI (UIToggle): an on/off switch that flips when tapped; toggles that share a
// group number act as radio buttons. onChange runs with UIToggle.current set to the toggle.
using System.Collections.Generic;
using UnityEngine;

public class UIToggle : MonoBehaviour
{
	static List<UIToggle> mAll = new List<UIToggle>();

	// The toggle whose onChange callbacks are running.
	public static UIToggle current;

	public int group;
	public bool startsActive;
	// In a group, whether the on toggle may be switched off with none left on.
	public bool optionCanBeNone;
	public List<EventDelegate> onChange = new List<EventDelegate>();

	bool mIsActive;
	bool mStarted;

	public bool value
	{
		get { return mStarted ? mIsActive : startsActive; }
		set
		{
			if (!mStarted) startsActive = value;
			else if (group == 0 || value || optionCanBeNone) Set(value);
		}
	}

	void OnEnable() { mAll.Add(this); }

	void OnDisable() { mAll.Remove(this); }

	// The starting state is applied (and announced) on Start.
	void Start()
	{
		if (mStarted) return;
		mStarted = true;
		mIsActive = !startsActive;
		Set(startsActive);
	}

	void OnClick()
	{
		if (enabled) value = !value;
	}

	void Set(bool state)
	{
		if (mIsActive == state) return;
		if (state && group != 0)
		{
			foreach (UIToggle other in mAll.ToArray())
				if (other != this && other.group == group)
				{
					if (other.mStarted) other.Set(false);
					else other.startsActive = false;
				}
		}
		mIsActive = state;
		UIToggle prev = current;
		current = this;
		try
		{
			EventDelegate.Execute(onChange);
		}
		finally
		{
			current = prev;
		}
	}
}
