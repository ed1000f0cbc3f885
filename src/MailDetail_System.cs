/*
 * Shows a system mail's text. When the mail has attachments, it shows the attachment node with one
 * prop per attachment and labels the button as collect; otherwise it hides the node and labels the
 * button as confirm. The button receives the mail with true, then removes the panel and its icon.
 */
using UnityEngine;

public class MailDetail_System : MonoBehaviour {
	
	public UILabel contentLabel;
	public UILabel recvLabel;
	public GameObject recvBtn;
	public UIGrid container;		// 奖励
	public GameObject attachmentNode;
	public GameObject attachItemPrefab;
	
	[Header ("Dynamic Load")]
	public Mail mail;
	public HarvestItem mailBubble;

	// ============== MonoBehaviours =================
	protected void Awake() {
	}
	
	void Start () {
		contentLabel.text = mail.content;
		
	// attachment
		if (mail.attachments.Count > 0) {
			// showAttachment runs only when there is at least one attachment, so the template is
			// cloned or destroyed only in that case.
			attachmentNode.SetActive(true);
			showAttachment();
			recvLabel.text = "收取";
		}
		else {
			attachmentNode.SetActive(false);
			recvLabel.text = "确定";
		}
		
	// event
		UIEventListener.Get(recvBtn).onClick = (GameObject btn) => { 
			MailBox.current.recvMail(mail, true, () => {
				Destroy(gameObject);
				mailBubble.removeSelf();
			});
		};
	}
	
	void Update () {
	}
	
	// ========================== private methods ===================
	private void showAttachment() {
		for (int i = 0; i < mail.attachments.Count; i++) {
			PropInfo info = mail.attachments[i];
			
			GameObject obj = (GameObject)Instantiate(attachItemPrefab);
			CommonUI.addChild(container.gameObject, obj);
			PropItem item = obj.GetComponent<PropItem>();
			item.prop = info;
			// Attached prop names are shown in their color.
			item.showNameColor = true;
			item.refresh();
		}
		// The template object is destroyed once all clones exist, then the grid is flagged to lay
		// them out.
		DestroyImmediate(attachItemPrefab);
		container.repositionNow = true;
	}
}
