/*
 * Opens the Android camera or gallery and passes the picked texture to a callback. The handler
 * unsubscribes after each result.
 */
using UnityEngine;
using System;

public class PhoneNativeEvent : MonoBehaviour {
	public static PhoneNativeEvent current;
	private Action<Texture2D> onPickedSuccess;

	void Awake () {
		current = this;
	}

	/// <summary>
	/// The callback is stored after the request starts. A failed pick never calls it, but still
	/// removes the handler.
	/// </summary>
	public void pickImageFromDevice(bool isfromCamera, Action<Texture2D> pickedSuccess) {
		if (isfromCamera) {
			AndroidCamera.Instance.OnImagePicked += onPickedAndroidSuccessed;
			AndroidCamera.Instance.GetImageFromCamera();
		} else {
			AndroidCamera.Instance.OnImagePicked += onPickedAndroidSuccessed;
			AndroidCamera.Instance.GetImageFromGallery ();
		}
		onPickedSuccess = pickedSuccess;
	}

	private void onPickedIosSuccessed(IOSImagePickResult result) {
		if (result.IsSucceeded) {
			if (onPickedSuccess != null) {
				onPickedSuccess(result.Image);
			}
		}
		IOSCamera.OnImagePicked -= onPickedIosSuccessed;
	}

	/// <summary>
	/// Unsubscribing here means each request is answered once, even when several picks are started.
	/// </summary>
	private void onPickedAndroidSuccessed(AndroidImagePickResult result) {
		if (result.IsSucceeded) {
			if (onPickedSuccess != null) {
				onPickedSuccess(result.Image);
			}
		}
		AndroidCamera.Instance.OnImagePicked -= onPickedAndroidSuccessed;
	}
	void Update () {
	
	}
}
