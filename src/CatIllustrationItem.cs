/*
 * One cat entry in the illustration grid: shows the avatar, shows a lock when the user's level is
 * below unlockLevel, and forwards clicks to the panel.
 */
using UnityEngine;

public class CatIllustrationItem : MonoBehaviour {
    public CatIllustration panel;

    public int uniqueId;
    public int unlockLevel;

    public UISprite itemSp;
    public GameObject lockSp;
    public GameObject highlightSp;

	// Use this for initialization
	void Start () {
        // uniqueId and unlockLevel are set by the panel right after cloning, before Start runs.
        itemSp.spriteName = string.Format("catAvatar_{0}", FunctionalFurniture.uniqueIdToClassify(uniqueId));
        if (hasUnlocked()) {
            lockSp.SetActive(false);
        } else {
            lockSp.SetActive(true);
        }
	}
	
	// Update is called once per frame
	void Update () {
	
	}

    private bool hasUnlocked() {
        return UserData.getLevel() >= unlockLevel;
    }

    private void OnClick() {
        panel.selectItem(uniqueId);
    }
}
