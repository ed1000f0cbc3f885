/*
 * Shows a guide text bubble that hides itself when tapped. A click on the background plays its
 * TweenAlpha once; when the tween finishes, it is rewound and the bubble's GameObject is
 * deactivated.
 */
using UnityEngine;

public class GuideBubble : MonoBehaviour
{
	public string context
	;
	public UILabel contextLabel;
	public UISprite bg
	;
	// Use this for initialization
	void Start ()
	{
		// If context fails Utils.isValidString, the label keeps its existing text.
		if (Utils.isValidString(context)) {
			contextLabel.text = context;
		}
		UIEventListener.Get (bg.gameObject).onClick = delegate(GameObject go) {
			var tween = bg.GetComponent<TweenAlpha>();
			// Without a TweenAlpha on bg, a click does nothing and the bubble stays visible.
			if(tween != null){
				tween.enabled = true;
				tween.ResetToBeginning();
				tween.PlayForward();
				tween.AddOnFinished( delegate() { 
					tween.enabled = false;
					tween.ResetToBeginning();
					gameObject.SetActive(false);
				} );
			}
		};
	}
	
	// Update is called once per frame
	void Update ()
	{
	}
}
