/*
 * Shows a one-off tip whose sprite and localized text are chosen at Start from tipType. For none,
 * the sprite and label keep their existing contents.
 */
using UnityEngine;

public class UIStrongTipPanel : MonoBehaviour 
{
    public UISprite tipSp;  
    public UILabel tipLabel;

    public enum kType
    {
        none,
        moveRange,
        attackRange
    }
    public kType tipType;

	// Use this for initialization
	void Start () 
    {
        // tipType must be set before Start runs, because it is read only once.
        switch (tipType)
        {
            case kType.moveRange:
                tipSp.spriteName = "tip_moveRange";
                tipLabel.text = Localization.Get("strongTipMoveRange");
                break;

            case kType.attackRange:
                tipSp.spriteName = "tip_attackRange";
                tipLabel.text = Localization.Get("strongTipAttackRange");
                break;
        }
	}
	
	// Update is called once per frame
	void Update () 
    {
	
	}
}
