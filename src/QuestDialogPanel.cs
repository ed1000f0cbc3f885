/*
 * Shows a dialog for one quest. Awake hides every section; Start, when quest is set, fills in the
 * names and the NPC model sprite and turns on the sections for the quest's status: start text,
 * goal and rewards when it can be accepted; on-going text, progress and rewards when accepted;
 * completion text, progress and rechecked rewards when it can be completed. While enabled, the
 * panel counts once in the shared menuNest counter.
 */
using UnityEngine;

public class QuestDialogPanel : MonoBehaviour {
	public Quest quest;
	public UILabel questNameLabel;
	public UILabel npcNameLabel;
	public UISprite modelSp;
	public UISprite questIcon;
	

	[Header("Start")]
	public GameObject startNode;
	public UILabel startDialogLabel;
	public GameObject acceptBtn;

	[Header("OnGoing")]
	public GameObject onGoingNode;
	public UILabel onGoingDialogLabel;
	
	[Header("Complete")]
	public GameObject completeNode;
	public UILabel completeDialogLabel;
	public GameObject completeBtn;
	
	[Header("Goal")]
	public GameObject goalNode;
	public UILabel goalLabel;

	[Header("Progress")]
	public GameObject progressNode;
	public UILabel progressLabel;

	[Header("Reward")]
	public GameObject rewardNode;
	public GameObject rewardItemMod;
	public UIGrid rewardItemContainer;


	protected void Awake() {

		startNode.SetActive(false);
		onGoingNode.SetActive(false);
		completeNode.SetActive(false);
		rewardNode.SetActive(false);
		goalNode.SetActive(false);
		progressNode.SetActive(false);
	}
	// Use this for initialization
	void Start () {
		if (quest == null)
		{
			return;
		}
		questNameLabel.text = quest.questName;
		npcNameLabel.text = NpcManager.sharedManager().getNpcName(quest.npcId);
		int modelId = NpcManager.sharedManager().getModelId(quest.npcId);
		int modelColor = NpcManager.sharedManager().getModelColor(quest.npcId);
		// The sprite name joins the NPC's model id and colour, e.g. model 3 with colour 2 →
		// "Model_3_Color_2".
		modelSp.spriteName = string.Format("Model_{0}_Color_{1}",modelId,modelColor);


		switch (quest.status)
		{
		case Quest.kStatus.canAccept:
			showStart();
			showGoal();
			showReward();
			break;
		case Quest.kStatus.accepted:
			showOnGoing();
			showProgress();
			showReward();
			break;
		case Quest.kStatus.canComplete:
			showComplete();
			showProgress();
			// Rewards are rechecked only for completable quests; the other statuses list
			// quest.rewards as they stand.
			quest.checkRewards();
			showReward();
			break;
		}
	}
	// Update is called once per frame
	void Update () {
	}

	protected void OnEnable()
	{
		// OnEnable and OnDisable are paired, so each enable adds one to menuNest and each disable
		// takes it back.
		VariableBridge.sharedBridge().menuNest++;
	}
	protected void OnDisable()
	{
		VariableBridge.sharedBridge().menuNest--;
	}

	private void showStart() {
		startNode.SetActive(true);
		startDialogLabel.text = quest.startDialog;
	}

	private void showOnGoing(){
		onGoingNode.SetActive(true);
		onGoingDialogLabel.text = quest.onGoingDialog;
	}

	private void showComplete() {
		completeNode.SetActive(true);
		completeDialogLabel.text = quest.completeDialog;
	}

	private void showGoal() {
		goalNode.SetActive(true);
		goalLabel.text = quest.goalText;
	}

	private void showProgress() {
		progressNode.SetActive(true);
		progressLabel.text = quest.getProgressText();
	}

	private void showReward() {
		rewardNode.SetActive(true);
		foreach (var reward in quest.rewards)
		{
			// Each reward clones the template, and the template is then deactivated so only the
			// clones stay visible.
			var go = Instantiate(rewardItemMod) as GameObject;
			CommonUI.addChild(rewardItemContainer.gameObject,go);
			var item = go.GetComponent<PropItem>();
			item.prop = reward;
			item.refresh();
		}
		rewardItemMod.SetActive(false);
	}
}
