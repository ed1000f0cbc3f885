/*
 * Runs a character-creation screen. On Awake it spawns the environment prefab from the "Others"
 * bundle and starts a loop that makes gozillaModel attack every six seconds. It then preselects
 * male and wires the five buttons. Choosing a sex stores it, rebuilds characterModel from the
 * career-1 model for that sex, and tints the buttons. OK checks the trimmed nickname, sends sex,
 * name and invite code through SocketManager, and moves to "ComicsScene" on success.
 */
using UnityEngine;
using System;
using System.Collections;
using System.Collections.Generic;

public class CreateCharacterSceneController : MonoBehaviour {
	
	public UIInput nameField;
	public UIInput inviteCodeField;
	public kSex sex;
	public PlayerModel characterModel;
	public PlayerModel gozillaModel;
	public GameObject maleBtn;
	public GameObject femaleBtn;
	public GameObject exitBtn;
	public GameObject randomBtn;
	public GameObject okBtn;
	
	protected void Awake () {
		createEnvironment ();

		// Called before the listeners are wired, so sex is male and the preview model exists even
		// if no sex button is ever tapped.
		didPressMaleBtn (maleBtn);

		UIEventListener.Get (maleBtn).onClick = didPressMaleBtn;
		UIEventListener.Get (femaleBtn).onClick = didPressFemaleBtn;
		UIEventListener.Get (exitBtn).onClick = didPressExitBtn;
		UIEventListener.Get (randomBtn).onClick = didPressRandomBtn;
		UIEventListener.Get (okBtn).onClick = didPressOkBtn;
	}
	
	void Start () {
	
	}
	
	void OnDestroy () {
	}
	
	void Update () {
	
	}
	
	void createEnvironment () {
		GameObject environment = CommonUI.loadPrefabFromAssetBundle ("Others", "CreateCharacterEnvironment");
		GameObject.Instantiate (environment);

		gozillaModel.initModel (gozillaModel.modelId, gozillaModel.skinColor);

		// The loop never ends on its own; Unity stops it when this component is destroyed.
		StartCoroutine (gozillaTask ());
	}
	
	public void didPressMaleBtn (GameObject btn) {
		this.sex = kSex.male;
		
		int modelId = CareerManager.sharedManager ().getCareerModel (1, kSex.male);
		characterModel.initModel (modelId, 1);
		
		selectSex (false);
	}
	
	public void didPressFemaleBtn (GameObject btn) {
		this.sex = kSex.female;
		
		int modelId = CareerManager.sharedManager ().getCareerModel (1, kSex.female);
		characterModel.initModel (modelId, 1);
		
		selectSex (true);
	}
	
	public void didPressOkBtn (GameObject btn) {
		string name = nameField.value.Trim ();
		string inviteCode = inviteCodeField.value.Trim ();

		// Trim runs first, so a name made only of spaces counts as empty.
		if (string.IsNullOrEmpty (name)) {
			OSD.showHintOsd (Localization.Get ("emptyNickname"));
			return;
		}

		// Anything whose Utils.getStrLength is above 14 is refused before a request is sent.
		if (Utils.getStrLength (name) > 14) {
			OSD.showHintOsd (Localization.Get ("nickNameTooLong"));
			return;
		}
		
		LoadingPanel.show (30, 1);
		// Both callbacks remove the loading panel; on failure the player stays here to retry.
		SocketManager.sharedManager ().createCharacter ((int)this.sex, name, inviteCode, successInfo => {
			LoadingPanel.remove ();
			Director.replaceScene ("ComicsScene");
		}, failureInfo => {
			LoadingPanel.remove ();
			SocketManager.showFailureOsd (failureInfo);
		});
	}
	
	public void didPressRandomBtn (GameObject btn) {
		SocketManager.sharedManager ().createRandomNickName (successInfo => {
			// A reply without nickName clears the field; null means failures are ignored.
			string name = successInfo.valueForKey ("nickName", string.Empty);
			nameField.value = name;
		}, null);
	}
	
	void didPressExitBtn (GameObject btn) {
		LoginManager.current.logout ();
	}
	
	IEnumerator gozillaTask () {
		while (true) {
			yield return new WaitForSeconds (6);
			
			gozillaModel.attack ();
		}
	}
	
	void selectSex (bool female) {
		UISprite maleSprite = maleBtn.GetComponent <UISprite> ();
		UISprite femaleSprite = femaleBtn.GetComponent <UISprite> ();
		if (null == maleSprite || null == femaleSprite) {
			return;
		}
		
		// For example, selectSex(true) greys the male button and whitens the female one.
		if (female) {
			maleSprite.color = Color.grey;
			femaleSprite.color = Color.white;
		} else {
			maleSprite.color = Color.white;
			femaleSprite.color = Color.grey;
		}
	}
}
