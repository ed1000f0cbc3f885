// Stand-in for DOTween (DG.Tweening): the DO... shortcuts the game calls on Transform and Camera.
// Moves lerp from the value read when the tween starts; a jump arcs jumpPower high per jump; a
// shake swings back and forth across the start value vibrato times a second, each swing off the
// line by up to randomness degrees and fading to nothing, and ends on the start value.
using System;
using UnityEngine;

namespace DG.Tweening
{
	public static class ShortcutExtensions
	{
		public static Tweener DOMove(this Transform target, Vector3 endValue, float duration, bool snapping = false)
		{
			return Tweener.To(target, () => target.position, v => target.position = v, endValue, duration, snapping);
		}

		public static Tweener DOLocalMove(this Transform target, Vector3 endValue, float duration, bool snapping = false)
		{
			return Tweener.To(target, () => target.localPosition, v => target.localPosition = v, endValue, duration, snapping);
		}

		public static Tweener DOLocalMoveX(this Transform target, float endValue, float duration, bool snapping = false)
		{
			return Tweener.To(target, () => target.localPosition, v => {
				Vector3 p = target.localPosition;
				p.x = v.x;
				target.localPosition = p;
			}, new Vector3(endValue, 0f, 0f), duration, snapping);
		}

		public static Tweener DOLocalMoveY(this Transform target, float endValue, float duration, bool snapping = false)
		{
			return Tweener.To(target, () => target.localPosition, v => {
				Vector3 p = target.localPosition;
				p.y = v.y;
				target.localPosition = p;
			}, new Vector3(0f, endValue, 0f), duration, snapping);
		}

		public static Sequence DOJump(this Transform target, Vector3 endValue, float jumpPower, int numJumps, float duration, bool snapping = false)
		{
			Sequence s = new Sequence();
			Vector3 from = Vector3.zero;
			int jumps = Math.Max(1, numJumps);
			s.startup = () => from = target.position;
			s.apply = p => {
				Vector3 v = from + (endValue - from) * p;
				float f = p * jumps - (float)Math.Floor(p * jumps);
				v.y += jumpPower * 4f * f * (1f - f);
				if (snapping) {
					v = new Vector3(Mathf.Round(v.x), Mathf.Round(v.y), Mathf.Round(v.z));
				}
				target.position = v;
			};
			return TweenRunner.Add(s, target, duration);
		}

		/// <summary>
		/// Unlike DOTween, where both shakes let strength, vibrato and randomness be left out for
		/// default values and take a fadeOut flag that can turn the fading off, every argument must
		/// be given here, and the swings always shrink to nothing and end on the start value.
		/// </summary>
		public static Tweener DOShakeRotation(this Transform target, float duration, float strength, int vibrato, float randomness)
		{
			return Shake(target, () => target.localEulerAngles, v => target.localEulerAngles = v, duration, strength, vibrato, randomness);
		}

		public static Tweener DOShakePosition(this Camera target, float duration, float strength, int vibrato, float randomness)
		{
			Transform tr = target.transform;
			return Shake(target, () => tr.localPosition, v => tr.localPosition = v, duration, strength, vibrato, randomness);
		}

		static readonly System.Random s_Random = new System.Random();

		static Tweener Shake(UnityEngine.Object target, Func<Vector3> getter, Action<Vector3> setter, float duration, float strength, int vibrato, float randomness)
		{
			Tweener t = new Tweener();
			Vector3 from = Vector3.zero;
			Vector3[] points = null;
			t.startup = () => {
				from = getter();
				int n = Math.Max(2, (int)Math.Round(vibrato * duration));
				points = new Vector3[n + 1];
				float spread = (float)Math.Sin(Math.Min(randomness, 180f) * Math.PI / 180.0);
				Vector3 dir = RandomDirection();
				for (int i = 1; i < n; i++) {
					Vector3 next = (-dir + RandomDirection() * spread).normalized;
					dir = next == Vector3.zero ? RandomDirection() : next;
					points[i] = dir * (strength * (1f - (float)i / n));
				}
			};
			t.apply = p => {
				int n = points.Length - 1;
				float f = p * n;
				int i = Math.Min((int)f, n - 1);
				setter(from + points[i] + (points[i + 1] - points[i]) * (f - i));
			};
			return TweenRunner.Add(t, target, duration);
		}

		static Vector3 RandomDirection()
		{
			while (true) {
				Vector3 v = new Vector3((float)s_Random.NextDouble() * 2f - 1f, (float)s_Random.NextDouble() * 2f - 1f, (float)s_Random.NextDouble() * 2f - 1f);
				if (v.sqrMagnitude > 0.01f && v.sqrMagnitude <= 1f) {
					return v.normalized;
				}
			}
		}
	}
}
