/*
 * Static show and remove drive a single on-screen guide hint. show instantiates the GuideHud
 * prefab under the "UI Root" object on first use. The instance is tracked in current, which Awake
 * sets and OnDestroy clears.
 */
using UnityEngine;

public class GuideHud : MonoBehaviour {
		
	public static GuideHud current;
	public UILabel hudLabel;
	
	public static void show(string text, float period = 0)
	{
		if(null == current){
			var prefab = Resources.Load("Prefab/Component/GuideHud") as GameObject;
			var go = NGUITools.AddChild(GameObject.Find("UI Root"), prefab);
			go.transform.localPosition = new Vector3(0, -250, 0);
			current = go.GetComponent<GuideHud>();
		}
		current.hudLabel.text = text;
	    var tween = current.GetComponent<TweenAlpha>();
	    if(tween != null){
			// A positive period sets the TweenAlpha delay to that many seconds and plays it. Zero
			// or less rewinds and disables the tween, so the hint stays as shown.
			if(period > 0){
				tween.enabled = true;
				tween.delay = period;
		        tween.ResetToBeginning();
		        tween.PlayForward();
			}else{
				tween.delay = 0;
				tween.ResetToBeginning();
				tween.enabled = false;
			}
	    }
	}
	
	/// <summary>
	/// Does not destroy the hint; it replays the same TweenAlpha from the start, with whatever
	/// delay show last set.
	/// </summary>
	public static void remove()
	{
		if(null == current){
			return;
		}
		var tween = current.GetComponent<TweenAlpha>();
	    if(tween != null){
			tween.enabled = true;
	        tween.ResetToBeginning();
	        tween.PlayForward();
	    }
	}
	
	protected void Awake()
	{
		current = this;
	}
	
	// Use this for initialization
	void Start () {
	}
	
	// Update is called once per frame
	void Update () {
	}
	
	protected void OnDestroy()
	{
		current = null;
	}
}
