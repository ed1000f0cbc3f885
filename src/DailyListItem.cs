/*
 * Shows one daily quest row and lets the player claim its reward. Awake wires the reward button to
 * didPressRewardBtn. Start calls showDailyInfo, which refreshes the quest's goals, fills the
 * labels and bar, builds the reward icons and sets the button and claimed icon from quest.status.
 * A successful claim switches the same two objects in its callback.
 */
using UnityEngine;

public class DailyListItem : MonoBehaviour {
    public UILabel nameLabel;
    public UILabel goalLabel;
    public UILabel progressLabel;
    public UILabel completeLabel;

    public UISprite questIcon;
    public UISprite completeIcon;
    public UISprite progressBar;

    public UIGrid rewardContainer;

    public GameObject rewardItemPrefab;
    public GameObject rewardBtn;
    public GameObject rewardedIcon;

    public Quest quest;

    protected void Awake() {
        UIEventListener.Get(rewardBtn).onClick = didPressRewardBtn;
    }

    // Use this for initialization
    void Start() {
        showDailyInfo();
    }

    

    void showDailyInfo() {
        // A missing quest or a quest id of 0 leaves the row as the prefab shows it.
        if (quest == null || quest.questId == 0) {
            return;
        }

        // Goals are checked first so that the progress text, bar and status are current.
        quest.checkGoals();

        this.questIcon.spriteName = string.Format("questType_{0}", (int)quest.type);
        nameLabel.text = quest.questName;
        goalLabel.text = quest.goalText;
        progressLabel.text = quest.getDailyProgressText();
        progressBar.fillAmount = quest.getProgress();
        showReward();

        switch(quest.status) {
            case Quest.kStatus.canComplete:
                rewardBtn.SetActive(true);
                rewardedIcon.SetActive(false);
                break;
            case Quest.kStatus.completed:
                rewardBtn.SetActive(false);
                rewardedIcon.SetActive(true);
                break;
            case Quest.kStatus.accepted:
            default:
                rewardBtn.SetActive(false);
                rewardedIcon.SetActive(false);
                break;
        }
    }

    void showReward() {
        foreach (PropInfo prop in quest.rewards) {
            // Makes one copy of the template for each reward, then renames the copy and refreshes
            // it with its prop.
            GameObject templateGo = GameObject.Instantiate(rewardItemPrefab) as GameObject;
            CommonUI.addChild(rewardContainer.gameObject, templateGo);
            PropItem propItem = templateGo.GetComponent<PropItem>();
            if (propItem != null) {
                propItem.gameObject.name = prop.propName;
                propItem.prop = prop;
                propItem.refresh();
            }
        }
        // The template is hidden after the copies are made, so the copies stay active and only
        // they show in the grid.
        rewardItemPrefab.SetActive(false);
        rewardContainer.Reposition();
    }
	
    // Update is called once per frame
    void Update () {
        
    }

    // OnTouch
    void didPressRewardBtn(GameObject go) {
        // Only a claimable quest is sent. The button and icon change only once complete reports
        // back.
        if (this.quest.status == Quest.kStatus.canComplete) {
            this.quest.complete((int nextQuestId) => {
                rewardBtn.SetActive(false);
                rewardedIcon.SetActive(true);
                AudioPlayer.current.playSound("completeQuest", 1f);
            });
        }
    }
}
