// Stand-in for DOTween's DOTweenAnimation (DG.Tweening): a component a view sets up (type, end
// value, duration, ease, loops, id). Awake makes its tween on this object's transform, playing at
// once if autoPlay, else paused; with autoKill false it stays after finishing so it can be restarted.
// DORestart, DOPlayById and GetTweens act on the animations of the same GameObject, as DOTween does.
using System;
using System.Collections.Generic;
using UnityEngine;

namespace DG.Tweening
{
	public enum DOTweenAnimationType { LocalMove, LocalRotate, Scale }

	public class DOTweenAnimation : MonoBehaviour
	{
		public string id = "";
		public DOTweenAnimationType animationType;
		public Vector3 endValueV3;
		public float duration = 1f;
		public float delay;
		public Ease easeType = Ease.OutQuad;
		public int loops = 1;
		public LoopType loopType;
		public bool autoPlay = true;
		public bool autoKill = true;

		[NonSerialized] Tween _tween;

		void Awake()
		{
			Transform tr = transform;
			switch (animationType) {
			case DOTweenAnimationType.LocalRotate:
				_tween = Tweener.To(tr, () => tr.localEulerAngles, v => tr.localEulerAngles = v, endValueV3, duration, false);
				break;
			case DOTweenAnimationType.Scale:
				_tween = Tweener.To(tr, () => tr.localScale, v => tr.localScale = v, endValueV3, duration, false);
				break;
			default:
				_tween = Tweener.To(tr, () => tr.localPosition, v => tr.localPosition = v, endValueV3, duration, false);
				break;
			}
			_tween.delay = delay;
			_tween.ease = easeType;
			_tween.loops = loops;
			_tween.loopType = loopType;
			_tween.autoKill = autoKill;
			_tween.playing = autoPlay;
		}

		public void DORestart()
		{
			foreach (Tween t in GetTweens()) {
				t.Restart();
			}
		}

		public void DOPlayById(string id)
		{
			foreach (DOTweenAnimation a in GetComponents<DOTweenAnimation>()) {
				if (a.id == id && a._tween != null && !a._tween.killed && !a._tween.complete) {
					a._tween.playing = true;
				}
			}
		}

		public List<Tween> GetTweens()
		{
			List<Tween> list = new List<Tween>();
			foreach (DOTweenAnimation a in GetComponents<DOTweenAnimation>()) {
				if (a._tween != null && !a._tween.killed) {
					list.Add(a._tween);
				}
			}
			return list;
		}
	}
}
