/*
 * Attaches a clickable bubble to an owner object. On Start it optionally makes the bubble follow
 * the owner through CommonUI.uiFollowObj and forwards clicks on the bubble sprite to the owner as
 * an OnClick message. Destroying the bubble also destroys the sprite's object.
 */
using UnityEngine;

public class UIBubble : MonoBehaviour
{
    public GameObject overlord;
    public UISprite bubbleSp;   // displayed part
    public bool follow = true;

    //---------------------------------------------------------
	// Use this for initialization
	protected virtual void Start() 
    {
        // Without an owner set at Start, the bubble neither follows nor reacts to clicks.
        if (overlord != null)
        {
            if (follow)
            {
                CommonUI.uiFollowObj(gameObject, overlord);
            }

            UIEventListener.Get(bubbleSp.gameObject).onClick = (go) => {
                if (overlord != null)
                {
                    overlord.SendMessage("OnClick");
                }
                else
                {
                    // If the owner has been destroyed by the time of the click, the bubble removes
                    // itself instead.
                    Destroy(gameObject);
                }
            };
        }
	}
	
	// Update is called once per frame
	protected virtual void Update() 
    {
	
	}

    protected void OnDestroy()
    {
        if (bubbleSp != null)
        {
            Destroy(bubbleSp.gameObject);
        }
    }
}
