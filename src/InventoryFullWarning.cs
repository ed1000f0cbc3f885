/*
 * Shows a single shared popup naming a prop that did not fit. show creates the instance on first
 * use, stores the prop and refreshes the label and icon. It then restarts the alpha tween so
 * repeated calls replay the fade.
 */
using UnityEngine;

public class InventoryFullWarning : MonoBehaviour {
	public static InventoryFullWarning current;
	public UILabel hudLabel;
	public UISprite propIcon;
	public PropInfo prop;

	public static void show(PropInfo prop) {
		if (null == current) {
			current = CommonUI.createUI<InventoryFullWarning>(null);
			// If creation fails, show returns without displaying anything.
			if (null == current) return;
		}
		current.prop = prop;
		current.refresh();
		TweenAlpha tweenAlpha = current.GetComponent<TweenAlpha>();
		if (null != tweenAlpha) {
			tweenAlpha.enabled = true;
			// Reset before PlayForward so a fade already in progress starts over from its
			// beginning.
			tweenAlpha.ResetToBeginning();
			tweenAlpha.PlayForward();
		}
	}

	protected void Awake() {

	}

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	void refresh() {
		hudLabel.text = string.Format(Localization.Get("propFullWithName"), prop.propName);
		propIcon.spriteName = prop.iconName;
	}
}
