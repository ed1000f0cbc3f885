// Stand-in for the native camera / photo-library plug-ins (AndroidCamera, IOSCamera and their pick
// results): answers as a device where the picture file that the setting UNITY_PICKED_PICTURE names
// is taken or chosen. GetImageFromCamera and GetImageFromGallery read that file and report
// OnImagePicked with it a frame later, as a device does once the person has picked; without the
// setting (or with a file that cannot be read) they report at once with IsSucceeded false and no Image.
using System;
using System.IO;
using UnityEngine;

public class AndroidCamera
{
	static AndroidCamera _instance;

	public static AndroidCamera Instance
	{
		get { return _instance ?? (_instance = new AndroidCamera()); }
	}

	public event Action<AndroidImagePickResult> OnImagePicked;

	public void GetImageFromCamera()
	{
		pick("camera closed, no picture taken");
	}

	public void GetImageFromGallery()
	{
		pick("gallery closed, no picture chosen");
	}

	void pick(string nothing)
	{
		string file = Environment.GetEnvironmentVariable("UNITY_PICKED_PICTURE");
		if (string.IsNullOrEmpty(file) || !File.Exists(file)) {
			Debug.Log("Native stand-in: " + nothing);
			OnImagePicked?.Invoke(new AndroidImagePickResult());
			return;
		}
		Debug.Log("Native stand-in: picked " + file);
		WWW read = new WWW("file://" + Path.GetFullPath(file));
		Action report = null;
		report = () => {
			if (!read.isDone) {
				Loom.QueueOnMainThread(report);
			} else {
				OnImagePicked?.Invoke(new AndroidImagePickResult { Image = read.error == null ? read.texture : null });
			}
		};
		Loom.QueueOnMainThread(report);
	}
}

public static class IOSCamera
{
	public static Action<IOSImagePickResult> OnImagePicked;
}

public class AndroidImagePickResult
{
	public bool IsSucceeded { get { return Image != null; } }
	public Texture2D Image { get; internal set; }
}

public class IOSImagePickResult
{
	public bool IsSucceeded { get { return Image != null; } }
	public Texture2D Image { get; private set; }
}
