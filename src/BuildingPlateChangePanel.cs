/*
 * Lists every available name plate as a selectable item in a grid. It clones itemPrefab once per
 * plate, giving each clone its index as plateId and a reference back to this panel. Items use that
 * reference to reach the building through buildingUpgradePanel, which must be set before Start
 * runs.
 */
using UnityEngine;

public class BuildingPlateChangePanel : MonoBehaviour
{
	public GameObject itemPrefab;
	public UIGrid container;
	public BuildingUpgradePanel buildingUpgradePanel;
	    
    void Start() {
		showPlates();
	}
	    
    void Update() {
    }
	
	void showPlates() {
		// The template is active only while cloning, so the clones start active; afterwards it is
		// hidden again.
		this.itemPrefab.SetActive(true);
		BuildingPlateManager plateMananger = BuildingPlateManager.sharedManager();
		for (int i = 0; i < plateMananger.getPlateNum(); i++) {
			GameObject toAdd = NGUITools.AddChild(this.container.gameObject, this.itemPrefab);
			BuildingPlateChangePanelItem item = toAdd.GetComponent<BuildingPlateChangePanelItem>();
			if (item != null) {
				item.plateId = i;
				item.panel = this;
			}
		}
		this.itemPrefab.SetActive(false);
		this.container.Reposition();
	}
}
