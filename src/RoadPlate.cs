/*
 * Labels a road plate with its region-specific road name, using a smaller font for long names.
 */
using UnityEngine;

public class RoadPlate : MonoBehaviour
{
	public int roadId;

	public string roadName {
		get {
			return RoadManager.sharedManager ().getRoadName (roadId, LocationManager.current.regionId);
		}
	}

	void Start ()
	{
		TextMesh textMesh = GetComponentInChildren<TextMesh>();
		if (null == textMesh) {
			return;
		}

		textMesh.text = roadName;
		// Names longer than 6 characters use size 20; for example, a 7-character name gets 20 and
		// a 6-character name gets 30.
		if (roadName.Length > 6)
		{
			textMesh.fontSize = 20;
		}
		else
		{
			textMesh.fontSize = 30;
		}
	}

	void Update ()
	{
	}
}
