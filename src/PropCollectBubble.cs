/*
 * Shows a prop's icon in a bubble; collect opens a CollectTip carrying the same overlord and prop,
 * then destroys the bubble.
 */
using UnityEngine;

public class PropCollectBubble : UIBubble {
	[Header("PropCollectBubble")]
	public PropInfo prop;
	public UISprite propSp;

	protected override void Start() {
		base.Start();
		if (prop != null)
		{
			propSp.spriteName = prop.iconName;
		}
	}
	public void collect() {
		CollectTip tip = CommonUI.createUI<CollectTip>();
		tip.overlord = this.overlord;
		tip.prop = prop;
		Destroy(gameObject);
	}
}
