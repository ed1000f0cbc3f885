// Stand-in for the Unity engine (UnityEngine): WWW and WWWForm — real HTTP requests (and file:// reads) that
// run in the background while the frame loop polls isDone; AssetBundle, Caching, JsonUtility.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net.Http;
using System.Reflection;
using System.Text;
using System.Text.Json;
using System.Text.Json.Serialization.Metadata;
using System.Threading.Tasks;

namespace UnityEngine
{
	public class WWW : CustomYieldInstruction
	{
		static readonly HttpClient s_Client = new HttpClient { Timeout = TimeSpan.FromSeconds(30) };
		readonly string m_Url;
		volatile bool m_Done;
		byte[] m_Bytes = new byte[0];
		string m_Error;
		Texture2D m_Texture;

		public WWW(string url) : this(url, null, null) { }

		// With postData the request is a POST, else a GET.
		public WWW(string url, byte[] postData, Dictionary<string, string> headers)
		{
			m_Url = url;
			Task.Run(() => Fetch(postData, headers));
		}

		public static WWW LoadFromCacheOrDownload(string url, int version) { return new WWW(url); }

		async Task Fetch(byte[] postData, Dictionary<string, string> headers)
		{
			try
			{
				if (m_Url.StartsWith("file://", StringComparison.OrdinalIgnoreCase))
				{
					string path = "/" + m_Url.Substring("file://".Length).TrimStart('/');
					if (OperatingSystem.IsWindows()) path = path.Substring(1);
					if (File.Exists(path)) m_Bytes = File.ReadAllBytes(path);
					else m_Error = "Couldn't open file " + path;
					return;
				}
				using (HttpRequestMessage request = new HttpRequestMessage(postData == null ? HttpMethod.Get : HttpMethod.Post, m_Url))
				{
					if (postData != null) request.Content = new ByteArrayContent(postData);
					if (headers != null)
						foreach (KeyValuePair<string, string> h in headers)
							if (!request.Headers.TryAddWithoutValidation(h.Key, h.Value) && request.Content != null)
							{
								request.Content.Headers.Remove(h.Key);
								request.Content.Headers.TryAddWithoutValidation(h.Key, h.Value);
							}
					using (HttpResponseMessage response = await s_Client.SendAsync(request))
					{
						m_Bytes = await response.Content.ReadAsByteArrayAsync();
						if (!response.IsSuccessStatusCode) m_Error = (int)response.StatusCode + " " + response.ReasonPhrase;
					}
				}
			}
			catch (Exception e) { m_Error = e.InnerException?.Message ?? e.Message; }
			finally { m_Done = true; }
		}

		public bool isDone { get { return m_Done; } }
		public float progress { get { return m_Done ? 1f : 0f; } }
		public string error { get { return m_Done ? m_Error : null; } }
		public string text { get { return m_Done ? Encoding.UTF8.GetString(m_Bytes) : ""; } }

		// The downloaded image as a texture (it keeps the downloaded bytes; nothing decodes them).
		public Texture2D texture { get { return m_Texture ?? (m_Texture = new Texture2D(m_Done ? m_Bytes : new byte[0])); } }

		// The bundle named after the URL's last part, once the download is done.
		public AssetBundle assetBundle
		{
			get { return m_Done && m_Error == null ? new AssetBundle { name = Path.GetFileName(m_Url) } : null; }
		}

		public override bool keepWaiting { get { return !m_Done; } }
	}

	public sealed class WWWForm
	{
		public Dictionary<string, string> headers { get; } = new Dictionary<string, string>();
	}

	// A bundle is the folder of its name under Host.resourcesRoot, loaded as Resources.Load loads.
	public sealed class AssetBundle : Object
	{
		public Object[] LoadAllAssets()
		{
			List<Object> list = new List<Object>();
			string dir = Path.Combine(Host.resourcesRoot, name);
			if (Directory.Exists(dir))
				foreach (string file in Directory.EnumerateFiles(dir, "*", SearchOption.AllDirectories))
				{
					string rel = Path.GetRelativePath(Host.resourcesRoot, file).Replace('\\', '/');
					Object o = Resources.Load(rel.Substring(0, rel.Length - Path.GetExtension(rel).Length));
					if (o != null && !list.Contains(o)) list.Add(o);
				}
			return list.ToArray();
		}
	}

	public static class Caching
	{
		public static long maximumAvailableDiskSpace { get; set; } = long.MaxValue;
	}

	// Public (and [SerializeField]) fields only, as Unity's JSON serializer writes and reads them.
	public static class JsonUtility
	{
		static readonly JsonSerializerOptions s_Options = new JsonSerializerOptions
		{
			IncludeFields = true,
			TypeInfoResolver = new DefaultJsonTypeInfoResolver { Modifiers = { FieldsOnly } },
		};

		static void FieldsOnly(JsonTypeInfo info)
		{
			for (int i = info.Properties.Count - 1; i >= 0; i--)
				if (!(info.Properties[i].AttributeProvider is FieldInfo f) || f.IsDefined(typeof(NonSerializedAttribute), false)) info.Properties.RemoveAt(i);
		}

		public static string ToJson(object obj) { return obj == null ? "" : JsonSerializer.Serialize(obj, obj.GetType(), s_Options); }

		public static T FromJson<T>(string json) { return JsonSerializer.Deserialize<T>(json, s_Options); }
	}
}
