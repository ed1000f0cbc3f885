// Stand-in for the Unity engine (UnityEngine): built-in components — Camera (a simple real projection), Screen,
// Ray, RaycastHit, colliders, renderers and materials, TextMesh, AudioSource, Animator, ParticleSystem, AnimationCurve, LayerMask.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public static class Screen
	{
		public static int width { get { return 1280; } }
		public static int height { get { return 720; } }
	}

	public struct Ray
	{
		public Vector3 origin { get; set; }
		public Vector3 direction { get; set; }

		public Ray(Vector3 origin, Vector3 direction) { this.origin = origin; this.direction = direction.normalized; }
	}

	// A pinhole camera looking down its transform's forward, over the whole screen.
	public sealed class Camera : Behaviour
	{
		float m_FieldOfView = 60f, m_Near = 0.3f;

		public static Camera main
		{
			get
			{
				foreach (Object o in Engine.FindObjects(typeof(Camera)))
					if (((Camera)o).enabled && ((Camera)o).gameObject.tag == "MainCamera") return (Camera)o;
				return null;
			}
		}

		public float fieldOfView { get { return m_FieldOfView; } set { m_FieldOfView = value; } }
		public int cullingMask { get; set; } = -1;
		public float depth { get; set; }
		public float aspect { get { return (float)Screen.width / Screen.height; } }

		// Half the height of the view at distance z.
		float HalfHeight(float z) { return z * (float)Math.Tan(m_FieldOfView * 0.5f * Mathf.Deg2Rad); }

		public Vector3 WorldToViewportPoint(Vector3 position)
		{
			Vector3 local = Quaternion.Inverse(transform.rotation) * (position - transform.position);
			float h = HalfHeight(local.z), w = h * aspect;
			if (h == 0f) return new Vector3(0.5f, 0.5f, local.z);
			return new Vector3(0.5f + local.x / w * 0.5f, 0.5f + local.y / h * 0.5f, local.z);
		}

		public Vector3 ViewportToWorldPoint(Vector3 position)
		{
			float h = HalfHeight(position.z), w = h * aspect;
			Vector3 local = new Vector3((position.x - 0.5f) * 2f * w, (position.y - 0.5f) * 2f * h, position.z);
			return transform.position + transform.rotation * local;
		}

		public Vector3 ScreenToWorldPoint(Vector3 position)
		{
			return ViewportToWorldPoint(new Vector3(position.x / Screen.width, position.y / Screen.height, position.z));
		}

		public Ray ScreenPointToRay(Vector3 position)
		{
			Vector3 near = ScreenToWorldPoint(new Vector3(position.x, position.y, m_Near));
			return new Ray(transform.position, near - transform.position);
		}
	}

	public struct RaycastHit
	{
		public Vector3 point { get; set; }
		public Collider collider { get; set; }
	}

	public class Collider : Component
	{
		public bool enabled { get; set; } = true;
	}

	public sealed class BoxCollider : Collider
	{
		public Vector3 center { get; set; }
		public Vector3 size { get; set; } = Vector3.one;
	}

	public class Material : Object
	{
		public Material(Material source) { if (source != null) { name = source.name; renderQueue = source.renderQueue; } }

		Material() { }

		public int renderQueue { get; set; } = 2000;
	}

	public class Renderer : Component
	{
		Material m_Material;

		// Reading gives this renderer its own material, as in Unity.
		public Material material
		{
			get { return m_Material ?? (m_Material = (Material)Resources.Placeholder(typeof(Material), name)); }
			set { m_Material = value; }
		}
	}

	public sealed class TextMesh : Component
	{
		public string text { get; set; } = "";
		public int fontSize { get; set; }
	}

	// A source on a device with no sound output: it keeps its settings and plays nothing.
	public sealed class AudioSource : Behaviour
	{
		float m_Volume = 1f;

		public AudioClip clip { get; set; }
		public float volume { get { return m_Volume; } set { m_Volume = Mathf.Clamp01(value); } }

		public void Play() { }
		public void Stop() { }
		public void PlayOneShot(AudioClip clip, float volumeScale) { }
	}

	// An animator whose controller has the states it is asked to play, one layer.
	public sealed class Animator : Behaviour
	{
		string m_State = "";
		readonly Dictionary<string, bool> m_Bools = new Dictionary<string, bool>();

		public bool isInitialized { get { return gameObject.activeInHierarchy; } }

		public static int StringToHash(string name) { return name.GetHashCode(); }

		public bool HasState(int layerIndex, int stateID) { return layerIndex == 0; }

		public void Play(string stateName) { m_State = stateName; }

		public void Play(string stateName, int layer, float normalizedTime) { m_State = stateName; }

		public void SetBool(string name, bool value) { m_Bools[name] = value; }

		public AnimatorStateInfo GetCurrentAnimatorStateInfo(int layerIndex) { return new AnimatorStateInfo(m_State); }
	}

	public struct AnimatorStateInfo
	{
		readonly string m_Name;
		internal AnimatorStateInfo(string name) { m_Name = name; }
		public bool IsName(string name) { return m_Name == name; }
	}

	// A particle system with no emission set up: it plays for its duration and holds no particles.
	public sealed class ParticleSystem : Component
	{
		float m_PlayedAt = float.NegativeInfinity;

		public struct Particle
		{
			public Vector3 position { get; set; }
			public Vector3 velocity { get; set; }
			public float lifetime { get; set; }
		}

		public int maxParticles { get; set; } = 1000;
		public float startLifetime { get; set; } = 5f;
		const float duration = 5f;

		public bool isPlaying { get { return Time.time < m_PlayedAt + duration + startLifetime; } }

		public void Play() { m_PlayedAt = Time.time; }

		public int GetParticles(Particle[] particles) { return 0; }

		public void SetParticles(Particle[] particles, int size) { }
	}

	// Linear between keys given as (time, value); no keys evaluates to 0.
	[Serializable]
	public class AnimationCurve
	{
		[SerializeField] Vector2[] keys = new Vector2[0];

		public static AnimationCurve Linear(float timeStart, float valueStart, float timeEnd, float valueEnd)
		{
			return new AnimationCurve { keys = new[] { new Vector2(timeStart, valueStart), new Vector2(timeEnd, valueEnd) } };
		}

		public float Evaluate(float time)
		{
			if (keys == null || keys.Length == 0) return 0f;
			if (time <= keys[0].x) return keys[0].y;
			for (int i = 1; i < keys.Length; i++)
				if (time <= keys[i].x)
					return Mathf.Lerp(keys[i - 1].y, keys[i].y, Mathf.InverseLerp(keys[i - 1].x, keys[i].x, time));
			return keys[keys.Length - 1].y;
		}
	}

	public struct LayerMask
	{
		int m_Mask;

		public static implicit operator int(LayerMask mask) { return mask.m_Mask; }

		public static implicit operator LayerMask(int mask) { return new LayerMask { m_Mask = mask }; }

		static readonly string[] s_Builtin = { "Default", "TransparentFX", "Ignore Raycast", "", "Water", "UI" };
		static readonly List<string> s_Names = new List<string>(s_Builtin);

		// Built-in layers by their numbers; the project's own layers get the next free numbers from 8 on.
		public static int NameToLayer(string layerName)
		{
			int i = s_Names.IndexOf(layerName);
			if (i >= 0) return i;
			while (s_Names.Count < 8) s_Names.Add("");
			if (s_Names.Count >= 32) return -1;
			s_Names.Add(layerName);
			return s_Names.Count - 1;
		}
	}
}
