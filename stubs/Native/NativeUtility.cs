// Stand-in for the native utility and in-app browser plug-ins (AndroidNativeUtility,
// IOSNativeUtility, InAppBrowser): there is no store app or web view here, so each call logs the
// page it would open.
using UnityEngine;

public static class AndroidNativeUtility
{
	public static void RedirectToGooglePlayRatingPage(string url)
	{
		Debug.Log("Native stand-in: would open the Google Play rating page " + url);
	}
}

public static class IOSNativeUtility
{
	public static void RedirectToAppStoreRatingPage()
	{
		Debug.Log("Native stand-in: would open the App Store rating page");
	}
}

public static class InAppBrowser
{
	public class DisplayOptions
	{
		public bool hidesTopBar, displayURLAsPageTitle;
		public string barBackgroundColor, backButtonText, textColor;
	}

	public static void OpenURL(string url, DisplayOptions options)
	{
		Debug.Log("Native stand-in: would open in the in-app browser " + url);
	}
}
