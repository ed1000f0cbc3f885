/*
 * Holds a title label for other code to set and has no behaviour of its own.
 */
using UnityEngine;

public class FundItem : MonoBehaviour {
	
	public UILabel title;

	void Start () {
	}
	
	void Update () {
	}
}
