// Stand-in for the Unity engine (UnityEngine): Time, Input (fed by Host), location service, Application,
// PlayerPrefs (a file in persistentDataPath), Debug (the console).
using System;
using System.Collections.Generic;
using System.IO;
using System.Text.Json;

namespace UnityEngine
{
	public static class Time
	{
		static float s_DeltaTime;
		internal static bool s_InFixedStep;

		public static float time { get; private set; }
		// Inside FixedUpdate it is the fixed step, as in Unity.
		public static float deltaTime { get { return s_InFixedStep ? fixedDeltaTime : s_DeltaTime; } }
		/// <summary>
		/// Unity's default fixed step of 0.02 s, fixed here, where Unity lets code change
		/// Time.fixedDeltaTime.
		/// </summary>
		internal const float fixedDeltaTime = 0.02f;
		internal static int frameCount { get; private set; }

		internal static void Advance(float dt)
		{
			frameCount++;
			s_DeltaTime = dt;
			time += dt;
		}
	}

	public static class Input
	{
		internal static readonly List<KeyCode> s_Pressed = new List<KeyCode>();
		static readonly HashSet<KeyCode> s_Held = new HashSet<KeyCode>(), s_Down = new HashSet<KeyCode>();
		static readonly List<KeyCode> s_Release = new List<KeyCode>();
		internal static Vector3 s_MousePosition;
		internal static Touch[] s_Touches = new Touch[0];

		// A pressed key is down and held in the next frame, and let go in the frame after.
		internal static void BeginFrame()
		{
			foreach (KeyCode k in s_Release) s_Held.Remove(k);
			s_Release.Clear();
			foreach (KeyCode k in s_Pressed) { s_Down.Add(k); s_Held.Add(k); s_Release.Add(k); }
			s_Pressed.Clear();
		}

		internal static void EndFrame() { s_Down.Clear(); }

		public static bool GetKey(KeyCode key) { return s_Held.Contains(key); }
		public static bool GetKeyDown(KeyCode key) { return s_Down.Contains(key); }

		public static Vector3 mousePosition { get { return s_MousePosition; } }

		// Keyboard axes from the arrow keys and WASD: -1, 0 or 1.
		public static float GetAxis(string axisName)
		{
			// Unity eases GetAxis toward these values over several frames; here the value jumps at
			// once, and an unknown axis name gives 0 where Unity throws an ArgumentException.
			if (axisName == "Horizontal") return (GetKey(KeyCode.RightArrow) || GetKey(KeyCode.D) ? 1f : 0f) - (GetKey(KeyCode.LeftArrow) || GetKey(KeyCode.A) ? 1f : 0f);
			if (axisName == "Vertical") return (GetKey(KeyCode.UpArrow) || GetKey(KeyCode.W) ? 1f : 0f) - (GetKey(KeyCode.DownArrow) || GetKey(KeyCode.S) ? 1f : 0f);
			return 0f;
		}

		public static int touchCount { get { return s_Touches.Length; } }
		public static Touch[] touches { get { return (Touch[])s_Touches.Clone(); } }
		public static Touch GetTouch(int index) { return s_Touches[index]; }

		public static readonly LocationService location = new LocationService();
	}

	public struct Touch
	{
		public Vector2 position { get; set; }
		public Vector2 deltaPosition { get; set; }
		public TouchPhase phase { get; set; }
	}

	public enum TouchPhase { Began = 0, Moved = 1, Stationary = 2, Ended = 3, Canceled = 4 }

	public enum KeyCode
	{
		Escape = 27,
		A = 97, B, C, D, E, F, G, H, I, J, K, L, M, N, O, P, Q, R, S, T, U, V, W, X, Y, Z,
		UpArrow = 273, DownArrow = 274, RightArrow = 275, LeftArrow = 276,
	}

	// A device whose location service is on but has no fix, unless Host.SetLocation gave one.
	public sealed class LocationService
	{
		internal LocationInfo? m_Fix;

		/// <summary>
		/// Always true; on a device Unity reports whether the user allowed location access.
		/// </summary>
		public bool isEnabledByUser { get { return true; } }

		public LocationServiceStatus status { get; private set; } = LocationServiceStatus.Stopped;

		public LocationInfo lastData { get { return m_Fix ?? new LocationInfo { latitude = double.NaN, longitude = double.NaN }; } }

		public void Start(float desiredAccuracyInMeters, float updateDistanceInMeters)
		{
			// Both arguments are ignored and Initializing is skipped: status becomes Running at
			// once with a fix, else Failed.
			status = m_Fix.HasValue ? LocationServiceStatus.Running : LocationServiceStatus.Failed;
		}

		public void Stop() { status = LocationServiceStatus.Stopped; }
	}

	public struct LocationInfo
	{
		public double latitude { get; internal set; }
		public double longitude { get; internal set; }
		public float horizontalAccuracy { get; internal set; }
	}

	public enum LocationServiceStatus { Stopped = 0, Initializing = 1, Running = 2, Failed = 3 }

	public enum RuntimePlatform { OSXPlayer = 1, WindowsPlayer = 2, IPhonePlayer = 8, Android = 11, LinuxPlayer = 13 }

