/*
 * Runs the login screen: Awake wires both buttons, and the account path checks both fields and
 * hashes the password before calling LoginManager. On success either path hides this panel and
 * opens a ServerPanel with the same scene controller; on failure it passes the error code to that
 * controller.
 */
using UnityEngine;

public class LoginPanel : MonoBehaviour
{
	public UIInput accountField;
	public UIInput pwField;
	public GameObject loginBtn;
	public GameObject anonymousBtn;

	public LoginSceneController sceneController;

	protected void Awake()
	{
		UIEventListener.Get (loginBtn).onClick = didPressLoginBtn;
		UIEventListener.Get (anonymousBtn).onClick = didPressAnonymousBtn;
	}

	void Start()
	{
	
	}

	void Update()
	{
	
	}

	private void didPressLoginBtn(GameObject btn)
	{
		string account = accountField.value;
		string pw = pwField.value;

		// If either field fails the check, a localized hint is shown and no login request is sent.
		if (!Utils.isValidString (account) || !Utils.isValidString (pw)) {
            OSD.showHintOsd(Localization.Get("invalidAccountInfo"));
			return;
		}

		string md5Pw = Utils.md5Encrypt (pw);

		LoginManager.current.login (account, md5Pw, delegate() {

			gameObject.SetActive(false);

			ServerPanel panel = CommonUI.createUI<ServerPanel>();
			panel.sceneController = sceneController;

		}, delegate (int errCode) {

			sceneController.showLoginError(errCode);

		});
	}

	private void didPressAnonymousBtn(GameObject btn)
	{
		LoginManager.current.anonymousLogin (delegate() {
			
			gameObject.SetActive(false);
			
			ServerPanel panel = CommonUI.createUI<ServerPanel>();
			panel.sceneController = sceneController;
			
		}, delegate (int errCode) {
			
			sceneController.showLoginError(errCode);
			
		});
	}
}
