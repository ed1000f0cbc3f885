// Stand-in for NGUI (EventDelegate): a callback that is either a code delegate or a target
// behaviour plus a method name and its arguments (as a view wires them), and the helpers that
// keep lists of them.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Runtime.ExceptionServices;
using UnityEngine;

[Serializable]
public class EventDelegate
{
	public delegate void Callback();

	/// <summary>An argument that a view passes to the method: the object it names.</summary>
	[Serializable]
	public class Parameter
	{
		public UnityEngine.Object obj;
	}

	public MonoBehaviour target;
	public string methodName;
	public Parameter[] parameters;

	[NonSerialized] Callback mCallback;

	public EventDelegate() { }

	public EventDelegate(Callback call) { mCallback = call; }

	public EventDelegate(MonoBehaviour target, string methodName)
	{
		this.target = target;
		this.methodName = methodName;
	}

	public bool Execute()
	{
		if (mCallback != null)
		{
			mCallback();
			return true;
		}
		if (target == null || string.IsNullOrEmpty(methodName)) return false;
		// A view names the target by its object, so the method may sit on another behaviour there.
		MonoBehaviour[] owners = target.GetComponents<MonoBehaviour>();
		foreach (MonoBehaviour mb in new[] { target }.Concat(owners))
		{
			int count = parameters == null ? 0 : parameters.Length;
			MethodInfo m = mb.GetType().GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)
				.FirstOrDefault(x => x.Name == methodName && x.GetParameters().Length == count);
			if (m == null) continue;
			try
			{
				m.Invoke(mb, m.GetParameters().Select((p, i) => argument(parameters[i].obj, p.ParameterType)).ToArray());
			}
			catch (TargetInvocationException e)
			{
				ExceptionDispatchInfo.Capture(e.InnerException).Throw();
			}
			return true;
		}
		Debug.LogError("EventDelegate: " + target.name + " has no method " + methodName + " taking " + (parameters == null ? 0 : parameters.Length) + " arguments");
		return false;
	}

	// A view names an object; a parameter typed as one of its components gets that component.
	static object argument(UnityEngine.Object obj, Type type)
	{
		if (obj == null || type.IsInstanceOfType(obj) || !typeof(Component).IsAssignableFrom(type)) return obj;
		GameObject go = obj as GameObject ?? ((Component)obj).gameObject;
		return go.GetComponent(type);
	}

	bool Same(EventDelegate other)
	{
		if (mCallback != null) return other.mCallback == mCallback;
		return other.mCallback == null && other.target == target && other.methodName == methodName;
	}

	public static void Execute(List<EventDelegate> list)
	{
		if (list == null) return;
		// A copy, so a callback may add or remove delegates while the list runs.
		foreach (EventDelegate del in list.ToArray())
		{
			if (del != null) del.Execute();
		}
	}

	public static EventDelegate Add(List<EventDelegate> list, Callback callback) { return Add(list, new EventDelegate(callback)); }

	public static EventDelegate Add(List<EventDelegate> list, EventDelegate ev)
	{
		if (list == null) return null;
		foreach (EventDelegate del in list)
			if (del != null && del.Same(ev)) return del;
		list.Add(ev);
		return ev;
	}

	public static void Set(List<EventDelegate> list, Callback callback)
	{
		if (list == null) return;
		list.Clear();
		list.Add(new EventDelegate(callback));
	}
}
