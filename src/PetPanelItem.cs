/*
 * Shows one pet's name and medal. For a locked pet it also shows the lock and the piece progress;
 * PetPanel calls reload again after a combine.
 */
using UnityEngine;

public class PetPanelItem : MonoBehaviour {
	public UILabel petNameLabel;
	public UISprite pieceBar;
	public UILabel pieceLabel;
	public GameObject lockNode;
	public PetInfo petInfo;
	public PropItem medalItem;
	
	void Start () {
		reload();
	}
	
	void Update () {

	}

	public void reload() {
		petNameLabel.text = petInfo.petName;
		medalItem.prop = new PropInfo(petInfo.medalId, 1);
		medalItem.refresh();
		if (petInfo.petLevel > 0) {
			lockNode.SetActive(false);
			pieceLabel.enabled = false;
		} else {
			lockNode.SetActive(true);
			int currentNum = UserData.sharedData().inventory.getPropInfo(petInfo.pieceId).number;
			int demandNum = petInfo.demandPieceNum;
			pieceLabel.text = string.Format("{0}/{1}", currentNum, demandNum);
			if (demandNum > 0) {
				// For example, 3 of 10 pieces fills 0.3. A demand of 0 shows the bar full instead
				// of dividing by zero.
				pieceBar.fillAmount = (float)currentNum / (float)demandNum;
			} else {
				pieceBar.fillAmount = 1;
			}
		}
	}
}
