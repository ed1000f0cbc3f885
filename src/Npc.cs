/*
 * A scene character the player clicks to talk to. Unless it is wild, Start loads its name, type
 * and model from NpcManager by npcId, and assigning the type puts up the matching overhead bubble.
 * A click either talks at once inside a room or first walks the player's character over. talk then
 * sends the visit to the bound quest's dialog or to the panel for the character's type. A bound
 * Quest drives a head mark, an entry in the scene's bubble list and a once-a-second poll that
 * rechecks goals until the quest ends. The idle, chat and quest-poll coroutines run on
 * CoroutineHelper.current rather than on this object, so OnDestroy stops each one, and the loops
 * skip their work while the character is inactive.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using System;
using ZalteNo;

public class Npc : Player {
    /// <summary>
    /// Role of the character: it picks which bubble the type setter shows and which panel talk
    /// opens. none and quest have no case there and fall through to customAction.
    /// </summary>
    public enum kNpcType : int
    {
        none                = 0,
        quest               = 1,
        trade               = 2,
        merchant            = 3,
        builder             = 4,
        guildRegister       = 5,
        towerEntrance       = 6,
    }

    // Npcs the code places itself, by npcId (their rows in the NpcSetting table).
    public enum FixNpc : int
    {
        FairyQueen          = 100,
    }

    /// <summary>
    /// Key into NpcManager's tables; initAsWildNpc sets it to 0, and wild characters skip the table
    /// lookups in Start.
    /// </summary>
    public int npcId;
    public string npcName;
    public bool canChat = true;
   
    /// <summary>
    /// Read once in Start; the idle loop is started only if it is set then.
    /// </summary>
    public bool hasAI;

    /// <summary>
    /// Serialized backing value. Assigning through the type property instead also shows that type's
    /// bubble.
    /// </summary>
    [SerializeField]
    Npc.kNpcType _type;
    /// <summary>
    /// trade, merchant and builder replace the head bubble through showBubble, towerEntrance adds a
    /// mark child directly, and other types leave the bubble as it is. The work runs on every
    /// assignment, so setting the same type twice builds it again.
    /// </summary>
    public Npc.kNpcType type
    {
        get { return _type;}
        set{
            _type = value;
            switch(_type)
            {
            case kNpcType.trade:
                showTradeBubble();
                break;
            case kNpcType.merchant:
                showMerchantBubble();
                break;
            case kNpcType.builder:
                showBuilderBubble();
                break;
            case kNpcType.towerEntrance:
                showTowerEntranceBubble();
                break;
            }
        }
    }
    /// <summary>
    /// When true, Start skips the NpcManager lookups and keeps the name and model given by
    /// initAsWildNpc.
    /// </summary>
    public bool wild;
    public bool showName = true;
    /// <summary>
    /// Run by talk only for types with no case of their own, and only when no open quest is bound.
    /// </summary>
    public Action customAction;

    public UIBubble bubble;
    /// <summary>
    /// Kept so OnDestroy can stop these enumerators on CoroutineHelper.current, where they were
    /// started.
    /// </summary>
    protected IEnumerator _aiTask;
    protected IEnumerator _chatBubbleTask;

    public Quest quest;
    public NpcBubble questBubble;


    [SerializeField]
    private QuestNpc_Debug _debug;

    private GameObject acceptableMark;
    private GameObject onGoingMark;
    private GameObject completeMark;

    /// <summary>
    /// A single enumerator made in Awake and shared by bindQuest, both dialog callbacks and
    /// OnDestroy, which start and stop this same instance.
    /// </summary>
    private IEnumerator _checkQuestStatusTask;

    protected override void Awake(){
        base.Awake();
        _checkQuestStatusTask = checkQuestStatusTask();
    }

	protected override void Start () {
        base.Start();
        if (!wild) {
            // The table lookups run before naming so that gameObject.name and the name board both
            // get the table name.
            npcName = NpcManager.sharedManager().getNpcName(npcId);
            type = NpcManager.sharedManager().getNpcType(npcId);
            int modelId = NpcManager.sharedManager().getModelId(npcId);
            int color = NpcManager.sharedManager().getModelColor(npcId);
            model.initModel(modelId, color);
        }

        // Falls back to the id, so a character with npcId 5 and no name appears as "5" in the
        // hierarchy.
        if (Utils.isValidString(npcName)) {
            gameObject.name = npcName;
        }
        else {
            gameObject.name = npcId.ToString();
        }

        // disableTouch is inherited. Turning off the box collider keeps clicks from reaching
        // OnClick.
        if (disableTouch) {
            BoxCollider coo = GetComponent<BoxCollider>();
            if (coo != null) {
                coo.enabled = false;
            }
        }

        if (showName) {
            setName(npcName);
        }


        if (hasAI) {
            startAI();
        }

        if (canChat) {
            startChatBubbleTask();
        }
	}

    /// <summary>
    /// The coroutines live on the helper and would outlive this object, so each held enumerator is
    /// stopped here. Nothing is stopped if the helper itself is already gone.
    /// </summary>
    protected override void OnDestroy()
    {
        base.OnDestroy();

        removeQuestBubble();

        if(CoroutineHelper.current != null)
        {
            if( _checkQuestStatusTask !=null)
                CoroutineHelper.current.StopCoroutine(_checkQuestStatusTask);

            if (_aiTask != null)
                CoroutineHelper.current.StopCoroutine(_aiTask);
  
            if( _chatBubbleTask!= null)
                CoroutineHelper.current.StopCoroutine(_chatBubbleTask);
        }
    }

    protected override void OnEnable()
    {
        base.OnEnable();
    }

    protected override void OnDisable()
    {
        base.OnDisable();
    }

    /// <summary>
    /// The parameter shadows the field, so the board can show a name other than npcName; the board
    /// object is also renamed after it.
    /// </summary>
    public void setName(string npcName){
        nameBoard.playerNameLabel.fontSize = 36;
        nameBoard.name = string.Format("Nameboard-{0}", npcName);
        nameBoard.playerNameLabel.text = string.Format("[00F6FFFF]{0}[-]", npcName);
    }

    /// <summary>
    /// Call this before Start runs: setting wild makes Start skip the lookups that would overwrite
    /// these values. npcId 0 means later random chat lines are looked up for id 0.
    /// </summary>
    public void initAsWildNpc(string name, int modelId, int color){
        wild = true;
        npcId = 0;
        npcName = name;
        model.initModel(modelId, color);
    }

    /// <summary>
    /// Outside a room, the player's character walks beside this one first. Only on arrival does the
    /// character turn to face it and talk.
    /// </summary>
    public void OnClick(){
        if(inRoom){
            talk();
        }else{
            MyCharacter me = MainSceneController.sharedController().myCharacter;
            me.moveToTargetSide(gameObject, ()=>{
                lookAt(me.transform.position);
                talk();
            });
        }
    }

    protected virtual void talk(){
        // Any bound quest with a nonzero id that is not completed overrides the type action, even
        // for trade or merchant characters.
        if(hasQuest() && quest.status != Quest.kStatus.completed){
            talkToQuestNpc();
            return;
        }

        // Reached only with no quest bound, or with a completed one.
        switch(type){
        case kNpcType.trade:
            talkToTradeNpc();
            break;
        case kNpcType.merchant:
            talkToMerchant();
            break;
        case kNpcType.builder:
            talkToBuilder();
            break;
        case kNpcType.guildRegister:
            talkToGuildRegister();
            break;
        case kNpcType.towerEntrance:
            talkToTowerEntrance();
            break;
        default:
            if(customAction != null){
                customAction();
            }
            break;
        }
    }

    //Bubble--------------
    public void showBubble(UIBubble bb){
        // Keeps at most one bubble. A new one destroys the old, is parented under the name board,
        // is pinned there with follow off, and has this character as its owner. Null input or a
        // missing name board leaves the current bubble in place.
        if (null == bb || null == nameBoard) {
            return;
        }
        // remove old bubble
        if (bubble != null) {
            Destroy(bubble.gameObject);
        } 
        bubble = bb;
        CommonUI.addChild(nameBoard.gameObject, bubble.gameObject);
        bubble.overlord = gameObject;
        bubble.follow = false;
    }

    public string getModelSpriteName(){
        // For example, modelId 3 and skinColor 2 give "Model_3_Color_2".
        string spriteName = string.Format("Model_{0}_Color_{1}", model.modelId, model.skinColor);
        return spriteName;
    }

    /// <summary>
    /// Subclasses may return a different loop from here; a null enumerator starts nothing.
    /// </summary>
    protected virtual void startAI(){
        _aiTask = AITask_Normal();
        if(_aiTask != null){
            CoroutineHelper.current.StartCoroutine(_aiTask);
        }
    }


    protected virtual void doRandomAction(){
        if(!gameObject.activeInHierarchy){
            return;
        }
        
        float chance = UnityEngine.Random.value;
        if(chance > .9f){
        }else if(chance > .8f){
        }

    }

    protected virtual IEnumerator AITask_Normal(){
        while(true){
            // Integer Random.Range excludes its upper bound, so waits are whole seconds from 1 to
            // 29. An inactive character simply waits again.
            yield return new WaitForSeconds(UnityEngine.Random.Range(1, 30));
            if(!gameObject.activeInHierarchy){
                continue;
            }
            doRandomAction();
        }
    }


    /// <summary>
    /// Every 5 to 9 seconds it checks its quest. While the quest is accepted or ready to complete,
    /// it walks to within 15 units of the player's character if farther away, and otherwise idles.
    /// It reads quest.status without a null check, so it needs a bound quest.
    /// </summary>
    protected virtual IEnumerator AITask_ChangeLola(){
        MyCharacter me = MainSceneController.sharedController().myCharacter;
        while(true){
            yield return new WaitForSeconds(UnityEngine.Random.Range(5, 10));
            if(!gameObject.activeInHierarchy){
                continue;
            }

            if(quest.status == Quest.kStatus.accepted
               ||quest.status == Quest.kStatus.canComplete){

                if(Vector3.Distance(me.transform.position, transform.position) > 15f){
                    moveNearTarget(me.gameObject, 15f, null);
                }else{
                    doRandomAction();
                }

            }else{
                doRandomAction();
            }
        }
    }

    /// <summary>
    /// Same loop as AITask_ChangeLola, but it keeps within 4 units of the player's character.
    /// </summary>
    protected virtual IEnumerator AITask_GoSomewhere(){
        MyCharacter me = MainSceneController.sharedController().myCharacter;
        while(true){
            yield return new WaitForSeconds(UnityEngine.Random.Range(5, 10));
            if(!gameObject.activeInHierarchy){
                continue;
            }
			
            if(quest.status == Quest.kStatus.accepted
               ||quest.status == Quest.kStatus.canComplete){
				
                if(Vector3.Distance(me.transform.position, transform.position) > 4f){
                    moveNearTarget(me.gameObject, 4f, null);
                }else{
                    doRandomAction();
                }
				
            }else{
                doRandomAction();
            }
        }
    }

    void talkToBuilder(){
        GameObject ui = CommonUI.createUI("BuilderPanel");
        AudioPlayer.current.playSound("openPanel");
    }

    public void showBuilderBubble(){
        showBubble(CommonUI.createUI<UIBubble>("BuilderBubble"));
    }



    void startChatBubbleTask(){
        _chatBubbleTask = chatBubbleTask();
        CoroutineHelper.current.StartCoroutine(_chatBubbleTask);
    }

    /// <summary>
    /// Skipped while inactive, because the loop keeps running on the helper regardless. Each line
    /// is passed to showChatBubble with a duration argument of 5.
    /// </summary>
    void chatRandomBubble(){
        if(!gameObject.activeInHierarchy){
            return;
        }

        string msg = NpcManager.sharedManager().getRandomChat(npcId);
        showChatBubble(msg, 5f);
    }

    IEnumerator  chatBubbleTask(){
        while(true){
            // Waits 10 to 59 seconds between tries. canChat is read on each pass, so clearing it
            // later silences the character without stopping the loop.
            yield return new WaitForSeconds(UnityEngine.Random.Range(10, 60));
            if(canChat){
                chatRandomBubble();
            }
        }
    }

    void talkToGuildRegister(){
        // Only the captain of a guild still at level 0 gets the hall-building panel. Everyone
        // else, with or without a guild, gets the register panel.
        if(UserData.sharedData().hasGuild()){
            GuildInfo guild = UserData.sharedData().guild;
            if(UserData.sharedData().isGuildCaptain()
               && guild.level == 0){
                CommonUI.createUI<GuildBuildHallPanel>();
                AudioPlayer.current.playSound("openPanel");
            }else{
                CommonUI.createUI<GuildRegisterPanel>();
                AudioPlayer.current.playSound("openPanel");
            }
        }
        else{
            CommonUI.createUI<GuildRegisterPanel>();
            AudioPlayer.current.playSound("openPanel");
        }
    }

    void talkToMerchant(){
        // The panel is given this character and a merchant kind derived from the room's estate
        // type.
        MerchantPanel panel = CommonUI.createUI<MerchantPanel>();
        panel.npc = this;
        panel.merchantType = getMerchantType();
        AudioPlayer.current.playSound("openPanel");
    }

    public void showMerchantBubble(){
        showBubble(CommonUI.createUI<UIBubble>("MerchantBubble"));
    }

    private kMerchantType getMerchantType(){
        kMerchantType result = kMerchantType.unknown;
        // unknown is returned for a non-merchant, outside a room, or without a room controller,
        // and also for estate types other than the six listed.
        if(type != Npc.kNpcType.merchant || !inRoom || null == roomSceneController){
            return result;
        }
        switch (roomSceneController.buildingInfo.estateType) {
        case (int)EstateManager.kEstateType.guildHall:
            result = kMerchantType.guild;
            break;
        case (int)EstateManager.kEstateType.communalHospital:
            result = kMerchantType.hospital;
            break;
        case (int)EstateManager.kEstateType.communalSchool:
            result = kMerchantType.school;
            break;
        case (int)EstateManager.kEstateType.communalMuseum:
            result = kMerchantType.musuem;
            break;
        case (int)EstateManager.kEstateType.communalPark:
            result = kMerchantType.park;
            break;
        case (int)EstateManager.kEstateType.communalBusiness:
            result = kMerchantType.business;
            break;
        default:
            break;
        }
        return result;
    }

    //----Quest-----

    protected bool hasQuest(){
        // A negative questId counts as bound here, though bindQuest only accepts ids above 0.
        if(quest == null
           || quest.questId == 0){
            return false;
        }
        return true;
    }

    /// <summary>
    /// A quest with an id above 0 is bound: the debug view is configured, the mark and scene bubble
    /// are shown, and the poll starts if the quest is accepted or ready to complete. Null or an id
    /// of 0 or below unbinds: marks are hidden, the bubble is removed and the poll is stopped.
    /// </summary>
    public void bindQuest(Quest quest){
        if(quest != null && quest.questId > 0){
            this.quest = quest;
            _debug.config(quest);
            refreshQuestMark();
            createQuestBubble();


            if(quest.status == Quest.kStatus.accepted
               ||quest.status == Quest.kStatus.canComplete){
                CoroutineHelper.current.StartCoroutine(_checkQuestStatusTask);
                
            }
        }else{
            this.quest = null;
            cancelAllMark();
            removeQuestBubble();
            CoroutineHelper.current.StopCoroutine(_checkQuestStatusTask);
        }
    }

    void talkToQuestNpc(){
        if(!hasQuest()){
            return;
        }

        if(quest.status == Quest.kStatus.completed){
            return;
        }

        showQuestDialog();
    }

    //=============Quest Mark===============
    public void refreshQuestMark(){
        // All marks are hidden first so at most one shows. Statuses other than the three listed,
        // such as completed, leave none.
        cancelAllMark();

        if(!hasQuest()){
            return;
        }

        switch(quest.status){
        case Quest.kStatus.canAccept:
            showAcceptableMark();
            break;
        case Quest.kStatus.accepted:
            showOnGoingMark();
            break;
        case Quest.kStatus.canComplete:
            showCompleteMark();
            break;
        }
        if(questBubble!=null)
            questBubble.checkQuestStatus();
    }
	
    /// <summary>
    /// Each mark is loaded and parented once, using the in-room prefab if inRoom holds at that
    /// moment; later calls only reactivate it.
    /// </summary>
    private void showAcceptableMark(){
        if(null == acceptableMark){
            string markName = "QuestAcceptableMark";
            if(inRoom){
                markName = "QuestAcceptableMark_InRoom";
            }
			
            var prefab = CommonUI.loadPrefabFromAssetBundle("Effects", markName);
            acceptableMark = Instantiate (prefab);
            CommonUI.addChild(gameObject, acceptableMark);
        }else{
            acceptableMark.SetActive(true);
        }
    }
	
    /// <summary>
    /// Same load-once pattern as showAcceptableMark, for an accepted quest.
    /// </summary>
    private void showOnGoingMark(){
        if(null == onGoingMark){
            string markName = "QuestOnGoingMark";
            if(inRoom){
                markName = "QuestOnGoingMark_InRoom";
            }

            var prefab = CommonUI.loadPrefabFromAssetBundle("Effects", markName);
            onGoingMark = Instantiate (prefab);
            CommonUI.addChild(gameObject, onGoingMark);
        }else{
            onGoingMark.SetActive(true);
        }
    }
    
    /// <summary>
    /// Same load-once pattern, for a quest ready to complete.
    /// </summary>
    private void showCompleteMark(){
        if(null == completeMark){
            string markName = "QuestCompleteMark";
            if(inRoom){
                markName = "QuestCompleteMark_InRoom";
            }

            var prefab = CommonUI.loadPrefabFromAssetBundle("Effects", markName);
            completeMark = Instantiate (prefab);
            CommonUI.addChild(gameObject, completeMark);
        }else{
            completeMark.SetActive(true);
        }
    }

    /// <summary>
    /// Hides marks without destroying them, so the show methods can reuse them.
    /// </summary>
    private void cancelAllMark(){
        if(acceptableMark != null){
            acceptableMark.SetActive(false);
        }
        if(onGoingMark != null){
            onGoingMark.SetActive(false);
        }
        if(completeMark != null){
            completeMark.SetActive(false);
        }
    }

    /// <summary>
    /// Spawns a one-off effect that is destroyed after 3 seconds.
    /// </summary>
    private void showQuestCompleteEffect(){
        var prefab = CommonUI.loadPrefabFromAssetBundle("Effects", "guitai");
        var effect = GameObject.Instantiate (prefab) as GameObject;
        CommonUI.addChild(gameObject, effect);
        GameObject.Destroy(effect, 3f);
    }

    /// <summary>
    /// Builds the dialog and wires its two buttons to server calls. Each callback ends by
    /// destroying this dialog and removing the loading panel.
    /// </summary>
    protected virtual void showQuestDialog(){
        QuestDialogPanel dialog = CommonUI.createUI<QuestDialogPanel>();
        dialog.quest = quest;
        AudioPlayer.current.playSound ("openQuestDialog");
        UIEventListener.Get(dialog.acceptBtn).onClick = (btn)=>{
            LoadingPanel.show(30);
            // Once accepted, listeners get the quest under the "quest" key. Goals are rechecked so
            // that a quest already met can move to canComplete, and the mark is refreshed for the
            // new status.
            quest.accept(()=>{
                Hashtable info = new Hashtable();
                info["quest"] = quest;
                NotificationCenter.DefaultCenter().postNotification("didAcceptQuest", info);
                AudioPlayer.current.playSound("acceptQuest");
                quest.checkGoals();
                refreshQuestMark();
                

                // A findSb quest belongs to the character named by quest.npcId: it is bound there
                // and cleared here.
                if(quest.type == Quest.kType.findSb){
                    //发布新Quest
                    if(sceneController!=null){
                        Npc targetNpc = sceneController.findNpc(quest.npcId);
                        if(targetNpc!=null){
                            targetNpc.bindQuest(quest);
                        }
                    }

                    quest = null;
                    cancelAllMark();
                    removeQuestBubble();
                    CoroutineHelper.current.StopCoroutine(_checkQuestStatusTask);
                }else if(quest.status == Quest.kStatus.canComplete){

                    // A quest that is already completable opens a fresh dialog before this one is
                    // destroyed below.
                    showQuestDialog();
                }
                
                // Runs only while a quest is still bound, so the shared poll is not run to its end
                // on a null quest.
                if(quest != null){
                    CoroutineHelper.current.StartCoroutine(_checkQuestStatusTask);
                }
                Destroy(dialog.gameObject);
                LoadingPanel.remove();


            });
        };

        UIEventListener.Get(dialog.completeBtn).onClick = (btn) =>{
            LoadingPanel.show(30);
            // nextQuestId comes from the completion callback; 0 or less means there is no
            // follow-up.
            quest.complete((int nextQuestId)=>{
                AudioPlayer.current.playSound ("completeQuest");
                refreshQuestMark();
                showQuestCompleteEffect();
                CoroutineHelper.current.StopCoroutine(_checkQuestStatusTask);
                removeQuestBubble();

                // An accepted quest that also ends here, replaced when this one was bound, is
                // bound again.
                Quest otherQuest = UserData.sharedData().onGoingQuests.Find(q => q.npcId == npcId);
                if(otherQuest != null){
                    bindQuest(otherQuest);
                }

                //如果设置了下一个任务
                //设置下一个任务
                if(nextQuestId > 0 && !UserData.sharedData().hasCompleteEnoughQuest()){
                    Quest nextQuest = Quest.create(nextQuestId, string.Empty);

                    if(sceneController != null){
                        Npc questNpc = sceneController.findNpc(nextQuest.npcId);
                        if(questNpc != null){
                            questNpc.bindQuest(nextQuest);
                            if(questNpc == this){
                                showQuestDialog();
                            }
                        }
                    }
                }

                Destroy(dialog.gameObject);
                LoadingPanel.remove();
            });
        };
    }

    /// <summary>
    /// Ticks once a second. It ends at once when no quest is bound, and after one last mark refresh
    /// once the quest is completed or hasNext. Otherwise it rechecks goals and refreshes the mark
    /// on every tick.
    /// </summary>
    IEnumerator checkQuestStatusTask(){
        while(true){
            yield return new WaitForSeconds(1f);
            if(quest == null){
                break;
            }
            if(quest.status == Quest.kStatus.completed
               || quest.status == Quest.kStatus.hasNext){
                refreshQuestMark();
                break;
            }
            quest.checkGoals();
            refreshQuestMark();

        }
    }



    /// <summary>
    /// Only outside rooms, and at most one per character. The bubble goes first in the scene's list
    /// container at y -200, and the container is flagged for relayout. It needs sceneController to
    /// be set.
    /// </summary>
    private void createQuestBubble(){
        if(inRoom){
            return;
        }

        if(null == questBubble){
            questBubble = CommonUI.createUI<NpcBubble>("NpcBubble", sceneController.npcBubbleNode.container.gameObject);
            questBubble.transform.SetAsFirstSibling();
            questBubble.transform.localPosition = new Vector3(0, -200f, 0);
            questBubble.npc = this;
            questBubble.checkQuestStatus();
            sceneController.npcBubbleNode.container.repositionNow = true;
        }
    }

    /// <summary>
    /// Mirrors createQuestBubble: it does nothing inside rooms and relays out the list after
    /// removing the bubble.
    /// </summary>
    private void removeQuestBubble(){
        if(inRoom){
            return;
        }

        if(null != questBubble){
            Destroy(questBubble.gameObject);
            questBubble = null;
            sceneController.npcBubbleNode.container.repositionNow = true;
        }
    }

    //===========================================

    void talkToTowerEntrance()
    {
        TowerEntrancePanel panel = CommonUI.createUI<TowerEntrancePanel>();
        panel.speaker = this;
        AudioPlayer.current.playSound("openPanel");
    }

    public void showTowerEntranceBubble(){
        // Added as a child directly rather than through showBubble, so it is not kept in the
        // bubble field and later bubbles do not replace it.
        GameObject prefab = CommonUI.loadPrefabFromAssetBundle("Effects", "DailyQuestAcceptableMark_InRoom");
        GameObject bubble = Instantiate(prefab);
        CommonUI.addChild(gameObject, bubble);
    }

    //==================Trade===================
    void talkToTradeNpc(){
        CommonUI.createUI<SystemTradingShopPanel>();
        AudioPlayer.current.playSound("openPanel");
    }

    public void showTradeBubble(){
        showBubble(CommonUI.createUI<UIBubble>("TradeBubble"));
    }
    //===========================================
}
