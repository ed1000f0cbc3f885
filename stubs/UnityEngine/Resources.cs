// Stand-in for the Unity engine (UnityEngine): Resources (reads Host.resourcesRoot), TextAsset, and blank
// placeholders for art (textures, sounds, materials...).
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace UnityEngine
{
	public static class Resources
	{
		static readonly string[] s_TextExtensions = { ".txt", ".csv", ".json", ".bytes", ".xml" };
		static readonly Dictionary<string, Object> s_Loaded = new Dictionary<string, Object>();

		public static Object Load(string path) { return Load(path, typeof(Object)); }

		public static T Load<T>(string path) where T : Object { return Load(path, typeof(T)) as T; }

		// A view file gives a prefab, a text file a TextAsset; an art type asked for gives a blank placeholder.
		public static Object Load(string path, Type systemTypeInstance)
		{
			Type type = systemTypeInstance ?? typeof(Object);
			bool wantsPrefab = type == typeof(Object) || type == typeof(GameObject) || typeof(Component).IsAssignableFrom(type);
			if (wantsPrefab)
			{
				string file = FindFile(path, ".prefab");
				if (file != null)
				{
					GameObject go = (GameObject)Cached("prefab:" + file, () => View.LoadPrefab(file, Path.GetFileName(path)));
					return go != null && typeof(Component).IsAssignableFrom(type) ? go.GetComponent(type) : go;
				}
			}
			if (type == typeof(Object) || type == typeof(TextAsset))
			{
				foreach (string ext in s_TextExtensions)
				{
					string file = FindFile(path, ext);
					if (file != null) return Cached("text:" + file, () => new TextAsset(File.ReadAllBytes(file)) { name = Path.GetFileName(path) });
				}
				return null;
			}
			if (IsArt(type)) return Cached(type.FullName + ":" + path, () => Placeholder(type, Path.GetFileName(path)));
			return null;
		}

		static Object Cached(string key, Func<Object> load)
		{
			if (!s_Loaded.TryGetValue(key, out Object o) || o == null) s_Loaded[key] = o = load();
			return o;
		}

		internal static bool IsArt(Type t)
		{
			return typeof(Object).IsAssignableFrom(t) && !t.IsAbstract && t != typeof(Object) && t != typeof(GameObject) && t != typeof(TextAsset)
				&& !typeof(Component).IsAssignableFrom(t) && t.Assembly == typeof(Object).Assembly;
		}

		internal static Object Placeholder(Type t, string name)
		{
			Object o = (Object)Activator.CreateInstance(t, true);
			o.name = name;
			return o;
		}

		// <root>/<path><ext>, matching folder and file names without regard to case when the exact one is missing.
		internal static string FindFile(string path, string ext)
		{
			string root = Host.resourcesRoot;
			string exact = Path.Combine(root, path + ext);
			if (File.Exists(exact)) return exact;
			string dir = root;
			string[] parts = (path + ext).Split('/', '\\');
			for (int i = 0; i < parts.Length; i++)
			{
				if (!Directory.Exists(dir)) return null;
				string found = null;
				IEnumerable<string> entries = i == parts.Length - 1 ? Directory.EnumerateFiles(dir) : Directory.EnumerateDirectories(dir);
				foreach (string e in entries)
					if (string.Equals(Path.GetFileName(e), parts[i], StringComparison.OrdinalIgnoreCase)) { found = e; break; }
				if (found == null) return null;
				dir = found;
			}
			return dir;
		}

		// Loaded assets stay cached (nothing here holds memory worth freeing).
		public static void UnloadUnusedAssets() { }
	}

	public class TextAsset : Object
	{
		readonly byte[] m_Bytes;

		internal TextAsset(byte[] bytes) { m_Bytes = bytes; }

		public byte[] bytes { get { return m_Bytes; } }

		public string text
		{
			get
			{
				string s = Encoding.UTF8.GetString(m_Bytes);
				return s.Length > 0 && s[0] == '\uFEFF' ? s.Substring(1) : s;
			}
		}
	}

	public class Texture : Object
	{
		public virtual int width { get { return 2; } }
		public virtual int height { get { return 2; } }
	}

	// A texture holding the image bytes it was made from: its size is read from a PNG or JPEG header; nothing
	// decodes or re-encodes the pixels. A blank one is 2 x 2.
	public class Texture2D : Texture
	{
		readonly byte[] m_Data = new byte[0];
		readonly int m_Width = 2, m_Height = 2;

		Texture2D() { }

		internal Texture2D(byte[] data)
		{
			m_Data = data;
			if (data.Length > 24 && data[0] == 0x89 && data[1] == 'P' && data[2] == 'N' && data[3] == 'G')
			{
				m_Width = BigEndian(data, 16, 4);
				m_Height = BigEndian(data, 20, 4);
			}
			else if (data.Length > 4 && data[0] == 0xFF && data[1] == 0xD8)
			{
				for (int i = 2; i + 9 < data.Length && data[i] == 0xFF; i += 2 + BigEndian(data, i + 2, 2))
				{
					byte m = data[i + 1];
					if (m >= 0xC0 && m <= 0xCF && m != 0xC4 && m != 0xC8 && m != 0xCC)
					{
						m_Height = BigEndian(data, i + 5, 2);
						m_Width = BigEndian(data, i + 7, 2);
						break;
					}
				}
			}
		}

		static int BigEndian(byte[] b, int at, int count)
		{
			int v = 0;
			for (int i = 0; i < count; i++) v = (v << 8) | b[at + i];
			return v;
		}

		public override int width { get { return m_Width; } }
		public override int height { get { return m_Height; } }

		public byte[] EncodeToPNG() { return m_Data; }

		public byte[] EncodeToJPG() { return m_Data; }
	}

	public class AudioClip : Object { }
}
