/*
 * Registration screen controller holding account and password inputs; Start binds the register and
 * back buttons.
 */
using UnityEngine;

public class RegSceneController : MonoBehaviour {

    public UIInput accountField;
    public UIInput pwField;
    public UIInput pwConfirmField;
    public GameObject regBtn;
    public GameObject backBtn;

    void Start() {
        UIEventListener.Get(regBtn).onClick = didPressRegBtn;
        UIEventListener.Get(backBtn).onClick = didPressBackBtn;
    }

    void Update() {
    
    }

    void didPressRegBtn(GameObject btn) {

    }

    void didPressBackBtn(GameObject btn) {
        // Back returns to the login scene.
        Director.replaceScene("LoginScene");
    }
}
