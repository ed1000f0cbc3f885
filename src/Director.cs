using UnityEngine;
using UnityEngine.SceneManagement;

public class Director
{
	private static Director _singleton;

	public Director()
	{
	}

	/// <summary>
	/// Creates the shared instance. The scene methods are static and never use it.
	/// </summary>
	static Director()
	{
		_singleton = new Director();
	}

	public static Director SharedDirector()
	{
		return _singleton;
	}

	/// <summary>
	/// Replaces the scene.
	/// </summary>
	/// <param name="sceneName">Scene name.</param>
	public static void replaceScene(string sceneName)
	{
		Debug.Log ("Director=> load Scene:" + sceneName);
		// Every scene change stops the current sound before loading.
		AudioPlayer.current.stopSound ();
		SceneManager.LoadScene(sceneName);
	}

	/// <summary>
	/// Pushs a scene.
	/// </summary>
	/// <param name="sceneName">Scene name.</param>
	public static void pushScene(string sceneName)
	{
		AudioPlayer.current.stopSound ();
		// Additive keeps the current scene loaded. popScene later unloads it by name.
		SceneManager.LoadScene(sceneName, LoadSceneMode.Additive);
	}

	/// <summary>
	/// Pops a scene.
	/// </summary>
	/// <param name="sceneName">Scene name.</param>
	public static void popScene(string sceneName)
	{
		AudioPlayer.current.stopSound ();
		SceneManager.UnloadScene(sceneName);
	}
}
