using UnityEngine;

/// <summary>
/// Shows the player's current reputation once, when the panel starts.
/// </summary>
public class AttackGuidePanel : MonoBehaviour {
	public UILabel reputationLabel;
	// Use this for initialization
	void Start () {
		reputationLabel.text = UserData.sharedData ().basic.reputation.ToString ();
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
