// Stand-in for NGUI (UIButtonColor, UIButton, UIButtonScale): a button's pressed state, its
// onClick callbacks, and the scale it takes while pressed.
using System.Collections.Generic;
using UnityEngine;

public class UIButtonColor : MonoBehaviour
{
	public enum State { Normal, Hover, Pressed, Disabled }

	protected State mState = State.Normal;

	public State state { get { return mState; } }

	protected virtual void OnPress(bool isPressed)
	{
		if (!enabled || mState == State.Disabled) return;
		mState = isPressed ? State.Pressed : State.Normal;
	}
}

public class UIButton : UIButtonColor
{
	// The button whose onClick callbacks are running.
	public static UIButton current;

	public List<EventDelegate> onClick = new List<EventDelegate>();

	// A button takes taps while it is enabled and its collider (if any) is on.
	public bool isEnabled
	{
		get
		{
			if (!enabled) return false;
			Collider col = GetComponent<Collider>();
			return col == null || col.enabled;
		}
		set
		{
			Collider col = GetComponent<Collider>();
			if (col != null) col.enabled = value;
			else enabled = value;
			mState = value ? State.Normal : State.Disabled;
		}
	}

	protected virtual void OnClick()
	{
		if (current != null || !isEnabled) return;
		current = this;
		try
		{
			EventDelegate.Execute(onClick);
		}
		finally
		{
			current = null;
		}
	}
}

// Scales its own object while pressed.
public class UIButtonScale : MonoBehaviour
{
	public Vector3 pressed = new Vector3(1.05f, 1.05f, 1.05f);
	public float duration = 0.2f;

	Vector3 mScale;
	bool mStarted;

	void Start()
	{
		mScale = transform.localScale;
		mStarted = true;
	}

	void OnPress(bool isPressed)
	{
		if (!enabled) return;
		if (!mStarted) Start();
		Vector3 to = isPressed ? Vector3.Scale(mScale, pressed) : mScale;
		TweenScale.Begin(gameObject, duration, to).method = UITweener.Method.EaseInOut;
	}
}
