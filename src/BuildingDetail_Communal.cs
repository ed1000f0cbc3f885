/*
 * Extends the base detail panel: after the base Start runs, the description of the estate category
 * is written into descriptionLabel.
 */
using UnityEngine;
using LitJson;

public class BuildingDetail_Communal : BuildingDetail {
	[Header("Communal")]
	public UILabel descriptionLabel;

	protected override void Start () {
		base.Start ();
		
		initCommunalInfo();
	}

	private void initCommunalInfo() {
		BuildingInfo info = building.buildingInfo;
		string intro = EstateManager.sharedManager().getCategoryDescription(info.estateType);
		descriptionLabel.text = intro;
	}
}
