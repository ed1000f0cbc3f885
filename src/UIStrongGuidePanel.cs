/*
 * Runs a forced tutorial step on one target. Start moves the target under targetPanel while
 * keeping its world position, and raises the depth of every UIPanel inside it by
 * targetPanel.depth. It then places the arrow and waits for a click or a release. removeSelf
 * restores the original parent, position, sibling order and depths, then destroys the guide. Only
 * one guide exists at a time, because Awake removes the previous one through the static current.
 */
using UnityEngine;

public class UIStrongGuidePanel : MonoBehaviour
{
    public static UIStrongGuidePanel current;

    public UIPanel targetPanel; 
    public GameObject guideArrow;

    public GameObject target;
    public bool hideArrow;

    public enum kFromDirection
    {
        up,
        down,
        left,
        right
    }
    public kFromDirection from;

    public enum kTouchType
    {
        click,
        press
    }
    public kTouchType touchType;

	void Start () 
    {
        if (target != null)
        {
            // The original placement is saved so removeSelf can put the target back exactly.
            originPos = target.transform.position;
            originParent = target.transform.parent;
            originSibling = target.transform.GetSiblingIndex();

            CommonUI.addChild(targetPanel.gameObject, target);
            NGUITools.MarkParentAsChanged(target);
            // World position is restored after reparenting, so the target does not jump on screen.
            target.transform.position = originPos;

            var panelArray = target.GetComponentsInChildren<UIPanel>();
            if (panelArray != null)
            {
                foreach (var panel in panelArray)
                {
                    // Example: a nested panel at depth 3 under a targetPanel at depth 50 becomes
                    // 53, and removeSelf brings it back to 3.
                    panel.depth += targetPanel.depth;
                }
            }

            configArrow();

            UIEventListener listener = target.AddMissingComponent<UIEventListener>();

            if (touchType == kTouchType.click)
            {
                listener.onClick += didClickTarget;
            }
            else
            {
                // For press mode the guide ends on release, not on press (see didPressTarget).
                listener.onPress += didPressTarget;
            }
        }
        else
        {
            removeSelf();
        }
	}
	
	// Update is called once per frame
	void Update () 
    {
        // If the target is destroyed elsewhere, the guide cleans itself up.
        if (null == target)
        {
            removeSelf();
        }
	}

    protected void Awake()
    {
        if (current != null)
        {
            current.removeSelf();
        }

        current = this;
    }

    private Transform originParent;
    private Vector3 originPos;
    private int originSibling;


    private void didClickTarget(GameObject go)
    {
        removeSelf();

        if (target != null)
        {
            UIEventListener.Get(target).onClick -= didClickTarget;
        }
    }    

    private void didPressTarget(GameObject go, bool press)
    {
        if (!press)
        {
            removeSelf();

            if (target != null)
            {
                UIEventListener.Get(target).onPress -= didPressTarget;
            }
        }
    }
    private void removeSelf()
    {
        // Restoration is skipped when Start never saved a parent, for example when there was no
        // target.
        if (originParent != null && target != null)
        {
            UIEventListener.Get(target).onClick -= didClickTarget;
            // Both handlers are removed, whichever touch type was used.
            UIEventListener.Get(target).onPress -= didPressTarget;

            CommonUI.addChild(originParent.gameObject, target);
            target.transform.position = originPos;
            target.transform.SetSiblingIndex(originSibling);

            var panelArray = target.GetComponentsInChildren<UIPanel>();
            if (panelArray != null)
            {
                foreach (var panel in panelArray)
                {
                    panel.depth -= targetPanel.depth;
                }
            }
        }

        if (this != null && gameObject != null)
        {
            Destroy(gameObject);
            current = null;
        }
    }

    private void configArrow()
    {
        if (hideArrow)
        {
            guideArrow.SetActive(false);
        }
        else
        {
            // Rotate is relative, so each direction assumes the arrow starts pointing for "up".
            // "down" turns it 180°, "left" 90° and "right" −90°.
            guideArrow.transform.position = target.transform.position;

            switch (from)
            {
                case kFromDirection.up:
                    break;

                case kFromDirection.down:
                    guideArrow.transform.Rotate(0, 0, 180);
                    break;

                case kFromDirection.left:
                    guideArrow.transform.Rotate(0, 0, 90);
                    break;

                case kFromDirection.right:
                    guideArrow.transform.Rotate(0, 0, -90);
                    break;
            }
        }
    }
}
