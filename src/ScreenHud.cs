/*
 * Shows a single screen-wide message label, creating it on first use under "UI Root" at y 275 from
 * a Resources prefab and reusing it through the static current field. show sets the text, an
 * optional font size, and restarts the TweenAlpha with period as its delay. A period of zero or
 * less disables the tween, so the text stays. remove plays the tween again straight away.
 */
using UnityEngine;

public class ScreenHud : MonoBehaviour
{
    public static ScreenHud current;

    public UILabel hudLabel;
    
    //-----------------------------------------------------------------------------------------

    public static void show(string text, float period, int fontSize = 0)
    {
        if (null == current)
        {
            var prefab = Resources.Load("Prefab/Component/ScreenHud") as GameObject;
            var obj = NGUITools.AddChild(GameObject.Find("UI Root"), prefab);
            obj.transform.localPosition = new Vector3(0.0f, 275.0f, 0.0f);
            current = obj.GetComponent<ScreenHud>();
        }

        current.hudLabel.text = text;
        // A fontSize of 0 or less keeps whatever size the label already has.
        if (fontSize > 0)
        {
            current.hudLabel.fontSize = fontSize;
        }

        var tween = current.GetComponent<TweenAlpha>();
        if (tween != null)
        {
            if (period > 0.0f)
            {
                tween.enabled = true;

                tween.delay = period;
                tween.ResetToBeginning();
                tween.PlayForward();
            }
            else
            {
                // The tween is reset before being disabled, so the label holds the tween's
                // starting state.
                tween.delay = 0.0f;
                tween.ResetToBeginning();
                tween.enabled = false;
            }
        }
    }

    public static void remove()
    {
        if (null == current)
        {
            return;
        }

        // The delay is not reset here, so the delay from the last show call still applies before
        // the tween plays.
        var tween = current.GetComponent<TweenAlpha>();
        if (tween != null)
        {
            tween.enabled = true;
            tween.ResetToBeginning();
            tween.PlayForward();
        }
    }

    //-------------------------------------------------------------------------------------------------

    void Start()
    {
        
    }

    void Update()
    {
        
    }
}
