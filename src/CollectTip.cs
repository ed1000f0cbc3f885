/*
 * Pops up a prop count and icon over overlord, plays its tweens and removes itself after three
 * seconds.
 */
using UnityEngine;



public class CollectTip : MonoBehaviour {

    public UISprite propIcon;
    public UILabel cntLabel;

    public TweenAlpha tweenAlpha;
    public TweenPosition tweenPos;
    public TweenScale tweenScale;

    [Header("Dynamic Load")]
    public GameObject overlord;

    public PropInfo prop;

    void Start()
    {
        // prop must be set before Start, because it is read here without a null check.
        this.cntLabel.text = string.Format("{0}", this.prop.number);
        this.propIcon.spriteName = this.prop.iconName;

        if(null != this.overlord)
        {
            CommonUI.uiFollowObj(this.gameObject, this.overlord);
        }

        if(null != this.tweenAlpha)
        {
            this.tweenAlpha.enabled = true;
        }

        if(null != this.tweenPos)
        {
            this.tweenPos.enabled = true;
        }

        if(null != this.tweenScale)
        {
            // The scale tween restarts from its first frame, while the alpha and position tweens
            // are only enabled.
            this.tweenScale.ResetToBeginning();
            this.tweenScale.enabled = true;
        }

        GameObject.Destroy(this.gameObject, 3.0f);
    }

	void Update () {
	
	}
}
