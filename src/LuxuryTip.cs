using UnityEngine;

public class LuxuryTip : MonoBehaviour {
	public UILabel luxuryLabel;
	public int luxury;

	// Use this for initialization
	void Start () {
		// Read once at start, so luxury must be set before the first frame.
		luxuryLabel.text = luxury.ToString();
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	public void removeSelf() {
		Destroy(gameObject);
	}
}
