/*
 * Two-state toggle that swaps which of two sprites is active and passes the new state to
 * onButtonClick.
 */
using UnityEngine;

public class ButtonOnOff : MonoBehaviour {
    public UISprite buttonOn;
    public UISprite buttonOff;

    private bool isOn = false;

    public System.Action<bool> onButtonClick;


	// Use this for initialization
	void Start () {
        // Start toggles once from false, so the button begins On and the callback gets true if it
        // was assigned before Start.
        clickButton ();
	}

    public void clickButton() {
        if (isOn) {
            isOn = false;
            buttonOn.gameObject.SetActive (false);
            buttonOff.gameObject.SetActive (true);
        } else {
            isOn = true;
            buttonOn.gameObject.SetActive (true);
            buttonOff.gameObject.SetActive (false);
        }

        if (null != onButtonClick) {
            onButtonClick (isOn);
        }
    }

    void OnClick() {
        clickButton ();
    }

	// Update is called once per frame
	void Update () {
	}
}
