/*
 * Confirmation dialog shown before a furniture interaction. It displays the interaction length and
 * the reward chest for the current room level, and pressing Start begins the interaction and
 * closes the dialog.
 */
using UnityEngine;

public class FurnitureInteractionStartConfirm : MonoBehaviour {

    public UILabel nameLabel;
    public UILabel timeLabel;
    public UISprite chest;
    public UIButton startBtn;

    public InteractiveFurniture interactive;

    // Use this for initialization
    void Start () {
        timeLabel.text = string.Format(Localization.Get("workConfirm"), interactive.totalTime / 3600);    
        int chestLevel = RoomSceneController.sharedController().roomLevel;
        // The chest tier comes from the room level through EstateManager.
        int chestType = EstateManager.sharedManager().getRewardChest(chestLevel);
        chest.spriteName = string.Format("rewardChest_{0}", chestType);
    }
	
	// Update is called once per frame
	void Update () {
	    
	}

    public void didPressStartBtn() {
        interactive.startInteraction();

        Destroy(gameObject);    
    }
}
