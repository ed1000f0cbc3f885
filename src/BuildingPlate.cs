/*
 * Shows a map building's name plate. On Start and on each reload it sets the text from
 * building.buildingInfo and swaps the plate model for the prefab matching the current plateId.
 * Only one model is kept, because the previous one is destroyed before the new one is loaded.
 */
using UnityEngine;

public class BuildingPlate : MonoBehaviour
{
	public MapBuilding building;
	//--- set from scene
	public GameObject content;
	public TextMesh nameMesh;
	
	GameObject model;
	
	void Start() {
		reload();
	}
	
	void Update() {
	}
	
	public void reload() {
		refreshName(building.buildingInfo.name);
		refreshModel(building.buildingInfo.plateId);
	}
	
	void refreshName(string buildingName) {
		nameMesh.text = buildingName;
		// Names longer than 6 characters get font size 20 instead of 30, so a 7-character name
		// gets 20.
		if (buildingName.Length > 6) {
			nameMesh.fontSize = 20;
		} else {
			nameMesh.fontSize = 30;
		}
	}
	
	void refreshModel(int plateId) {
		if (this.model != null) {
			Destroy(this.model);
		}
		string prefabName = string.Format("BuildingPlate_{0}", plateId);
		GameObject prototype = CommonUI.loadPrefabFromAssetBundle("Buildings", prefabName);
		this.model = Instantiate(prototype) as GameObject;
		CommonUI.addChild(this.content, this.model);
	}
}
