// Stand-in for the Unity engine (UnityEngine): the engine's inside — scene registry, life cycle by reflection,
// messages, Destroy, coroutines, Invoke and the frame loop that Host.Frame runs.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	/// <summary>
	/// Keeps the scene's objects, runs their life-cycle messages by reflection, and drives each
	/// frame in this order: Start, fixed steps, Update, coroutines, Invoke, LateUpdate, queued
	/// destroys and a pending scene load.
	/// </summary>
	internal static class Engine
	{
		static readonly List<GameObject> s_Objects = new List<GameObject>();
		static readonly Dictionary<(Type, string), MethodInfo> s_Methods = new Dictionary<(Type, string), MethodInfo>();
		static readonly List<Coroutine> s_Coroutines = new List<Coroutine>();
		static readonly List<Invocation> s_Invokes = new List<Invocation>();
		static readonly List<Object> s_DestroyQueue = new List<Object>();
		static readonly List<KeyValuePair<float, Object>> s_DelayedDestroy = new List<KeyValuePair<float, Object>>();
		static float s_FixedAccumulator;
		static int s_Tick;
		internal static string s_PendingScene;

		enum Phase { Update, Fixed }

		sealed class Invocation { public MonoBehaviour owner; public string name; public float due; }

		// ---- registry ----

		internal static void Register(GameObject go) { s_Objects.Add(go); }

		internal static List<GameObject> SceneObjects() { return new List<GameObject>(s_Objects); }

		internal static IEnumerable<Object> FindObjects(Type type)
		{
			foreach (GameObject go in SceneObjects())
			{
				if (go.m_Destroyed || !go.activeInHierarchy) continue;
				if (type.IsInstanceOfType(go)) yield return go;
				foreach (Component c in go.m_Components.ToArray())
					if (type.IsInstanceOfType(c) && !c.m_Destroyed) yield return c;
			}
		}

		internal static List<Transform> Subtree(Transform root)
		{
			List<Transform> list = new List<Transform>();
			void Walk(Transform t) { list.Add(t); foreach (Transform c in t.m_Children) Walk(c); }
			Walk(root);
			return list;
		}

		// The objects under root (root included) whose own flags below root are all on.
		static List<GameObject> ActiveBelow(GameObject root)
		{
			List<GameObject> list = new List<GameObject>();
			void Walk(Transform t) { list.Add(t.m_GameObject); foreach (Transform c in t.m_Children) if (c.m_GameObject.m_Active) Walk(c); }
			Walk(root.transform);
			return list;
		}

		internal static Transform TransformOf(Object o)
		{
			if (o is GameObject go) return go.transform;
			if (o is Component c) return c.transform;
			return null;
		}

		static IEnumerable<MonoBehaviour> Behaviours(GameObject go)
		{
			foreach (Component c in go.m_Components.ToArray())
				if (c is MonoBehaviour mb && !mb.m_Destroyed) yield return mb;
		}

		// ---- reflection calls ----

		internal static MethodInfo FindMethod(Type type, string name)
		{
			if (s_Methods.TryGetValue((type, name), out MethodInfo found)) return found;
			for (Type t = type; t != null && t != typeof(MonoBehaviour) && found == null; t = t.BaseType)
				foreach (MethodInfo m in t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
					if (m.Name == name && m.GetParameters().Length <= 1 && !m.IsGenericMethodDefinition && (found == null || m.GetParameters().Length == 0)) found = m;
			s_Methods[(type, name)] = found;
			return found;
		}

		internal static object Invoke(MonoBehaviour mb, MethodInfo m, object arg)
		{
			try { return m.Invoke(mb, m.GetParameters().Length == 0 ? null : new object[] { arg }); }
			catch (TargetInvocationException e) { Debug.LogException(e.InnerException ?? e); }
			catch (Exception e) { Debug.LogException(e); }
			return null;
		}

		// A life-cycle message: runs it if the script has it; an IEnumerator result runs as a coroutine (Start).
		internal static void Call(MonoBehaviour mb, string name)
		{
			MethodInfo m = FindMethod(mb.GetType(), name);
			if (m == null || m.GetParameters().Length != 0) return;
			if (Invoke(mb, m, null) is IEnumerator routine) StartCoroutine(mb, routine);
		}

		internal static bool Message(GameObject go, string name, object value)
		{
			bool any = false;
			foreach (MonoBehaviour mb in Behaviours(go))
			{
				MethodInfo m = FindMethod(mb.GetType(), name);
				if (m == null) continue;
				any = true;
				if (Invoke(mb, m, value) is IEnumerator routine) StartCoroutine(mb, routine);
			}
			return any;
		}

		// ---- components, activation ----

		internal static Component AddComponent(GameObject go, Type type, bool awaken)
		{
			if (type == typeof(Transform)) return go.transform;
			Component c = (Component)Activator.CreateInstance(type, true);
			c.m_GameObject = go;
			go.m_Components.Add(c);
			if (awaken && c is MonoBehaviour mb && !go.m_IsAsset && go.activeInHierarchy) Wake(mb);
			return c;
		}

		static void Wake(MonoBehaviour mb)
		{
			if (!mb.m_Awoken) { mb.m_Awoken = true; Call(mb, "Awake"); }
			if (mb.enabled && !mb.m_Destroyed && mb.gameObject.activeInHierarchy) Call(mb, "OnEnable");
		}

		// Awake/OnEnable for every script of a new scene hierarchy that is active.
		internal static void WakeTree(GameObject root)
		{
			if (root.m_IsAsset || !root.activeInHierarchy) return;
			ActivationChanged(root, true);
		}

		internal static void ActivationChanged(GameObject go, bool nowActive)
		{
			if (go.m_IsAsset) return;
			foreach (GameObject g in ActiveBelow(go))
				foreach (MonoBehaviour mb in Behaviours(g))
				{
					if (nowActive) Wake(mb);
					else if (mb.m_Awoken)
					{
						if (mb.enabled) Call(mb, "OnDisable");
						StopCoroutines(mb, c => true);
					}
				}
		}

		// ---- destroy ----

		internal static void Destroy(Object obj, float delay)
		{
			if (obj == null) return;
			if (delay > 0f) s_DelayedDestroy.Add(new KeyValuePair<float, Object>(Time.time + delay, obj));
			else if (!s_DestroyQueue.Contains(obj)) s_DestroyQueue.Add(obj);
		}

		internal static void DestroyNow(Object obj)
		{
			if (ReferenceEquals(obj, null) || obj.m_Destroyed) return;
			if (obj is GameObject go)
			{
				if (go.activeInHierarchy && !go.m_IsAsset)
					foreach (GameObject g in ActiveBelow(go))
						foreach (MonoBehaviour mb in Behaviours(g))
							if (mb.m_Awoken && mb.enabled) Call(mb, "OnDisable");
				List<Transform> all = Subtree(go.transform);
				foreach (Transform t in all)
					foreach (MonoBehaviour mb in Behaviours(t.m_GameObject))
						if (mb.m_Awoken) Call(mb, "OnDestroy");
				foreach (Transform t in all)
				{
					foreach (Component c in t.m_GameObject.m_Components) Ended(c);
					t.m_GameObject.m_Destroyed = true;
					s_Objects.Remove(t.m_GameObject);
				}
				if (go.transform.m_Parent != null) go.transform.m_Parent.m_Children.Remove(go.transform);
				go.transform.m_Parent = null;
			}
			else if (obj is Transform) Debug.LogError("Can't destroy Transform component of '" + obj.name + "'.");
			else if (obj is Component c)
			{
				if (c is MonoBehaviour mb && mb.m_Awoken)
				{
					if (mb.enabled && c.gameObject.activeInHierarchy) Call(mb, "OnDisable");
					Call(mb, "OnDestroy");
				}
				c.gameObject.m_Components.Remove(c);
				Ended(c);
			}
			else obj.m_Destroyed = true;
		}

		static void Ended(Component c)
		{
			c.m_Destroyed = true;
			if (c is MonoBehaviour mb) { StopCoroutines(mb, r => true); CancelInvoke(mb, null); }
		}

		// ---- coroutines ----

		internal static Coroutine StartCoroutine(MonoBehaviour owner, IEnumerator routine)
		{
			if (routine == null) { Debug.LogError("Coroutine routine is null"); return null; }
			if (owner.m_Destroyed || owner.gameObject.m_IsAsset || !owner.gameObject.activeInHierarchy)
			{
				Debug.LogError("Coroutine couldn't be started because the the game object '" + owner.name + "' is inactive!");
				return null;
			}
			Coroutine c = new Coroutine { m_Owner = owner, m_Routine = routine };
			s_Coroutines.Add(c);
			Step(c);
			return c;
		}

		// Runs the routine to its next yield; a nested routine that ends at once lets it go straight on, and
		// the end of a routine resumes those that wait for it.
		static void Step(Coroutine c)
		{
			while (true)
			{
				try
				{
					if (!c.m_Routine.MoveNext()) c.m_Done = true;
				}
				catch (Exception e) { Debug.LogException(e); c.m_Done = true; }
				if (c.m_Done)
				{
					foreach (Coroutine waiter in s_Coroutines.ToArray())
						if (waiter.m_Wait == c && !waiter.m_Done) Step(waiter);
					return;
				}
				object w = c.m_Routine.Current;
				if (w is IEnumerator nested && !(w is CustomYieldInstruction)) w = StartCoroutine(c.m_Owner, nested);
				if (w is Coroutine child && child.m_Done) continue;
				c.m_WaitFrame = Time.frameCount;
				c.m_WaitTick = s_Tick;
				if (w is WaitForSeconds s) c.m_WaitUntil = Time.time + s.m_Seconds;
				c.m_Wait = w;
				return;
			}
		}

		static bool Ready(Coroutine c, Phase phase)
		{
			object w = c.m_Wait;
			if (w is WaitForFixedUpdate) return phase == Phase.Fixed && s_Tick > c.m_WaitTick;
			if (phase != Phase.Update) return false;
			if (w is Coroutine child) return child.m_Done;
			if (w is CustomYieldInstruction y)
			{
				try { return !y.keepWaiting; }
				catch (Exception e) { Debug.LogException(e); c.m_Done = true; return false; }
			}
			if (w is WaitForSeconds) return Time.frameCount > c.m_WaitFrame && Time.time >= c.m_WaitUntil;
			return Time.frameCount > c.m_WaitFrame;
		}

		static void RunCoroutines(Phase phase)
		{
			s_Tick++;
			foreach (Coroutine c in s_Coroutines.ToArray())
			{
				if (c.m_Done) continue;
				if (c.m_Owner.m_Destroyed) { c.m_Done = true; continue; }
				if (Ready(c, phase) && !c.m_Done) Step(c);
			}
			s_Coroutines.RemoveAll(c => c.m_Done);
		}

		internal static void StopCoroutines(MonoBehaviour owner, Predicate<Coroutine> match)
		{
			foreach (Coroutine c in s_Coroutines)
				if (c.m_Owner == (object)owner && match(c)) c.m_Done = true;
		}

		// ---- Invoke ----

		internal static void AddInvoke(MonoBehaviour owner, string name, float time)
		{
			s_Invokes.Add(new Invocation { owner = owner, name = name, due = Time.time + time });
		}

		internal static bool IsInvoking(MonoBehaviour owner, string name)
		{
			return s_Invokes.Exists(i => i.owner == (object)owner && i.name == name);
		}

		internal static void CancelInvoke(MonoBehaviour owner, string name)
		{
			s_Invokes.RemoveAll(i => i.owner == (object)owner && (name == null || i.name == name));
		}

		static void RunInvokes()
		{
			foreach (Invocation i in s_Invokes.ToArray())
			{
				if (!s_Invokes.Contains(i) || Time.time < i.due) continue;
				s_Invokes.Remove(i);
				if (i.owner.m_Destroyed) continue;
				MethodInfo m = FindMethod(i.owner.GetType(), i.name);
				if (m == null) Debug.LogError("Trying to Invoke method: " + i.owner.GetType().Name + "." + i.name + " couldn't be called.");
				else Invoke(i.owner, m, null);
			}
		}

		// ---- the frame ----

		static List<MonoBehaviour> Running()
		{
			List<MonoBehaviour> list = new List<MonoBehaviour>();
			foreach (GameObject go in SceneObjects())
				if (!go.m_Destroyed && go.activeInHierarchy)
					foreach (MonoBehaviour mb in Behaviours(go))
						if (mb.m_Awoken && mb.enabled) list.Add(mb);
			return list;
		}

		static void CallEach(string name)
		{
			foreach (MonoBehaviour mb in Running())
				if (mb.m_Started && !mb.m_Destroyed && mb.enabled && mb.gameObject.activeInHierarchy) Call(mb, name);
		}

		internal static void RunFrame(float deltaTime)
		{
			foreach (MonoBehaviour mb in Running())
				if (!mb.m_Started && !mb.m_Destroyed && mb.enabled && mb.gameObject.activeInHierarchy) { mb.m_Started = true; Call(mb, "Start"); }

			s_FixedAccumulator = Math.Min(s_FixedAccumulator + deltaTime, 0.3333f);
			while (s_FixedAccumulator >= Time.fixedDeltaTime)
			{
				s_FixedAccumulator -= Time.fixedDeltaTime;
				Time.s_InFixedStep = true;
				// A fixed step here only calls FixedUpdate and resumes WaitForFixedUpdate
				// coroutines. No physics simulation or collision messages run, unlike Unity, which
				// steps physics after FixedUpdate.
				CallEach("FixedUpdate");
				RunCoroutines(Phase.Fixed);
				Time.s_InFixedStep = false;
			}

			CallEach("Update");
			RunCoroutines(Phase.Update);
			RunInvokes();
			CallEach("LateUpdate");

			// A destroy with a delay is done at the end of the frame in which its time is up, after that frame's updates, as in Unity.
			foreach (KeyValuePair<float, Object> d in s_DelayedDestroy.ToArray())
				if (Time.time >= d.Key) { s_DelayedDestroy.Remove(d); Destroy(d.Value, 0f); }
			while (s_DestroyQueue.Count > 0)
			{
				Object o = s_DestroyQueue[0];
				s_DestroyQueue.RemoveAt(0);
				DestroyNow(o);
			}

			if (s_PendingScene != null)
			{
				string scene = s_PendingScene;
				s_PendingScene = null;
				SceneManagement.SceneManager.Load(scene);
			}
		}
	}
}
