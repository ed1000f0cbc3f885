// Stand-in for Loom (a thread helper script): Loom.Current makes the Loom object on first use (call
// it from the main thread). QueueOnMainThread, safe from any thread, queues an action that runs in
// Loom's Update on the frame loop, after `time` seconds of game time if given.
using System;
using System.Collections.Generic;
using UnityEngine;

public class Loom : MonoBehaviour
{
	struct Queued
	{
		public Action action;
		public float time;
	}

	static Loom _current;
	static readonly List<Queued> _queued = new List<Queued>();
	static readonly List<Queued> _delayed = new List<Queued>();

	public static Loom Current
	{
		get {
			if (_current == null) {
				_current = new GameObject("Loom").AddComponent<Loom>();
			}
			return _current;
		}
	}

	public static void QueueOnMainThread(Action action)
	{
		QueueOnMainThread(action, 0f);
	}

	public static void QueueOnMainThread(Action action, float time)
	{
		lock (_queued) {
			_queued.Add(new Queued { action = action, time = time });
		}
	}

	void Update()
	{
		List<Queued> now = new List<Queued>();
		lock (_queued) {
			foreach (Queued q in _queued) {
				if (q.time > 0f) {
					_delayed.Add(new Queued { action = q.action, time = Time.time + q.time });
				} else {
					now.Add(q);
				}
			}
			_queued.Clear();
		}
		for (int i = _delayed.Count - 1; i >= 0; i--) {
			if (_delayed[i].time <= Time.time) {
				now.Insert(0, _delayed[i]);
				_delayed.RemoveAt(i);
			}
		}
		foreach (Queued q in now) {
			try {
				q.action();
			} catch (Exception e) {
				Debug.LogException(e);
			}
		}
	}
}
