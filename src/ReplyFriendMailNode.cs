/*
 * Sends a reply from a mail chat view: the trimmed input becomes the mail's content and is passed
 * to the mailbox, whose callback destroys the detail view, removes its harvest item and destroys
 * this node.
 */
using UnityEngine;

public class ReplyFriendMailNode : MonoBehaviour {
    public UIInput uiInput;
    public GameObject btnReply;

    public MailDetail_Chat mailDetailChat;

    private void Start() {
        UIEventListener.Get(this.btnReply).onClick = this.didReply;
    }

    private void didReply(GameObject obj) {
        // Nothing happens without a linked mail view.
        if (this.mailDetailChat == null) {
            return;
        }
        string msg = this.uiInput.value.Trim();
        // Whitespace-only input counts as empty and only shows a hint.
        if (string.IsNullOrEmpty(msg)) {
            OSD.showHintOsd(Localization.Get("emptyInput"));
            return;
        }

        this.mailDetailChat.mail.content = msg;
        MailBox.current.recvMail(this.mailDetailChat.mail, true, () => {
            Destroy(this.mailDetailChat.gameObject);
            this.mailDetailChat.harvestItem.removeSelf();
            Destroy(this.gameObject);
        });
    }

    private void Update() {
    }
}
