/*
 * Restarts the button's fly-in tween from its start each time the object is enabled.
 */
using UnityEngine;

public class ChatPanelBtnAni : MonoBehaviour {

	public TweenPosition tweenBtnFly;

	void OnEnable(){
		if (tweenBtnFly != null) {
			tweenBtnFly.ResetToBeginning();
			tweenBtnFly.PlayForward();
		}
	}
}
