/*
 * A dialog that sends a new nickname to the server. Confirm trims the input and rejects an empty
 * or over-long name with a hint. It then shows a loading overlay during the request. Success
 * updates the local user info and closes the dialog with a hint. Failure shows the server error
 * and leaves the dialog open. Cancel just closes it.
 */
using UnityEngine;
using System.Collections;

public class ChangeNicknamePanel : MonoBehaviour
{
	
	public UIInput inputField;
	public GameObject confirmBtn;
	public GameObject cancelBtn;
	
	
	protected void Awake() {
		UIEventListener.Get(confirmBtn).onClick = didPressConfirmBtn;
		UIEventListener.Get(cancelBtn).onClick = didPressCancelBtn;
	}
	
	void Start() {

	}
    
    void Update() {
    }
	
	void didPressConfirmBtn(GameObject btn) {
		string nickname = this.inputField.value.Trim();
		if (string.IsNullOrEmpty(nickname)) {
			OSD.showHintOsd(Localization.Get("emptyNickname"));
			return;
		}
		
		// The limit is 14 as measured by Utils.getStrLength, lower than the 16 allowed for
		// building names.
		if (Utils.getStrLength(nickname) > 14) {
			OSD.showHintOsd(Localization.Get("nickNameTooLong"));
			return;
		}
		
		LoadingPanel.show(30, 1);
		SocketManager.sharedManager().changeUserNickname(nickname, (Hashtable successInfo) => {
			LoadingPanel.remove();

			UserData.sharedData().updateMyInfo(successInfo, ulong.MaxValue);
			Destroy(this.gameObject);
			OSD.showHintOsd(Localization.Get("changeNicknameSuccess"));
		}, (Hashtable failureInfo) => {
			LoadingPanel.remove();

			SocketManager.showFailureOsd(failureInfo);
        });
	}
	
	void didPressCancelBtn(GameObject btn) {
		Destroy(this.gameObject);
	}

}
