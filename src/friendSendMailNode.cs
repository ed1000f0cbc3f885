/*
 * Compose box for a chat mail to friendInfo. Start shows the friend's nickname, so friendInfo must
 * be set before Start runs.
 */
using UnityEngine;

public class friendSendMailNode : MonoBehaviour {
    public UILabel receiveName;
    public UIInput uiInput;
    public GameObject btnSend;
    public PlayerInfo friendInfo;

    // Use this for initialization
    void Start () {
        UIEventListener.Get (btnSend).onClick = didSendMailToFriend;
        if (friendInfo != null) {
            receiveName.text = friendInfo.nickName;
        }      
    }

    void didSendMailToFriend(GameObject obj)
    {
        // Input is trimmed, and blank text sends nothing and leaves the box open. Once the mail is
        // sent, the node destroys itself.
        string content = uiInput.value.Trim ();
        if (string.IsNullOrEmpty (content)) {
            return;
        }

        Mail mail = new Mail ();
        mail.mailId = 0;
        mail.from = UserData.getId ();
        mail.to = friendInfo.id;
        mail.content = content;
        mail.type = Mail.kType.chat;

        MailBox.current.sendMail (mail, () => {
            Destroy(this.gameObject);
        });
    }

    // Update is called once per frame
    void Update () {

    }
}
