/*
 * Shows one row of the quest list with the quest's name, goal, progress, NPC model, type icon,
 * completion marker and rewards, plus give-up and teleport buttons. Start calls checkGoals before
 * reading the progress text and checkRewards before listing rewards. Both buttons open a
 * confirmation OSD whose second button runs the action. Give-up calls quest.giveUp and, in its
 * callback, removes this row through panel, unbinds the quest from its NPC and may bind the next
 * quest. Teleport sends a transmit request and, on success, closes the panel and starts the
 * transmit.
 */
using UnityEngine;
using System.Collections;

public class QuestListItem : MonoBehaviour {
	public UILabel questNameLabel;
	public UILabel goalLabel;
	public UILabel progressLabel;
	public UILabel completeLabel;
	public UISprite modelSp;
	public UISprite questTypeIcon;
	public GameObject giveUpBtn;
	public GameObject transmitBtn;
	public GameObject rewardItemMod;
	public UIGrid rewardItemContainer;
	public QuestListPanel panel;
	public Quest quest;

	protected void Awake() {
		UIEventListener.Get(giveUpBtn).onClick = didPressGiveUpBtn;
		UIEventListener.Get(transmitBtn).onClick = didPressTransmitBtn;
	}
	
	// Use this for initialization
	void Start () {
		questNameLabel.text = quest.questName;
		goalLabel.text = quest.goalText;
		quest.checkGoals();
		progressLabel.text = quest.getProgressText();
		int modelId = NpcManager.sharedManager().getModelId(quest.npcId);
		int modelColor = NpcManager.sharedManager().getModelColor(quest.npcId);
		modelSp.spriteName = string.Format("Model_{0}_Color_{1}",modelId,modelColor);
		// The type icon name uses the enum's integer value, e.g. type 2 → "questType_2".
		questTypeIcon.spriteName = string.Format("questType_{0}",(int)quest.type);
		if (quest.status == Quest.kStatus.canComplete)
		{
			completeLabel.enabled = true;
		}
		else
		{
			completeLabel.enabled = false;
		}
		showReward();
	}
	// Update is called once per frame
	void Update () {
	}

	private void showReward() {
		quest.checkRewards();
		foreach (var reward in quest.rewards)
		{
			var go = Instantiate(rewardItemMod) as GameObject;
			CommonUI.addChild(rewardItemContainer.gameObject,go);
			var item = go.GetComponent<PropItem>();
			item.prop = reward;
			item.refresh();
		}
		rewardItemMod.SetActive(false);
	}

	public void didPressGiveUpBtn(GameObject btn) {
		var osd = CommonUI.createUI<OSD>("QuestGiveUpConfirm");
		osd.btn2Block = (GameObject go) =>{
			Destroy(osd.gameObject);
			// Everything below runs in giveUp's callback; a next quest is built and bound only
			// when nextQuestId is positive and hasCompleteEnoughQuest returns false.
			quest.giveUp((int nextQuestId)=>{
				panel.giveUpQuest(this);
				var mainCtrller = MainSceneController.sharedController();
				// Without a main scene controller the row is still removed, but no NPC binding is
				// changed.
				if (null == mainCtrller)
				{
					return;
				}
				var npc = mainCtrller.findNpc(quest.npcId);
				if(npc != null)
				{
					npc.bindQuest(null);
				}
				if (nextQuestId > 0 && !UserData.sharedData().hasCompleteEnoughQuest())
				{
					var nextQuest = Quest.create(nextQuestId, string.Empty);
					var nextQuestNpc = mainCtrller.findNpc(nextQuest.npcId);
					if (nextQuestNpc != null)
					{
						nextQuestNpc.bindQuest(nextQuest);
					}
				}
			});
		};
	}
	public void didPressTransmitBtn(GameObject btn) {
		var osd = CommonUI.createUI<OSD>("TransmitConfirm");
		osd.contextLabel.text = "传送到任务目标位置";
		osd.btn2Block = (GameObject go) =>
		{
			Destroy(osd.gameObject);
			// Only findSb and goSomewhere quests send a request, each cast to its subclass for
			// transmitLola; for other types confirming just closes the dialog.
			if (quest.type == Quest.kType.findSb) 
			{
				Quest_FindSb quest_findSb = (Quest_FindSb)quest;
				SocketManager.sharedManager().commitTransmitToLola(quest_findSb.transmitLola,false,
				(Hashtable successInfo) => {
					// On success the whole list panel is destroyed before the transmit starts.
					Destroy(panel.gameObject);
					MainSceneController.sharedController().startTransmit(true);
				},null);
			}
			else if (quest.type == Quest.kType.goSomewhere)
			{
				var quest_goSomewhere = (Quest_GoSomewhere)quest;
				SocketManager.sharedManager().commitTransmitToLola(quest_goSomewhere.transmitLola,false,
				(Hashtable successInfo) => {
					Destroy(panel.gameObject);
					MainSceneController.sharedController().startTransmit(true);
				},null);
			}
		};
	}
}
