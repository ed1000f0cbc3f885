// Stand-in for the Unity engine (UnityEngine): Host — not a Unity type; what the player (stubs/UnityPlayer)
// calls to run frames, spawn scene objects, feed input and learn where the resources are.
using System;
using System.Collections.Generic;
using System.IO;

namespace UnityEngine
{
	public static class Host
	{
		static string s_ResourcesRoot;

		// Folder that Resources.Load and AssetBundle read.
		public static string resourcesRoot
		{
			get { return s_ResourcesRoot ?? (s_ResourcesRoot = FindResources()); }
			set { s_ResourcesRoot = value; }
		}

		// Types that only a scene holds (its controllers): a field of such a type points at the one
		// alive in the scene, or stays null, as a reference from a prefab to a scene object is.
		public static readonly HashSet<Type> sceneOnlyTypes = new HashSet<Type>();

		// Fields that every scene and view leaves empty because the code sets them: they stay null.
		public static readonly HashSet<System.Reflection.FieldInfo> keptNullFields = new HashSet<System.Reflection.FieldInfo>();

		// Set by Application.Quit: the player stops.
		public static bool quitRequested;

		// Called by SceneManager.LoadScene (at the end of the frame) with the scene name.
		public static Action<string> sceneLoader;

		static string FindResources()
		{
			string env = Environment.GetEnvironmentVariable("UNITY_RESOURCES");
			if (!string.IsNullOrEmpty(env)) return env;
			foreach (string start in new[] { Directory.GetCurrentDirectory(), AppContext.BaseDirectory })
				for (DirectoryInfo d = new DirectoryInfo(start); d != null; d = d.Parent)
				{
					string p = Path.Combine(d.FullName, "src", "Resources");
					if (Directory.Exists(p)) return p;
				}
			return Path.Combine(Directory.GetCurrentDirectory(), "Resources");
		}

		// One frame: time, Start, FixedUpdate, Update, coroutines, Invoke, LateUpdate, end of frame.
		public static void Frame(float deltaTime)
		{
			Time.Advance(deltaTime);
			Input.BeginFrame();
			Engine.RunFrame(deltaTime);
			Input.EndFrame();
		}

		// A scene object with the given components, its serialized fields filled, then awakened.
		public static GameObject Spawn(string name, params Type[] components)
		{
			GameObject go = new GameObject(name);
			foreach (Type t in components) Engine.AddComponent(go, t, false);
			View.FillTree(go);
			Engine.WakeTree(go);
			return go;
		}

		public static void PressKey(KeyCode key) { Input.s_Pressed.Add(key); }

		// The pointer's screen position (the game reads no mouse buttons; taps go through UICamera.Click).
		public static void SetMouse(Vector3 position, bool buttonDown) { Input.s_MousePosition = position; }

		// Touches the next frames report (none when empty), as a finger on the screen would give them.
		public static void SetTouches(params Touch[] touches) { Input.s_Touches = touches ?? new Touch[0]; }

		// Where the device is: Input.location then starts and runs with this fix.
		public static void SetLocation(double latitude, double longitude, float horizontalAccuracy)
		{
			Input.location.m_Fix = new LocationInfo { latitude = latitude, longitude = longitude, horizontalAccuracy = horizontalAccuracy };
		}

		// Root objects alive now.
		public static IEnumerable<GameObject> Roots()
		{
			foreach (GameObject go in Engine.SceneObjects())
				if (!go.m_Destroyed && go.transform.parent == null) yield return go;
		}
	}
}
