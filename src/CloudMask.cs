/*
 * Covers or uncovers the screen by tweening four cloud sprites between fixed cover and uncover
 * positions. createCloud instantiates the prefab under the first UIRoot and places the clouds at
 * once, without animating. coverScreen and uncoverScreen kill any running cloud tweens first, so a
 * new move starts from wherever the clouds are. The mask's BoxCollider is on while covered and off
 * while uncovered.
 */
using UnityEngine;
using DG.Tweening;

public class CloudMask : MonoBehaviour {
	public UISprite cloud_1;
	public UISprite cloud_2;
	public UISprite cloud_3;
	public UISprite cloud_4;
	private bool _isCovered;
	/// <summary>
	/// On cover, this becomes true only when cloud_2's tween ends; on uncover, it becomes false at
	/// once.
	/// </summary>
	public  bool isCovered { get { return _isCovered; } }
	private Tween _moveTween1, _moveTween2, _moveTween3, _moveTween4;

	private Vector3 _coverPos1 		= new Vector3(90f, -63f, 0f);
	private Vector3 _coverPos2 		= new Vector3(-106f, 24f, 0f);
	private Vector3 _coverPos3 		= new Vector3(-575f, -261f, 0f);
	private Vector3 _coverPos4 	= new Vector3(618f, 298f, 0f);

	private  Vector3 _uncoverPos1 		= new Vector3 (1403f, 809f, 0f);
	private  Vector3 _uncoverPos2 		= new Vector3 (-1691f, -1000f, 0f);
	private  Vector3 _uncoverPos3 		= new Vector3 (-2111f, -1110f, 0f);
	private  Vector3 _uncoverPos4 	= new Vector3 (2202f, 975f, 0f);

	public static CloudMask createCloud(bool covered)
	{
		GameObject bundle = Resources.Load ("Prefab/UI/CloudMask") as GameObject;
		GameObject cloudObj = NGUITools.AddChild (UIRoot.list [0].gameObject, bundle);
		cloudObj.name = "CloudMask";

		CloudMask maskCloud = cloudObj.GetComponent<CloudMask> ();

		maskCloud.setCover (covered);

		return maskCloud;
	}

	void Start () {

	}

	void Update () {

	}

	protected void OnEnable(){

	}

	/// <summary>
	/// Enables the collider even when already covered. In that case it calls completion right away
	/// and starts no tween. Clouds 3 and 4 arrive in 0.5 s and clouds 1 and 2 in 1 s, and
	/// completion runs when cloud_2 arrives.
	/// </summary>
	public void coverScreen(System.Action completion = null) {
		GetComponent<BoxCollider> ().enabled = true;
		if (_isCovered) {
			if(completion != null)
				completion();
			return;
		}
		// DOTween's Kill(false) stops a tween without jumping it to its end, so a cloud stops
		// where it is.
		stopMoveTween ();

		 _moveTween1 = cloud_1.transform.DOLocalMove(_coverPos1, 1.0f, false);

		 _moveTween2 = cloud_2.transform.DOLocalMove(_coverPos2, 1.0f, false)
			.OnComplete(() => {
			_isCovered = true;
			if(completion != null)
				completion();
		});

		 _moveTween3 = cloud_3.transform.DOLocalMove(_coverPos3, 0.5f, false);

		 _moveTween4 = cloud_4.transform.DOLocalMove(_coverPos4, 0.5f, false);

	}

	public void uncoverScreen() {
		// Uncovering moves clouds 1 and 2 out in 1 s and clouds 3 and 4 in 2 s. isCovered is
		// cleared before the clouds leave.
		GetComponent<BoxCollider> ().enabled = false;
		stopMoveTween ();
		
		 _moveTween1 = cloud_1.transform.DOLocalMove(_uncoverPos1, 1.0f, false);
		
		 _moveTween2 = cloud_2.transform.DOLocalMove(_uncoverPos2, 1.0f, false).OnComplete(() => {
		});
		
		 _moveTween3 = cloud_3.transform.DOLocalMove(_uncoverPos3, 2.0f, false);
		
		 _moveTween4 = cloud_4.transform.DOLocalMove(_uncoverPos4, 2.0f, false);
		
		_isCovered = false;
	}

	/// <summary>
	/// Snaps all four clouds to one state and sets the flag and collider to match, with no
	/// animation. Tweens still running are not stopped here.
	/// </summary>
	public void setCover(bool val) {
		if (val) {
			cloud_1.transform.localPosition = _coverPos1;
			cloud_2.transform.localPosition = _coverPos2;
			cloud_3.transform.localPosition = _coverPos3;
			cloud_4.transform.localPosition = _coverPos4;
			_isCovered = true;
			GetComponent<BoxCollider> ().enabled = true;
		} else {
			cloud_1.transform.localPosition = _uncoverPos1;
			cloud_2.transform.localPosition = _uncoverPos2;
			cloud_3.transform.localPosition = _uncoverPos3;
			cloud_4.transform.localPosition = _uncoverPos4;
			_isCovered = false;
			GetComponent<BoxCollider> ().enabled = false;
		}
	}

	private void stopMoveTween() {
		if (_moveTween1 != null) {
			_moveTween1.Kill (false);
		}

		if (_moveTween2 != null) {
			_moveTween2.Kill (false);
		}
		
		if (_moveTween3 != null) {
			_moveTween3.Kill (false);
		}
		
		if (_moveTween4 != null) {
			_moveTween4.Kill (false);
		}
	}
}
