/*
 * Builds a three-tab panel that lists ongoing quests, achievements and daily quests. Start fills
 * each grid once from UserData's shared data. The three tab handlers each show one content node
 * and hide the other two. OnEnable and OnDisable raise and lower the shared menuNest counter while
 * the panel is shown. giveUpQuest removes one quest row and asks the quest grid to lay itself out
 * again.
 */
using UnityEngine;

public class QuestListPanel : MonoBehaviour
{
    [Header("Quest")]
    public UIToggle questTab;
    public GameObject questNode;
    public UISprite questIcon;
    public UIGrid questContainer;
    public UILabel questEmptyHintLabel;
    public UILabel questTitleLabel;

    [Header("Achievement")]
    public UIToggle achievementTab;
    public GameObject achievementNode;
    public UIGrid achievementContainer;
    public UISprite achievementIcon;
    public UILabel achievementTitleLabel;

    [Header("Daily")]
    public UIToggle dailyTab;
    public GameObject dailyNode;
    public UIGrid dailyContainer;
    public UISprite dailyIcon;
    public UILabel dailyTitleLabel;

    /// <summary>
    /// Awake does nothing, so every list is built in Start.
    /// </summary>
    protected void Awake()
    {

    }

	// Use this for initialization
	void Start () 
    {
        // Runs once per component instance. Hiding the panel and showing it again does not rebuild
        // the lists, so changes in UserData after Start are not shown.
        loadQuests();
        loadAchievements();
        loadDailyQuests();
	}
	
	// Update is called once per frame
	void Update () 
    {
	}

    protected void OnEnable()
    {
        // Paired with the decrement in OnDisable, so each enable/disable cycle leaves menuNest
        // where it was.
        VariableBridge.sharedBridge().menuNest++;
    }

    protected void OnDisable()
    {
        VariableBridge.sharedBridge().menuNest--;
    }

    /// <summary>
    /// Does nothing when questTab is off. The tab being turned on does all the restyling, so a call
    /// for a deselected tab changes nothing.
    /// </summary>
    public void onQuestTabChange()
    {
        if (questTab.value)
        {
            questNode.SetActive(true);
            questTitleLabel.color = Color.white;
            // The selected tab's label and icon are white and scaled to 1.1. The other two tabs go
            // gray and back to scale 1.0. The same pattern repeats in the other two tab handlers.
            questTitleLabel.transform.localScale = new Vector3(1.1f, 1.1f, 1.1f);
            questIcon.color = Color.white;
            questIcon.transform.localScale = new Vector3(1.1f, 1.1f, 1.1f);
            
            achievementNode.SetActive(false);
            achievementTitleLabel.color = Color.gray;
            achievementTitleLabel.transform.localScale = new Vector3(1.0f, 1.0f, 1.0f);
            achievementIcon.color = Color.gray;
            achievementIcon.transform.localScale = new Vector3(1.0f, 1.0f, 1.0f);
            
            dailyNode.SetActive(false);
            dailyTitleLabel.color = Color.gray;
            dailyTitleLabel.transform.localScale = new Vector3(1.0f, 1.0f, 1.0f);
            dailyIcon.color = Color.gray;
            dailyIcon.transform.localScale = new Vector3(1.0f, 1.0f, 1.0f);
        }
    }

    public void onAchievementTabChange()
    {
        if (achievementTab.value)
        {
            questNode.SetActive(false);
            questTitleLabel.color = Color.gray;
            questTitleLabel.transform.localScale = new Vector3(1.0f, 1.0f, 1.0f);
            questIcon.color = Color.gray;
            questIcon.transform.localScale = new Vector3(1.0f, 1.0f, 1.0f);
            
            achievementNode.SetActive(true);
            achievementTitleLabel.color = Color.white;
            achievementTitleLabel.transform.localScale = new Vector3(1.1f, 1.1f, 1.1f);
            achievementIcon.color = Color.white;
            achievementIcon.transform.localScale = new Vector3(1.1f, 1.1f, 1.1f);
            
            dailyNode.SetActive(false);
            dailyTitleLabel.color = Color.gray;
            dailyTitleLabel.transform.localScale = new Vector3(1.0f, 1.0f, 1.0f);
            dailyIcon.color = Color.gray;
            dailyIcon.transform.localScale = new Vector3(1.0f, 1.0f, 1.0f);
        }
    }

    public void onDailyTabChange()
    {
        if (dailyTab.value)
        {
            questNode.SetActive(false);
            questTitleLabel.color = Color.gray;
            questTitleLabel.transform.localScale = new Vector3(1.0f, 1.0f, 1.0f);
            questIcon.color = Color.gray;
            questIcon.transform.localScale = new Vector3(1.0f, 1.0f, 1.0f);
            
            achievementNode.SetActive(false);
            achievementTitleLabel.color = Color.gray;
            achievementTitleLabel.transform.localScale = new Vector3(1.0f, 1.0f, 1.0f);
            achievementIcon.color = Color.gray;
            achievementIcon.transform.localScale = new Vector3(1.0f, 1.0f, 1.0f);
            
            dailyNode.SetActive(true);
            dailyTitleLabel.color = Color.white;
            dailyTitleLabel.transform.localScale = new Vector3(1.1f, 1.1f, 1.1f);
            dailyIcon.color = Color.white;
            dailyIcon.transform.localScale = new Vector3(1.1f, 1.1f, 1.1f);
        }
    }

    //------------------------------------------------------------
    // Quest
    //------------------------------------------------------------

    private void loadQuests()
    {
        // With no ongoing quests, only the empty hint is shown and no rows are created.
        if (UserData.sharedData().onGoingQuests.Count > 0)
        {
            questEmptyHintLabel.gameObject.SetActive(false);

            foreach (Quest quest in UserData.sharedData().onGoingQuests)
            {
                QuestListItem item = CommonUI.createUI<QuestListItem>();
                item.quest = quest;
                // Each row keeps a reference back to this panel.
                item.panel = this;
                CommonUI.addChild(questContainer.gameObject, item.gameObject);
            }
            // Called once, after all rows are added, so the grid lays out the complete set in a
            // single pass.
            questContainer.Reposition();
        }
        else
        {
            questEmptyHintLabel.gameObject.SetActive(true);
        }
    }

    //------------------------------------------------------------
    // Achievement
    //------------------------------------------------------------

    private void loadAchievements()
    {
        // Always creates exactly three achievement rows and gives them no data.
        for (int i = 0; i < 3; ++i)
        {
            AchievementListItem item = CommonUI.createUI<AchievementListItem>();
            CommonUI.addChild(achievementContainer.gameObject, item.gameObject);
        }
        achievementContainer.Reposition();
    }

    //------------------------------------------------------------
    // Daily
    //------------------------------------------------------------

    private void loadDailyQuests()
    {
        // There is no empty hint here. A count of zero leaves the daily grid with no children.
        for (int i = 0; i < UserData.sharedData().dailyQuests.Count; ++i)
        {
            DailyListItem item = CommonUI.createUI<DailyListItem>();
            CommonUI.addChild(dailyContainer.gameObject, item.gameObject);
            // The quest is assigned after the row is parented. loadQuests does it the other way
            // round and assigns before parenting.
            item.quest = UserData.sharedData().dailyQuests[i];
        }
        dailyContainer.Reposition();
    }

    //------------------------------------------------------------

    public void giveUpQuest(QuestListItem item)
    {
        // Destroy takes effect at the end of the frame, so an immediate Reposition would still
        // count this row. Setting repositionNow instead lets the grid re-layout on a later update.
        GameObject.Destroy(item.gameObject);
        questContainer.repositionNow = true;
    }
}
