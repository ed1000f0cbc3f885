// Stand-in for DOTween (DG.Tweening): tweens, their settings and callbacks. Every live tween is
// advanced by Time.deltaTime in the Update of a hidden runner object (made on first use, kept by
// DontDestroyOnLoad): delay, then the eased value each frame, loops (Restart / Yoyo, -1 = endless),
// OnUpdate, OnComplete, then OnKill. A tween whose target is destroyed is dropped silently.
using System;
using System.Collections.Generic;
using UnityEngine;

namespace DG.Tweening
{
	public delegate void TweenCallback();

	public enum Ease { Linear, InOutSine, OutQuad }

	public enum LoopType { Restart, Yoyo }

	public abstract class Tween
	{
		internal UnityEngine.Object target;
		internal Action startup;        // reads the start values when the tween first runs
		internal Action<float> apply;   // sets the value for an eased position 0..1
		internal float duration, delay, elapsed, delayElapsed;
		internal int loops = 1, completedLoops;
		internal Ease ease = Ease.OutQuad;
		internal LoopType loopType = LoopType.Restart;
		internal bool autoKill = true, playing = true, started, complete, killed;
		internal TweenCallback onUpdate, onComplete, onKill;

		// Complete true first jumps to the end value and runs OnComplete.
		public void Kill(bool complete = false)
		{
			if (killed) {
				return;
			}
			if (complete && !this.complete) {
				Start();
				this.complete = true;
				apply(1f);
				Call(onComplete);
				if (killed) {
					return;
				}
			}
			killed = true;
			TweenRunner.tweens.Remove(this);
			Call(onKill);
		}

		internal void Start()
		{
			if (!started) {
				started = true;
				startup?.Invoke();
			}
		}

		internal void Restart()
		{
			if (killed) {
				return;
			}
			Start();
			elapsed = delayElapsed = 0f;
			completedLoops = 0;
			complete = false;
			playing = true;
			apply(Eval(0f));
		}

		internal void Advance(float dt)
		{
			if (delayElapsed < delay) {
				delayElapsed += dt;
				if (delayElapsed < delay) {
					return;
				}
				dt = delayElapsed - delay;
			}
			Start();
			elapsed += dt;
			while (elapsed >= duration) {
				completedLoops++;
				if (loops >= 0 && completedLoops >= loops) {
					bool backward = loopType == LoopType.Yoyo && completedLoops % 2 == 0;
					apply(backward ? 0f : 1f);
					complete = true;
					playing = false;
					Call(onUpdate);
					Call(onComplete);
					if (autoKill) {
						Kill();
					}
					return;
				}
				if (duration <= 0f) {
					elapsed = 0f;
					break;
				}
				elapsed -= duration;
			}
			apply(Eval(duration <= 0f ? 1f : elapsed / duration));
			Call(onUpdate);
		}

		float Eval(float p)
		{
			if (loopType == LoopType.Yoyo && completedLoops % 2 == 1) {
				p = 1f - p;
			}
			switch (ease) {
			case Ease.Linear:
				return p;
			case Ease.InOutSine:
				return -0.5f * ((float)Math.Cos(Math.PI * p) - 1f);
			default:
				return -p * (p - 2f);
			}
		}

		static void Call(TweenCallback callback)
		{
			if (callback == null) {
				return;
			}
			try {
				callback();
			} catch (Exception e) {
				Debug.LogException(e);
			}
		}
	}

	public class Tweener : Tween
	{
		// A tween of a Vector3 value from what getter reads at start to end.
		internal static Tweener To(UnityEngine.Object target, Func<Vector3> getter, Action<Vector3> setter, Vector3 end, float duration, bool snapping)
		{
			Tweener t = new Tweener();
			Vector3 from = Vector3.zero;
			t.startup = () => from = getter();
			t.apply = p => {
				Vector3 v = from + (end - from) * p;
				if (snapping) {
					v = new Vector3(Mathf.Round(v.x), Mathf.Round(v.y), Mathf.Round(v.z));
				}
				setter(v);
			};
			return TweenRunner.Add(t, target, duration);
		}
	}

	public class Sequence : Tween { }

	public static class TweenSettingsExtensions
	{
		public static T SetEase<T>(this T t, Ease ease) where T : Tween { t.ease = ease; return t; }

		public static T SetLoops<T>(this T t, int loops, LoopType loopType) where T : Tween
		{
			t.loops = loops;
			t.loopType = loopType;
			return t;
		}

		public static T OnUpdate<T>(this T t, TweenCallback action) where T : Tween { t.onUpdate = action; return t; }

		public static T OnComplete<T>(this T t, TweenCallback action) where T : Tween { t.onComplete = action; return t; }

		public static T OnKill<T>(this T t, TweenCallback action) where T : Tween { t.onKill = action; return t; }
	}

	// The hidden object whose Update drives every live tween.
	internal class TweenRunner : MonoBehaviour
	{
		internal static readonly List<Tween> tweens = new List<Tween>();
		static TweenRunner s_Runner;

		internal static T Add<T>(T t, UnityEngine.Object target, float duration) where T : Tween
		{
			if (s_Runner == null) {
				GameObject go = new GameObject("[DOTween]");
				DontDestroyOnLoad(go);
				s_Runner = go.AddComponent<TweenRunner>();
			}
			t.target = target;
			t.duration = duration;
			tweens.Add(t);
			return t;
		}

		void Update()
		{
			foreach (Tween t in tweens.ToArray()) {
				if (t.killed) {
					continue;
				}
				if (t.target == null) {
					t.killed = true;
					tweens.Remove(t);
					continue;
				}
				if (t.playing) {
					t.Advance(Time.deltaTime);
				}
			}
		}
	}
}
