/*
 * Keeps one shared loading overlay under the first UIRoot. show hides the content, reveals it
 * after preDly seconds and schedules removal after period seconds. A later show cancels the
 * earlier removal timer, so the overlay stays up while calls keep coming.
 */
using UnityEngine;

public class LoadingPanel : MonoBehaviour {
	public static LoadingPanel current;
	public GameObject contentNode;
	public UILabel hintLabel;
	public UISprite hintSp;


	public static void show (float period = 30f, float preDly = 1f) {
		if (null == current) {
			current = CommonUI.createUI<LoadingPanel>("LoadingPanel", UIRoot.list[0].gameObject);
		}

		current.contentNode.SetActive(false);
		if (preDly > 0) {
			current.Invoke("showContent", preDly);
		} else {
			current.showContent();
		}

		// With period 0 or less no removal is scheduled and the panel stays until remove is
		// called. Example: show(10) and then show(10) five seconds later removes the panel at
		// fifteen seconds.
		current.CancelInvoke("removeSelf");
		if (period > 0) {
			current.Invoke("removeSelf", period);
		}
	}

	public static void remove () {
		if (current != null) {
			current.removeSelf();
			current = null;
		}
	}

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	protected void OnDestroy() {
		// Drops any pending showContent and removeSelf calls along with the object.
		CancelInvoke();
	}

	void showContent() {
		contentNode.SetActive(true);
	}

	void removeSelf () {
		Destroy(gameObject);
	}
}
