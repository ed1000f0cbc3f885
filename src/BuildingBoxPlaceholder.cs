using UnityEngine;

/// <summary>
/// Marker for a free slot; all behaviour comes from the collider and click listener added in
/// createBoxPlaceholder.
/// </summary>
public class BuildingBoxPlaceholder : MonoBehaviour {

	// Use this for initialization
	void Start() {
	}

	// Update is called once per frame
	void Update() {
	}

}
