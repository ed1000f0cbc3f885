/*
 * Prompts the player to rate the app until they accept it. Accepting opens the store rating page
 * for the current publisher and stores a flag so show() stops creating the dialog. Refusing only
 * closes it, so it can appear again.
 */
using UnityEngine;

public class RateAppDialog : MonoBehaviour
{
	private const string prefKey = "rateApp";

	public GameObject okBtn;
	public GameObject refuseBtn;

	public static void show()
	{
		// GetInt returns 0 when the key is missing, so a player who has never accepted sees the
		// dialog.
		if (PlayerPrefs.GetInt (prefKey) == 1) return;
		CommonUI.createUI<RateAppDialog> ();
	}

	protected void Awake()
	{
		UIEventListener.Get (okBtn).onClick = didPressOkBtn;
		UIEventListener.Get (refuseBtn).onClick = didPressRefuseBtn;
	}
	
	protected void Start()
	{

	}

	private void didPressOkBtn(GameObject btn)
	{
		switch (AppDelegate.current.getPublisher ()) {
		case AppDelegate.kPublisher.iOSAppStore:
			IOSNativeUtility.RedirectToAppStoreRatingPage();
			break;
		case AppDelegate.kPublisher.androidGooglePlay:
			string url = "market://details?id=com.gameandroid.hmm";
			AndroidNativeUtility.RedirectToGooglePlayRatingPage(url);
			break;
		default:
			Debug.Log ("ios/android native does nothing on editor");
			break;
		}

		PlayerPrefs.SetInt(prefKey, 1);
		PlayerPrefs.Save ();
		Destroy (gameObject);
	}

	private void didPressRefuseBtn(GameObject btn)
	{
		Destroy (gameObject);
	}
}
