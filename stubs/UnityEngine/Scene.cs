// Stand-in for the Unity engine (UnityEngine): SceneManager — LoadScene ends the scene's objects (not those kept
// by DontDestroyOnLoad) at the end of the frame and asks the player (Host.sceneLoader) to set up the named one.
using System;

namespace UnityEngine.SceneManagement
{
	public enum LoadSceneMode { Single = 0, Additive = 1 }

	public static class SceneManager
	{
		internal static string s_ActiveName = "";
		internal static bool s_Additive;
		internal static string s_Loading;   // the scene whose set-up is running

		public static void LoadScene(string sceneName) { LoadScene(sceneName, LoadSceneMode.Single); }

		public static void LoadScene(string sceneName, LoadSceneMode mode)
		{
			Engine.s_PendingScene = sceneName;
			s_Additive = mode == LoadSceneMode.Additive;
		}

		// Ends (at the end of the frame) the root objects that the named scene's set-up made.
		public static bool UnloadScene(string sceneName)
		{
			bool any = false;
			foreach (GameObject go in Host.Roots())
				if (go.m_Scene == sceneName) { Object.Destroy(go); any = true; }
			return any;
		}

		internal static void Load(string scene)
		{
			if (!s_Additive)
			{
				foreach (GameObject go in Engine.SceneObjects())
					if (go.transform.parent == null && !go.m_KeepOnLoad) Engine.DestroyNow(go);
				s_ActiveName = scene;
			}
			s_Loading = scene;
			try { Host.sceneLoader?.Invoke(scene); }
			catch (Exception e) { Debug.LogException(e); }
			finally { s_Loading = null; }
		}
	}
}
