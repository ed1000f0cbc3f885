/*
 * Pet selection screen. It builds one toggle item per pet, and selecting an item shows its model
 * and the buttons that fit its state. The summon, cancel and combine buttons call the server
 * first; only on success do they change the character and the buttons.
 */
using System.Collections.Generic;
using System.Linq;

using UnityEngine;

public class PetPanel : MonoBehaviour {
	public PlayerModel model;
	public GameObject summonBtn;
	public GameObject cancelSummonBtn;
	public GameObject combineBtn;
	public GameObject itemPrefab;
	public UIGrid container;
	public UILabel detailPetNameLabel;
	public UILabel detailDescriptionLabel;
	public PetPanelItem selectedItem;

	protected void Awake() {
		UIEventListener.Get(summonBtn).onClick = didPressSummonBtn;
		UIEventListener.Get(cancelSummonBtn).onClick = didPressCancelSummonBtn;
		UIEventListener.Get(combineBtn).onClick = didPressCombineBtn;
	}
	
	void Start() {
		showPetList();
	}
	
	void Update() {
	
	}

	protected void OnApplicationPause(bool pause) {
		if (pause) {
			Destroy(gameObject);
		}
	}

	void showPetList() {
		PetManager petManager = PetManager.sharedManager();
		List<PetInfo> infoList = new List<PetInfo>();
		// Pet ids run from 1 to getPetNum. The list ends sorted by level descending, then quality
		// ascending; sorting inside the loop gives the same final order.
		for (int petId = 1; petId <= petManager.getPetNum(); petId ++) {
			PetInfo petInfo = new PetInfo(petId, PetInfo.getMyPetLevel(petId));
			infoList.Add(petInfo);
			infoList = infoList.OrderByDescending(info => info.petLevel).ThenBy(info => info.quality).ToList();
		}

		itemPrefab.SetActive(true);
		for (int i = 0; i < infoList.Count; i ++) {
			GameObject newItem = NGUITools.AddChild(container.gameObject, itemPrefab);
			PetPanelItem item = newItem.GetComponent<PetPanelItem>();
			item.petInfo = infoList[i];
			// The current pet's item is moved to first place, so the first-child selection below
			// picks it.
			if (item.petInfo.isSamePet(UserData.sharedData().currentPet)) {
				item.transform.SetAsFirstSibling();
			}
		}
		// The template is moved last and hidden, so GetChild(0) gets a real item.
		itemPrefab.transform.SetAsLastSibling();
		itemPrefab.SetActive(false);
		container.Reposition();
		container.transform.GetChild(0).GetComponent<UIToggle>().value = true;
	}

	public void didSelectPetItem(PetPanelItem item) {
		// UIToggle.current is the toggle that fired. Only switching on is handled, so the previous
		// item turning off is ignored.
		if (UIToggle.current.value) {
			selectedItem = item;
			showPetDetail(selectedItem.petInfo);
		}
	}
	
	void didPressSummonBtn(GameObject btn) {
		LoadingPanel.show(30f, 1f);
		SocketManager.sharedManager().commitChangePet(selectedItem.petInfo, (successInfo) => {
			LoadingPanel.remove();
			MainSceneController.sharedController().myCharacter.summonPet(selectedItem.petInfo);
			summonBtn.SetActive(false);
			cancelSummonBtn.SetActive(true);
		}, (failureInfo) => {
			LoadingPanel.remove();
			SocketManager.showFailureOsd(failureInfo);
		});
	}
	
	void didPressCancelSummonBtn(GameObject btn) {
		LoadingPanel.show(30f, 1f);
		// Cancelling sends a PetInfo with id 0 and level 0.
		SocketManager.sharedManager().commitChangePet(new PetInfo(0, 0), (successInfo) => {
			LoadingPanel.remove();
			MainSceneController.sharedController().myCharacter.cancelPet();
			summonBtn.SetActive(true);
			cancelSummonBtn.SetActive(false);
		}, (failureInfo) => {
			LoadingPanel.remove();
			SocketManager.showFailureOsd(failureInfo);
		});
	}
	
	void didPressCombineBtn(GameObject btn) {
		// Only locked pets (level 0) can be combined. After the server succeeds, the level rises
		// to 1 locally and the item redraws.
		if (selectedItem.petInfo.petLevel > 0) {
			return;
		}
		if (!selectedItem.petInfo.isPieceNumEnough()) {
			OSD.showWarningOsd(Localization.Get("notEnoughPetPiece"));
			return;
		}
		PetInfo petInfo = new PetInfo(selectedItem.petInfo.petId, selectedItem.petInfo.petLevel + 1);
		LoadingPanel.show(30f, 1f);
		SocketManager.sharedManager().combinePetMedal(petInfo, (successInfo) => {
			LoadingPanel.remove();
			UserData.sharedData().updateMyInfo(successInfo);
			selectedItem.petInfo.petLevel ++;
			selectedItem.reload();
			summonBtn.SetActive(true);
			cancelSummonBtn.SetActive(false);
			combineBtn.SetActive(false);
			GameObject effectPrefab = CommonUI.loadPrefabFromAssetBundle("Effects", "shenji");
			GameObject newEffect = Instantiate(effectPrefab);
			CommonUI.changeLayer(newEffect, LayerMask.NameToLayer("UI"), true);
			CommonUI.addChild(model.gameObject, newEffect);
			Destroy(newEffect, 3f);
			AudioPlayer.current.playSound("levelUp", 1f);
		}, (failureInfo) => {
			LoadingPanel.remove();
			SocketManager.showFailureOsd(failureInfo);
		});
	}

	/// <summary>
	/// Current pet shows only cancel, an owned pet shows only summon, and a locked pet shows only
	/// combine.
	/// </summary>
	void showPetDetail(PetInfo petInfo) {
		model.initModel(petInfo.modelId, petInfo.modelColor);
		CommonUI.changeLayer(model.gameObject, LayerMask.NameToLayer("UI"), true);
		detailPetNameLabel.text = petInfo.petName;
		detailDescriptionLabel.text = petInfo.description;

		if (selectedItem.petInfo.isSamePet(UserData.sharedData().currentPet)) {
			summonBtn.SetActive(false);
			cancelSummonBtn.SetActive(true);
			combineBtn.SetActive(false);
		} else if(petInfo.petLevel > 0) {
			summonBtn.SetActive(true);
			cancelSummonBtn.SetActive(false);
			combineBtn.SetActive(false);
		} else {
			summonBtn.SetActive(false);
			cancelSummonBtn.SetActive(false);
			combineBtn.SetActive(true);
		}
	}
	
}
