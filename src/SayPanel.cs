/*
 * Reads the chat input. If the text is valid, it shows the text in the player character's bubble
 * with 5 as its second argument and broadcasts it. The panel destroys itself after OK or Cancel,
 * whatever the text was.
 */
using UnityEngine;

public class SayPanel : UnityEngine.MonoBehaviour
{
    protected void Awake()
    {
        UIEventListener.Get(okBtn).onClick = didPressOkBtn;
        UIEventListener.Get(cancelBtn).onClick = didPressCancelBtn;
    }

    // Use this for initialization
    void Start()
    {
    }

    // Update is called once per frame
    void Update()
    {
    }

    #region UI event
    void didPressOkBtn(GameObject btn)
    {
        string sayText = inputField.value;
        if (Utils.isValidString(sayText))
        {
            var myCharacter = MainSceneController.sharedController().myCharacter;
            myCharacter.showChatBubble(sayText, 5);
            myCharacter.broadcastSay(sayText);
        }

        // The panel is destroyed even when the text fails validation, so an invalid entry simply
        // closes the panel.
        Destroy(gameObject);
    }

    void didPressCancelBtn(GameObject btn)
    {
        Destroy(gameObject);
    }
    #endregion
    public GameObject okBtn;
    public GameObject cancelBtn;

    public UIInput inputField;
}
