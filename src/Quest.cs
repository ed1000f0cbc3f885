/*
 * Quest holds one quest's server id, name, kind, status and rewards. It is built by create, which
 * picks a subclass by kind and then runs config so that subclass can parse its JSON goal and
 * progress strings. Texts and the NPC id are looked up through QuestManager on each read rather
 * than stored. accept, complete and giveUp send requests through SocketManager and show a loading
 * panel until the reply arrives. Only on success do they update UserData, set status and call the
 * caller's callback. Subclasses override the config, make-extra, checkGoals and progress hooks to
 * track their own counters.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using LitJson;

[System.Serializable]
public class Quest
{
    public int questId;
    public string questName;
    /// <summary>
    /// create never sets this, so a new quest starts at the enum's zero value, canAccept, until
    /// accept or a checkGoals override changes it.
    /// </summary>
    public kStatus status;
    public kType type;
    public List<PropInfo> rewards;

    /// <summary>
    /// Raw goal JSON from QuestManager, filled by config and parsed by each subclass's configGoal.
    /// </summary>
    [SerializeField]
    protected string goalStr = null;// 任务的目标(备用)
    [SerializeField]
    protected string acceptExtraStr = null;// 接受任务的时候传的参数(备用）
    [SerializeField]
    protected string completeExtraStr = null;// 完成任务的时候传的参数(备用）
    
    /// <summary>
    /// Progress JSON. create takes an initial value, and accept and refreshQueryExtra overwrite it
    /// with the reply's queryExtra before parsing it again.
    /// </summary>
    public string queryExtraStr = null;// 查询任务的时候返回的额外参数（备用)

    /// <summary>
    /// Colour codes used inside progress text tags: the first for unfinished progress, the second
    /// for finished.
    /// </summary>
    protected const string kProgressColorRed = "FF2A00FF";
    protected const string kProgressColorGreen = "3AFF35FF";

    /// <summary>
    /// Read on every access, so accept and complete send whatever QuestManager, or a subclass
    /// override, returns at that moment.
    /// </summary>
    public virtual int npcId
    { 
        get { return QuestManager.sharedManager().getQuestNpc(questId); }
    }

    /// <summary>
    /// Each dialog getter fetches the raw text by questId and passes it through
    /// CommonInfo.modifyText; subclasses may post-process that result.
    /// </summary>
    public virtual string startDialog
    {
        get 
        { 
            string text = QuestManager.sharedManager().getStartDialog(questId); 
            return CommonInfo.modifyText(text);
        }
    }

    public virtual string goalText
    {
        get 
        { 
            string text = QuestManager.sharedManager().getGoalText(questId); 
            return CommonInfo.modifyText(text);
        }
    }

    public virtual string onGoingDialog
    {
        get 
        { 
            string text = QuestManager.sharedManager().getOnGoingDialog(questId); 
            return CommonInfo.modifyText(text);
        }
    }

    public virtual string completeDialog
    {
        get 
        { 
            string text = QuestManager.sharedManager().getCompleteDialog(questId); 
            return CommonInfo.modifyText(text);
        }
    }

    /// <summary>
    /// Factory. The kind from QuestManager picks the subclass, so a later cast by kind, as in
    /// QuestNpc_Debug, matches the runtime class.
    /// </summary>
    public static Quest create(int questId, string queryExtraStr = "")
    {
        Quest quest = null;
        kType type = QuestManager.sharedManager().getQuestType(questId);
        switch (type)
        {
            case kType.changeLola:
                quest = new Quest_ChangeLola();
                break;
            case kType.submit:
                quest = new Quest_Submit();
                break;
            case kType.goSomewhere:
                quest = new Quest_GoSomewhere();
                break;
            case kType.findSb:
                quest = new Quest_FindSb();
                break;
            case kType.killEnemy:
                quest = new Quest_KillEnemy();
                break;
            case kType.killBoss:
                quest = new Quest_KillBoss();
                break;
            case kType.sponsor:
                quest = new Quest_Sponsor();
                break;
            case kType.doQuest:
                quest = new Quest_DoQuest();
                break;
            case kType.putFurniture:
            // Furniture and cat placement share one subclass.
            case kType.putCat:
                quest = new Quest_PutFurniture();
                break;
            case kType.produce:
                quest = new Quest_Produce();
                break;
            case kType.build:
                quest = new Quest_Build();
                break;
            case kType.auction:
                quest = new Quest_Auction();
                break;
            case kType.collect:
                quest = new Quest_Collect();
                break;
            case kType.ownBuilding:
                quest = new Quest_OwnBuilding();
                break;
            case kType.work:
                quest = new Quest_Work();
                break;
            // none, and any kind without a case, get the base class, whose progress is just 0/1 or
            // 1/1 by status.
            default:
                quest = new Quest();
                break;
        }
        // These fields must be set before config, which reads questId for its lookups.
        quest.questId = questId;
        quest.questName = QuestManager.sharedManager().getQuestName(questId);
        quest.type = type;
        quest.queryExtraStr = queryExtraStr;
        quest.config();
        return quest;
    }

    /// <summary>
    /// Loads rewards and goal JSON, then parses the goal before the progress, because
    /// configQueryExtra may depend on goal values: Quest_Collect clamps collectedCnt to targetCnt,
    /// which would still be 0 if the order were swapped.
    /// </summary>
    public void config()
    {
        rewards = QuestManager.sharedManager().getReward(questId);
        goalStr = QuestManager.sharedManager().getGoalJson(questId);
        configGoal();
        configQueryExtra();
    }

    public bool isDailyQuest()
    {
        // Both bounds are exclusive: ids 101 through 199 count as daily, and 100 and 200 do not.
        if (questId > 100 && questId < 200)
            return true;
        return false;
    }

    public void accept(System.Action success)
    {
        // The extra is built before the request so a subclass such as Quest_ChangeLola captures
        // its state at accept time. On failure the panel is removed and the error shown, status is
        // unchanged, and success is not called.
        acceptExtraStr = makeAcceptExtra();
        LoadingPanel.show();
        SocketManager.sharedManager().acceptQuest(questId, npcId, acceptExtraStr, 
        (Hashtable successInfo)=>{
            LoadingPanel.remove();
            UserData.sharedData().acceptQuest(this);
            status = kStatus.accepted;
            // The reply's progress replaces the local one; a missing key gives null.
            queryExtraStr = successInfo.valueForKey<string>("queryExtra", null);
            configQueryExtra();
            if (success != null)
                success();
        }, (Hashtable failureInfo)=>{
            LoadingPanel.remove();
            SocketManager.showFailureOsd(failureInfo);
        });
    }

    public void complete(System.Action<int> success)
    {
        completeExtraStr = makeCompleteExtra();
        LoadingPanel.show();
        SocketManager.sharedManager().completeQuest(questId, npcId, completeExtraStr, 
        (Hashtable successInfo)=>{
            LoadingPanel.remove();
            // User info is refreshed from the reply first, then completedQuestCnt, which
            // Quest_DoQuest reads. The callback gets nextQuestId, or 0 when the reply has none.
            UserData.sharedData().updateMyInfo(successInfo);
            UserData.sharedData().completeQuest(this);
            UserData.sharedData().completedQuestCnt = successInfo.valueForKey("completedQuestCnt", 0);
            status = kStatus.completed;
            int nextQuestId = successInfo.valueForKey("nextQuestId", 0);
            if (success != null)
                success(nextQuestId);
        }, (Hashtable failureInfo)=>{
            LoadingPanel.remove();
            SocketManager.showFailureOsd(failureInfo);
        });
    }

    public void giveUp(System.Action<int> success)
    {
        LoadingPanel.show();
        // Unlike accept and complete, this passes the whole quest and builds no extra string.
        SocketManager.sharedManager().giveUpQuest(this, 
        (Hashtable successInfo)=>{
            LoadingPanel.remove();
            UserData.sharedData().giveUpQuest(this);
            status = kStatus.givenUp;
            int nextQuestId = successInfo.valueForKey("nextQuestId", 0);
            if (success != null)
                success(nextQuestId);
        }, (Hashtable failureInfo)=>{
            LoadingPanel.remove();
            SocketManager.showFailureOsd(failureInfo);
        });
    }

    /// <summary>
    /// Runs without the loading panel and with no failure handler, so a failed fetch leaves
    /// progress and status as they were. On success the progress is parsed again and checkGoals
    /// re-derives status.
    /// </summary>
    public void refreshQueryExtra()
    {
        SocketManager.sharedManager().fetchQuestQueryExtra(questId, 
        (Hashtable successInfo)=>{
            queryExtraStr = successInfo.valueForKey<string>("queryExtra", null);
            configQueryExtra();
            checkGoals();
        }, null);
    }

    protected virtual void configQueryExtra(){}
    protected virtual void configGoal(){}
    protected virtual string makeAcceptExtra(){return null;}
    protected virtual string makeCompleteExtra(){return null;}

    /// <summary>
    /// The base check changes nothing. Subclasses override it and keep this guard, so quests not
    /// yet accepted or already completed keep their status.
    /// </summary>
    public virtual void checkGoals()
    {
        if (status == kStatus.canAccept || status == kStatus.completed)
        {
            return;
        }
    }

    public virtual void checkRewards(){}

    /// <summary>
    /// Example: status canComplete gives "[3AFF35FF][1/1][-]". Every other status, completed
    /// included, gives the red 0/1.
    /// </summary>
    public virtual string getProgressText()
    {
        string color = (status != kStatus.canComplete ? kProgressColorRed : kProgressColorGreen);
        int value = (status != kStatus.canComplete ? 0 : 1);
        string progressText = string.Format("[{0}][{1}/1][-]", color, value);
        return progressText;
    }

    /// <summary>
    /// Unlike getProgressText, completed also counts as done here.
    /// </summary>
    public virtual string getDailyProgressText()
    {
        if (status == kStatus.canComplete || status == kStatus.completed)
        {
            return "1/1";
        }
        return "0/1";
    }

    public virtual float getProgress()
    {
        if (status == kStatus.canComplete || status == kStatus.completed)
        {
            return 1.0f;
        }
        return 0.0f;
    }

    public enum kStatus
    {
        canAccept = 0,
        accepted = 1,
        canComplete = 2,
        completed = 3,
        givenUp = 4,
        hasNext = 5,
        // Other names for canAccept (not accepted yet), used by the checkGoals guards.
        noAccepted = canAccept,
        undefined = canAccept
    }

    public enum kType
    {
        none = 0,
        changeLola = 1,
        goSomewhere = 2,
        findSb = 3,   // 找人
        killEnemy = 4,  // 打敌人
        submit = 5,   // 提交物品
        killBoss = 6,  // 打BOSS
        sponsor = 7,  //  采购
        doQuest = 8,
        putFurniture = 9,
        putCat = 10,
        produce = 11,
        build = 12,
        auction = 13,
        collect = 14,
        ownBuilding = 15,
        work = 16
    }
}
