/*
 * Bubble UI that follows an overlord object on screen and forwards taps to it. It removes itself
 * when it has no overlord, and removeSelf can play its tweens first.
 */
using UnityEngine;

public class FurnitureBubble : MonoBehaviour {
    public UISprite bubbleSp;
    public UILabel textLabel;

    public GameObject overlord;

    protected void OnEnable() {

    }

    // Use this for initialization
    void Start() {
        if(overlord != null) {
            CommonUI.uiFollowObj(gameObject, overlord);
            UIEventListener.Get(bubbleSp.gameObject).onClick = delegate(GameObject go) {
                // Taps are passed on only while the overlord's BoxCollider is enabled, so they are
                // ignored while another piece of furniture is being edited.
                if(overlord.GetComponent<BoxCollider>().enabled) {
                    overlord.SendMessage("OnClick");
                }
            };
        }
        else {
            Destroy(gameObject);
        }
    }

    // Update is called once per frame
    void Update() {
        // Unity's null check becomes true once the overlord is destroyed, so the bubble goes away
        // with it.
        if(null == overlord) {
            Destroy(gameObject);
        }
    }

    public void removeSelf(bool animated) {
        if (animated) {
            TweenScale tween = bubbleSp.GetComponent<TweenScale>();
            if (tween != null) {
                tween.enabled = true;
            }
            if (textLabel != null) {
                textLabel.enabled = true;
                TweenPosition pos_tween = textLabel.GetComponent<TweenPosition>();
                if (pos_tween != null) {
                    pos_tween.enabled = true;
                }
                TweenAlpha tween2 = textLabel.GetComponent<TweenAlpha>();
                if (tween2 != null) {
                    tween2.enabled = true;
                }
            }
            // The one-second delay gives the enabled tweens time to play.
            Destroy(gameObject, 1f);
        }
        else {
            Destroy(gameObject);
        }
    }
}
