// Stand-in for the native camera / photo-library plug-ins (AndroidCamera, IOSCamera and their pick
// results): answers as a device where no picture was chosen. GetImageFromCamera and
// GetImageFromGallery report OnImagePicked at once with IsSucceeded false and no Image.
using System;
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
		Debug.Log("Native stand-in: camera closed, no picture taken");
		OnImagePicked?.Invoke(new AndroidImagePickResult());
	}

	public void GetImageFromGallery()
	{
		Debug.Log("Native stand-in: gallery closed, no picture chosen");
		OnImagePicked?.Invoke(new AndroidImagePickResult());
	}
}

public static class IOSCamera
{
	public static Action<IOSImagePickResult> OnImagePicked;
}

public class AndroidImagePickResult
{
	public bool IsSucceeded { get { return Image != null; } }
	public Texture2D Image { get; private set; }
}

public class IOSImagePickResult
{
	public bool IsSucceeded { get { return Image != null; } }
	public Texture2D Image { get; private set; }
}