	public enum SystemLanguage
	{
		Afrikaans, Arabic, Basque, Belarusian, Bulgarian, Catalan, Chinese, Czech, Danish, Dutch, English, Estonian, Faroese,
		Finnish, French, German, Greek, Hebrew, Hungarian, Icelandic, Indonesian, Italian, Japanese, Korean, Latvian, Lithuanian,
		Norwegian, Polish, Portuguese, Romanian, Russian, SerboCroatian, Slovak, Slovenian, Spanish, Swedish, Thai, Turkish,
		Ukrainian, Vietnamese, ChineseSimplified, ChineseTraditional, Unknown
	}

	public static class Application
	{
		static string s_PersistentDataPath;

		// UNITY_PERSISTENT_DATA_PATH, or a folder under the system temp folder.
		public static string persistentDataPath
		{
			get
			{
				if (s_PersistentDataPath == null)
				{
					string p = Environment.GetEnvironmentVariable("UNITY_PERSISTENT_DATA_PATH");
					if (string.IsNullOrEmpty(p)) p = Path.Combine(Path.GetTempPath(), "unity-persistent");
					Directory.CreateDirectory(p);
					s_PersistentDataPath = p;
				}
				return s_PersistentDataPath;
			}
		}

		/// <summary>
		/// The resources folder here; in Unity it is the player's data folder, or the Assets folder
		/// in the editor.
		/// </summary>
		public static string dataPath { get { return Host.resourcesRoot; } }

		public static string version
		{
			get { string v = Environment.GetEnvironmentVariable("UNITY_APP_VERSION"); return string.IsNullOrEmpty(v) ? "1.0.0" : v; }
		}

		public static RuntimePlatform platform
		{
			// Only the desktop players, so code that checks for Android or IPhonePlayer never sees
			// them here.
			get { return OperatingSystem.IsMacOS() ? RuntimePlatform.OSXPlayer : OperatingSystem.IsWindows() ? RuntimePlatform.WindowsPlayer : RuntimePlatform.LinuxPlayer; }
		}

		// The system's UI language by name, English when not known.
		public static SystemLanguage systemLanguage
		{
			get
			{
				System.Globalization.CultureInfo c = System.Globalization.CultureInfo.CurrentUICulture;
				if (c.Name.StartsWith("zh")) return c.Name.Contains("Hant") || c.Name.EndsWith("TW") || c.Name.EndsWith("HK") ? SystemLanguage.ChineseTraditional : SystemLanguage.ChineseSimplified;
				return Enum.TryParse(c.EnglishName.Split(' ')[0], out SystemLanguage l) ? l : SystemLanguage.English;
			}
		}

		public static void OpenURL(string url) { Debug.Log("Application.OpenURL: " + url); }

		public static void Quit() { Debug.Log("Application.Quit"); Host.quitRequested = true; }
	}

	public static class PlayerPrefs
	{
		static Dictionary<string, JsonElement> s_Values;

		static string FilePath { get { return Path.Combine(Application.persistentDataPath, "PlayerPrefs.json"); } }

		static Dictionary<string, JsonElement> Values
		{
			get
			{
				if (s_Values == null)
				{
					try { s_Values = File.Exists(FilePath) ? JsonSerializer.Deserialize<Dictionary<string, JsonElement>>(File.ReadAllText(FilePath)) : null; }
					catch (Exception e) { Debug.LogException(e); }
					s_Values = s_Values ?? new Dictionary<string, JsonElement>();
				}
				return s_Values;
			}
		}

		/// <summary>
		/// Each set rewrites the whole file at once, while Unity keeps changes in memory until Save
		/// or quit.
		/// </summary>
		static void Set(string key, object value) { Values[key] = JsonSerializer.SerializeToElement(value); Save(); }

		public static void SetInt(string key, int value) { Set(key, value); }
		public static void SetString(string key, string value) { Set(key, value); }

		public static int GetInt(string key) { return GetInt(key, 0); }

		public static int GetInt(string key, int defaultValue)
		{
			return Values.TryGetValue(key, out JsonElement e) && e.ValueKind == JsonValueKind.Number && e.TryGetInt32(out int v) ? v : defaultValue;
		}

		public static string GetString(string key, string defaultValue)
		{
			return Values.TryGetValue(key, out JsonElement e) && e.ValueKind == JsonValueKind.String ? e.GetString() : defaultValue;
		}

		public static void Save() { File.WriteAllText(FilePath, JsonSerializer.Serialize(Values)); }
	}

	public static class Debug
	{
		public static void Log(object message) { Console.WriteLine(message); }
		public static void LogFormat(string format, params object[] args) { Console.WriteLine(format, args); }
		public static void LogWarning(object message) { Console.WriteLine("Warning: " + message); }
		public static void LogError(object message) { Console.Error.WriteLine("Error: " + message); }
		public static void LogErrorFormat(string format, params object[] args) { LogError(string.Format(format, args)); }
		public static void LogException(Exception exception) { Console.Error.WriteLine("Exception: " + exception); }
	}
}
