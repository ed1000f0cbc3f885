using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class MainSceneController : MonoBehaviour
{
	public GameObject scene;
	public MainSceneCamera gameCamera;
	public GameObject uiCamera;
	public GameObject closeUiCamera;
	public MainSceneMap mapBuilder;
	public MyCharacter myCharacter;

	public GameObject playerNode;
	public GameObject enemyNode;
	public GameObject npcNode;
	public GameObject worldBossNode;
	public GameObject carNode;
	public GameObject beaconNode;
	public GameObject mapNode;
	public GameObject uiNormalNode;
	public GameObject uiAuctionSeeNode;
	public HarvestNode harvestNode;
	public NpcBubbleNode npcBubbleNode;
	public ReviveNode reviveNode;
	public GoBar goBar;

	[Header("Button")]
	public GameObject attackBtn;
	public GameObject skillBtn;
	public GameObject transmitBtn;
	public GameObject homeBtn;
	public GameObject estateBtn;
	public GameObject auctionBtn;
	public GameObject locateBtn;
	public GameObject questBtn;
	public GameObject friendBtn;
    public GameObject backPackBtn;
    public GameObject chatBtn;
	public GameObject mapBtn;
    public GameObject guildBtn;
    public GameObject battleModeToggle;
    public GameObject avatarNode;
	public MoneyNode moneyNode;
    public GameObject questBtnMark;
    public UIGrid btnContainer;
    public GameObject cheatNode;

	[Header("Guide")]
	public GameObject attackGuideBubble;
    public GameObject sayBtnGuideBubble;
    public GameObject reviveGuideBubble;
    public GameObject battleModeGuideBubble;
    public GameObject mailGuideBubble;
    public GameObject locateBtnGuideBubble;
    public GameObject avatarGuideBubble;
    public GameObject auctionBtnGuideBubble;
    public GameObject estateBtnGuideBubble;
    public GameObject backpackBtnGuideBubble;
    public GameObject questBtnGuideBubble;
    public GameObject mapBtnGuideBubble;

	[Header("Quest")]
	public List<Npc> npcs = new List<Npc>();

	[Header("Player")]
	public List<OtherPlayer> players = new List<OtherPlayer>();
	public List<Enemy> enemies = new List<Enemy>();

	public TimeBar interactionBar;
	public CloudMask cloudMask;

	public System.Action<GameObject> onClickBtnHideChat;

	public bool isCreatingWorld = false;

	public static MainSceneController sharedController()
	{
		if (null == VariableBridge.sharedBridge())
		{
			return null;
		}

		VariableBridge.MainSceneBridge mainSceneBridge = VariableBridge.sharedBridge().mainSceneBridge;
		MainSceneController sceneController = mainSceneBridge.sceneController;

		return sceneController;
	}

	protected void Awake()
	{
		VariableBridge.MainSceneBridge mainSceneBridge = VariableBridge.sharedBridge().mainSceneBridge;
		mainSceneBridge.sceneController = this;

		UICamera.onClick += this.didClickAnyWhere;

		UIEventListener.Get(attackBtn).onPress = this.didPressAttackBtn;
		UIEventListener.Get(transmitBtn).onClick = this.didPressTransmitBtn;
	}

	// Use this for initialization
	void Start()
	{
		cloudMask = CloudMask.createCloud(true);

		this.initInteractionBar();

		UserData.sharedData().fetchInventory();
		this.helloWorld();

		NotificationCenter.DefaultCenter().addObserver(this,
		                                               "playerActionBroadcast",
		                                               this.didRecvNotify_playerActionBroadcast);
		NotificationCenter.DefaultCenter().addObserver(this,
		                                               "userLevelUp",
		                                               this.didRecvNotify_levelUp);
		NotificationCenter.DefaultCenter().addObserver(this,
		                                               "reloadMap",
		                                               this.didRecvNotify_reloadMap);
		NotificationCenter.DefaultCenter().addObserver(this,
		                                               "refreshDailyData",
		                                               this.didRecvNotify_refreshDailyData);

		// MEMO: when just return from paypal
		// curr.status will be SUCCESS, but not be removed from store
		PayMentManager.current.checkTransaction();
	}

	void OnDestroy()
	{
		NotificationCenter.DefaultCenter().removeObserver(this);

		UICamera.onClick -= this.didClickAnyWhere;
		
		VariableBridge.sharedBridge().mainSceneBridge.clearBridge();
	}

	// Update is called once per frame
	void Update()
	{
	}

	public void helloWorld()
	{
		if (this.isCreatingWorld)
		{
			return;
		}
		
		this.StartCoroutine(this.helloWorldTask());
	}
    
	IEnumerator helloWorldTask()
	{
		// The flag is set before the first yield, so a second helloWorld call during the rebuild
		// returns at once and the world is never built twice.
		this.isCreatingWorld = true;
		// Touch stays disabled from here until DisableTouch.end below, covering the whole rebuild.
		DisableTouch.begin(-1f);
		
		// FadeMask
		this.cloudMask.coverScreen();
		// Children are destroyed only once the cloud fully covers the screen, so the player never
		// sees the map empty out.
		yield return new WaitUntil(() => { return this.cloudMask.isCovered; });
        
		// GameTip
		GameTipPanel.show();
        
		// Destroy Children
		NGUITools.DestroyChildren(this.playerNode.transform);
		NGUITools.DestroyChildren(this.enemyNode.transform);
		NGUITools.DestroyChildren(this.npcNode.transform);
		NGUITools.DestroyChildren(this.worldBossNode.transform);
		NGUITools.DestroyChildren(this.carNode.transform);
		
		// The lists are cleared together with the destroyed nodes; entries left behind would point
		// at destroyed objects and would block findNpc and findOtherPlayer from recreating them.
		this.players.Clear();
		this.enemies.Clear();
		this.npcs.Clear();

		// fetch lola
		yield return this.StartCoroutine(LocationManager.current.fetchLolaTask());

		// create map
		yield return this.StartCoroutine(this.mapBuilder.createMapTask());

        goBar.reload();

        // A valid seeLola means the map is being viewed for an auction, so only the viewing UI is
        // shown and no players, NPCs, bosses or cars are spawned. didPressAuctionSeeBackBtn clears
        // seeLola and rebuilds.
        if (LocationManager.isLolaValid(this.mapBuilder.seeLola))
		{
			this.uiAuctionSeeNode.SetActive(true);
			this.uiNormalNode.SetActive(false);
		}
		else
		{
			this.uiAuctionSeeNode.SetActive(false);
			this.uiNormalNode.SetActive(true);

            myCharacter.broadcastCreateSelf();
			this.createQuestNpcs();
			this.createPlayers();
			this.createWorldBoss();
			this.createHandInNpc();
			this.createCars();
            refreshButtons();
		}

		if (ArrowCtrl.m_onBegin != null)
		{
			ArrowCtrl.m_onBegin();
		}
		
		// The one-second wait keeps the cloud and tip up while the asynchronous NPC, player and
		// boss requests started above come back.
		yield return new WaitForSeconds(1f);
        
		// GameTip
		GameTipPanel.remove();
        
		// cloud clear
		this.cloudMask.uncoverScreen();
        
		DisableTouch.end();
		this.isCreatingWorld = false;
        
        GuideController.current.triggerFirstEnterGameGuide(Guide_FirstEnterGame.kStep.pressNpcBubble, this.gameObject);
    }

	public void startTransmit(bool animated = true)
	{
		this.myCharacter.stopMove();
		this.myCharacter.broadcastTransmit(animated: animated);

		// The camera first moves onto the character, and the transmit effect or rebuild starts
		// only when that move completes.
		this.focusOnMe(true, () =>
		               {
			               ArrowCtrl.isfly = true;
                       
			               if (animated)
			               {
				               DisableTouch.begin();
				               
				               GameObject prefab = CommonUI.loadPrefabFromAssetBundle("Effects", "cibangchuanshong_eff2");
				               GameObject obj = (GameObject)GameObject.Instantiate(prefab);
				               CommonUI.addChild(this.scene, obj);
				               obj.transform.position = this.myCharacter.transform.position;
				               obj.transform.eulerAngles = this.myCharacter.transform.eulerAngles;
				               GameObject.Destroy(obj, 2f);
				               
				               Utils.runAfterDelay(() =>
				                                   {
					                                   // At 0.75s the character is lifted out of sight,
					                                   // before the rebuild at 1.85s; the effect object
					                                   // destroys itself at 2s.
					                                   this.myCharacter.transform.Translate(0f, 100f, 0f);
				                                   },
				                                   0.75f);
				               
				               Utils.runAfterDelay(() =>
				                                   {
					                                   this.helloWorld();
				                                   },
				                                   1.85f);
				               
				               AudioPlayer.current.playSound("transmit", 1.0f);
			               }
			               else
			               {
				               // Without animation the world is rebuilt at once, with no effect or
				               // sound.
				               this.helloWorld();
			               }
		               });
	}
    
    public void focusOnMe(bool animation, System.Action completion = null)
	{
		this.gameCamera.moveCameraToObj(this.myCharacter.gameObject, animation, completion);
	}

	public void goIntoHome(string owner)
	{
		BuildingInfo buildingInfo = new BuildingInfo();
		buildingInfo.owner = owner;
		buildingInfo.estateType = (int)EstateManager.kEstateType.villa;

		this.goIntoRoom(buildingInfo);
	}

	public void goIntoRoom(BuildingInfo buildingInfo)
	{
		// A null building info does nothing, and no room scene is pushed.
		if (buildingInfo != null)
		{
			VariableBridge.RoomSceneBridge roomSceneBridge = VariableBridge.sharedBridge().roomSceneBridge;
			roomSceneBridge.buildingInfo = buildingInfo;
			
			roomSceneBridge.onEnter = () =>
			{
				// The map scene is hidden while the room scene is pushed and shown again on exit.
				// onExit checks for null because this controller may be destroyed before the room
				// closes.
				this.scene.SetActive(false);
			};
			
			roomSceneBridge.onExit = () =>
			{
				if (this.scene != null)
				{
					this.scene.SetActive(true);
				}
			};
			
			Director.pushScene("RoomScene");
		}
	}

	public void initInteractionBar()
	{
		SocketManager.sharedManager().fetchUserInteraction((Hashtable successInfo) =>
		                                                   {
			                                                   long dueTime = successInfo.valueForKey<long>("dueTime");
			                                                   bool isInteracting = successInfo.valueForKey<bool>("isInteracting");
			                                                   int targetHomeLevel = successInfo.valueForKey<int>("targetRoomLevel", defaultValue:1);
			                                                   
			                                                   // The completion handler is bound to the target room
			                                                   // level as it was when the interaction was fetched.
			                                                   this.interactionBar.onComplete.onClick = () =>
			                                                   {
				                                                   FurnitureInteractionRewardPanel panel = CommonUI.createUI<FurnitureInteractionRewardPanel>();
				                                                   panel.rewardChest = EstateManager.sharedManager().getRewardChest(targetHomeLevel);
			                                                   };
			                                                   
			                                                   // MEMO: there are 5 kind of action
			                                                   // we cannot mixed them together
			                                                   // So, use "isInteracting" to delimite
			                                                   // "none" and "being interaction"
			                                                   if (isInteracting)
			                                                   {
				                                                   this.interactionBar.startProgress(dueTime);
			                                                   }
			                                                   else
			                                                   {
				                                                   this.interactionBar.stopProgress();
			                                                   }
			                                                   
			                                                   UserData.sharedData().isInteracting = isInteracting;
		                                                   },
		                                                   null);
	}

	public Enemy findEnemy(string enemyId)
	{
		if (null == this.enemies)
		{
			return null;
		}

		for (int nIndex = 0; nIndex < this.enemies.Count; nIndex++)
		{
			Enemy enemy = this.enemies[nIndex];
			if (enemy.enemyId == enemyId)
			{
				return enemy;
			}
		}

		return null;
	}

	public Enemy findEnemy(int enemyType)
	{
		if (null == this.enemies)
		{
			return null;
		}
		
		for (int nIndex = 0; nIndex < this.enemies.Count; nIndex++)
		{
			Enemy enemy = this.enemies[nIndex];
			// Only living enemies match by type; one with hp at zero or below is skipped.
			if (enemy.enemyType == enemyType && enemy.hp > 0)
			{
				return enemy;
			}
		}
		
		return null;
	}

	public WorldBoss findBoss(string bossId)
	{
		WorldBoss[] boss = this.worldBossNode.GetComponentsInChildren<WorldBoss>();
		if (boss == null)
		{
			return null;
		}

		for (int nIndex = 0; nIndex < boss.Length; nIndex++)
		{
			WorldBoss oneBoss = boss[nIndex];
			if (oneBoss.info.bossId == bossId)
			{
				return oneBoss;
			}
		}

		return null;
	}

	public string findNearestRoadName()
	{
		// The search starts from the map width, so plates farther away than that never count, and
		// with no plates in range the result is an empty string.
		float minDist = (float)this.mapBuilder.mapSizeX;
		RoadPlate closestPlate = null;
		string roadName = string.Empty;

		RoadPlate[] roadPlates = this.mapNode.GetComponentsInChildren<RoadPlate>();
		if (roadPlates != null)
		{
			for (int nIndex = 0; nIndex < roadPlates.Length; nIndex++)
			{
				RoadPlate roadPlate = roadPlates[nIndex];
				float dist = Vector3.Distance(roadPlate.transform.position, this.myCharacter.transform.position);
				if (dist < minDist)
				{
					minDist = dist;
					closestPlate = roadPlate;
				}
			}
		}

		if (closestPlate != null)
		{
			roadName = closestPlate.roadName;
		}

		return roadName;
	}

	void didClickAnyWhere(GameObject go)
	{
		if (null == this.gameObject ||
		    !this.gameObject.activeInHierarchy)
		{
			return;
		}
		
		// Taps that hit a UI element or another collider are ignored, so only taps on open ground
		// move the character.
		if (CommonUI.isLastTouchHitAnything())
		{
			return;
		}
		
		Vector3 touchPos;
		Vector3 mousePos = Input.mousePosition;
		Vector3 clickPos = new Vector3(mousePos.x, Input.mousePosition.y, 5);
		touchPos = Camera.main.ScreenToWorldPoint(clickPos);

		// The tapped point is projected along the camera ray onto the ground plane; taps that land
		// outside the map's X or Z range are dropped.
		Vector3 targetPos = CommonUI.get3rdPointWithY(touchPos, this.gameCamera.transform.position, 1, false);
		
		if (targetPos.x < 0 || targetPos.x > this.mapBuilder.mapSizeX)
		{
			return;
		}
		if (targetPos.z < 0 || targetPos.z > this.mapBuilder.mapSizeZ)
		{
			return;
		}
		
		if (this.myCharacter.isComa())
		{
			return;
		}

		// Moves are refused while the character is in a coma.
		this.myCharacter.moveToPos(targetPos);
    }

	void createWorldBoss()
	{
		List<int> blockList = new List<int>();
		for (int nIndex = 0; nIndex < this.mapBuilder.blocks.Count; nIndex++)
		{
			MapBlock mapBlock = this.mapBuilder.blocks[nIndex];
			blockList.Add(mapBlock.blockId);
		}

		SocketManager.sharedManager().fetchWorldBossList(blockList, LocationManager.current.regionId,
		                                                 (Hashtable successInfo) =>
		                                                 {
			                                                 List<WorldBossInfo> bossList = successInfo.valueForKey<List<WorldBossInfo>>("bossList");
			                                                 if (null == bossList)
			                                                 {
				                                                 return;
			                                                 }
			                                                 
			                                                 foreach (WorldBossInfo bossInfo in bossList)
			                                                 {
				                                                 MapBrick mapBrick = this.mapBuilder.findBrick(bossInfo.currentPos);
				                                                 if (mapBrick != null)
				                                                 {
					                                                 GameObject prefab = Resources.Load("Prefab/WorldBoss") as GameObject;
					                                                 GameObject node = (GameObject)GameObject.Instantiate(prefab);
					                                                 CommonUI.addChild(this.worldBossNode, node);
					                                                 node.transform.position = mapBrick.transform.position + new Vector3(0, 1, 0);
					                                                 WorldBoss boss = node.GetComponent<WorldBoss>();
					                                                 if (boss != null)
					                                                 {
						                                                 boss.sceneController = this;
						                                                 boss.info = bossInfo;
					                                                 }
				                                                 }
			                                                 }
		                                                 },
		                                                 null);
	}

	void didRecvNotify_reloadMap(Notification noti)
	{
		// The task runs on CoroutineHelper rather than on this object, so it keeps waiting even
		// while this GameObject is inactive, which StartCoroutine on an inactive object cannot do.
		CoroutineHelper.current.StartCoroutine(this.reloadMapTask());
	}
	
	IEnumerator reloadMapTask()
	{
		// A reload request is ignored until guide flag 512 is set.
		if (!GuideController.current.getGuideFlag(512L))
		{
			yield break;
		}
		
		if (!SocketManager.sharedManager().gameChannel.isConnected())
		{
			// The teleport waits until the game channel is connected, the controller is active
			// again (for example back from a room) and the camera has left close mode.
			yield return new WaitUntil(() =>
			                           {
				                           return SocketManager.sharedManager().gameChannel.isConnected();
			                           });
		}
		
		yield return new WaitUntil(() =>
		                           {
			                           return this.gameObject.active;
		                           });
		
		if (this.gameCamera.closeMode)
		{
			yield return new WaitUntil(() =>
			                           {
				                           return !this.gameCamera.closeMode;
			                           });
		}
		
		this.startTransmit(false);
	}

	void didRecvNotify_refreshDailyData(Notification noti)
	{
		SocketManager.sharedManager().refreshUserDailyData(null, null);
		SocketManager.sharedManager().refreshUserFarmedMapPoint(null, null);
	}

	public void refreshButtons()
	{
		UserData userData = UserData.sharedData();
		int estateCount = userData.estate.buildingList.Count;
        estateBtn.SetActive(estateCount > 0);
        homeBtn.SetActive(estateCount > 0);

        // The auction button shows after guide flag 1024, with any estate or an open auction, or
        // else while there is at least one build quest.
        if (GuideController.current.getGuideFlag(1024L) ||
            estateCount > 0 || userData.estate.auctionId != AuctionInfo.kAuctionIdNone)
        {
            this.auctionBtn.SetActive(true);
        }
        else
        {
	        var quests = UserData.sharedData().getQuests(Quest.kType.build);
            this.auctionBtn.SetActive(quests.Count > 0);
        }
        this.backPackBtn.SetActive(GuideController.current.getGuideFlag(64L));

        // These level thresholds (2, 5, 9, 15) must match the unlocks in didRecvNotify_levelUp, so
        // a button appears the same way on load and on level-up.
        this.mapBtn.SetActive(UserData.sharedData().basic.level >= 2);
		this.refreshTransmitStatus();
        attackBtn.SetActive(UserData.sharedData().basic.level >= 5);
        guildBtn.SetActive(UserData.sharedData().basic.level >= 9);
        battleModeToggle.SetActive(UserData.sharedData().basic.level >= 15);

        btnContainer.repositionNow = true;
        // The mark is only switched on here; it is switched off when the quest list is opened.
        if (userData.hasCompletableDailyQuest())
        {
            questBtnMark.SetActive(true);
        }
        
        if (cheatNode != null)
        {
	        cheatNode.SetActive(userData.isSuper);        
        }
    }

	void didPressAttackBtn(GameObject go, bool isPressed)
	{
		if (isPressed)
		{
			this.myCharacter.createAttackRange();
		}
		else
		{
			this.myCharacter.destroyAttackRange();

			attackGuideBubble.SetActive(false);

			// The range preview is destroyed and the guide bubble hidden before the dead and coma
			// checks, so a release always clears them even when no attack follows.
			if (UserData.sharedData().resilience.dying)
			{
				OSD.showWarningOsd(Localization.Get("cannotAttackWhenDead"));
				return;
			}

			if (this.myCharacter.isComa())
			{
				return;
			}

			UIButton button = go.GetComponent<UIButton>();
			// The attack fires on release only while the button still reports Pressed, so dragging
			// the finger off the button before letting go cancels the attack.
			if (button.state == UIButtonColor.State.Pressed)
			{
				this.myCharacter.stopMove();

				Skill skill = this.myCharacter.createAttackSkill();
				this.myCharacter.shootMoney(skill);
				
				float interval = UserData.sharedData().currentCareer.attackInterval;

				for (int nIndex = 0; nIndex < this.myCharacter.buffList.Count; nIndex++)
				{
					Buff buff = this.myCharacter.buffList[nIndex];
					// Each buff divides the interval by one plus its attackFast, so a 1.0s
					// interval with a 0.25 buff becomes 0.8s, and a second 0.25 buff makes it
					// 0.64s.
					interval = interval / (1.0f + buff.attackFast);
				}

				for (int nIndex = 0; nIndex < this.myCharacter.debuffList.Count; nIndex++)
				{
					Debuff debuff = this.myCharacter.debuffList[nIndex];
					// Each debuff multiplies the interval by one plus its attackSlow, so 0.8s with
					// a 0.5 debuff becomes 1.2s. Debuffs are applied after all buffs.
					interval = interval * (1.0f + debuff.attackSlow);
				}

				RadialProgress radialProgress = this.attackBtn.GetComponentInChildren<RadialProgress>();
				BoxCollider maskCollider = radialProgress.GetComponentInChildren<BoxCollider>();
				// The mask collider swallows touches on the attack button while the cooldown ring
				// fills, and the completion callback turns it off again.
				maskCollider.enabled = true;

				radialProgress.startProgress(src: 0, dst: 1.0f, duration: interval,
				                             completion: () =>
				                             {
					                             maskCollider.enabled = false;
				                             });
			}
		}
	}

    public void didPressHomeBtn()
    {
        this.myCharacter.stopMove();
        goIntoHome(UserData.getId());
    }

	public void didPressEstateBtn()
	{
		this.myCharacter.stopMove();

		EstatePanel estatePanel = CommonUI.createUI<EstatePanel>();
		estatePanel.displayMode = EstatePanel.kDisplayMode.all;
		estatePanel.region = LocationManager.current.regionId;

		estateBtnGuideBubble.SetActive(false);
	}

	public void didPressAuctionBtn()
	{
		this.myCharacter.stopMove();
        
		CommonUI.createUI<AuctionPanel>("AuctionPanel", this.uiNormalNode);

		auctionBtnGuideBubble.SetActive(false);
	}

	public void didPressShopBtn()
	{
		this.myCharacter.stopMove();
	}

	public void didPressQuestBtn()
	{
        closeWorldChatPanel();
        this.myCharacter.stopMove();

        CommonUI.createUI<QuestListPanel>();

        this.questBtnMark.SetActive(false);
	}

	public void didPressBackPackBtn()
	{
        closeWorldChatPanel();
        this.myCharacter.stopMove();
        
		CommonUI.createUI<BackPackPanel>();

		backpackBtnGuideBubble.SetActive(false);
    }

	public void didPressFriendBtn()
	{
		this.closeWorldChatPanel();
        this.myCharacter.stopMove();

		CommonUI.createUI("FriendPanel");
	}

	public void didPressChatBtn()
	{
		this.myCharacter.stopMove();

		CommonUI.createUI("ChatPanel");
		this.chatBtn.SetActive(false);
    }

	public void didPressFocusBtn()
	{
		this.focusOnMe(true);
	}

	public void didPressMapBtn()
	{
		this.myCharacter.stopMove();

        MiniMapPanel miniMap = CommonUI.createUI<MiniMapPanel>();
        miniMap.entrance = MiniMapPanel.kEntrance.normal;

        mapBtnGuideBubble.SetActive(false);
    }

    public void didPressGuildBtn()
    {
        this.myCharacter.stopMove();
        this.closeWorldChatPanel();

        if (UserData.sharedData().hasGuild())
        {
            GuildInfo guild = UserData.sharedData().guild;
            if (UserData.sharedData().isGuildCaptain() && guild.level == 0)
            {
	            CommonUI.createUI<GuildBuildHallPanel>();
            }
            else
            {
                BuildingInfo buildingInfo = new BuildingInfo();
                buildingInfo.owner = guild.captain;
                buildingInfo.estateType = (int)EstateManager.kEstateType.guildHall;
                buildingInfo.uniquePos = guild.hallPos;
                this.goIntoRoom(buildingInfo);
            }

        }
        else
        {
	        CommonUI.createUI<GuildRecommendPanel>();
        }
    }
    
	public void didPressEmotionBtn()
	{
        this.myCharacter.stopMove();
        this.closeWorldChatPanel();
        
		CommonUI.createUI<EmotionPanel>();
	}
    
    public void didPressPetBtn()
    {
        this.myCharacter.stopMove();
        this.closeWorldChatPanel();
        
        CommonUI.createUI<PetPanel>();
    }

	public void didPressLocateBtn()
	{
		locateBtnGuideBubble.SetActive(false);
        
		// Once the transmit due time has passed, the player teleports back at once; before that, a
		// confirmation asks to cancel the pending transmit, and teleporting happens only after the
		// server agrees.
		if (Utils.isTimeArrived(LocationManager.current.transmitDueTime))
		{
			this.startTransmit(false);
		}
		else
		{
			OSD confirmOsd = CommonUI.createUI<OSD>("TransmitConfirm");
			confirmOsd.contextLabel.text = Localization.Get("cancelTransmitConfirm");
        	
			confirmOsd.btn2Block = (GameObject btn) => {
				SocketManager.sharedManager().cancelTransmit(
				(Hashtable successInfo) =>
				{
					this.startTransmit(false);
				},
				(Hashtable failureInfo) =>
				{
					SocketManager.showFailureOsd(failureInfo);
				});

				GameObject.Destroy(confirmOsd.gameObject);
            };
		}
	}

	public void didPressAuctionSeeBackBtn()
	{
		this.mapBuilder.seeLola = null;
		this.helloWorld();
	}

	public void didPressTransmitBtn(GameObject transmitBtn)
	{
		PropInfo propInfo = UserData.sharedData().inventory.getPropInfo(21);
		// Only a known stock of exactly zero blocks the action; a missing entry for item 21 still
		// opens the confirmation, and the server decides.
		if ((propInfo != null) && (propInfo.number == 0))
		{
			OSD.showWarningOsd(Localization.Get("notEnoughButterfly"));
		}
		else
		{
			OSD confirmOsd = CommonUI.createUI<OSD>("TransmitConfirm");
			confirmOsd.contextLabel.text = Localization.Get("transmitToAnywhere");

			confirmOsd.btn2Block = (GameObject btn) => {
				GameObject.Destroy(confirmOsd.gameObject);

				SocketManager.sharedManager().commitTransmitToAnywhere(
					(Hashtable successInfo) =>
					{
						this.startTransmit(true);
					},
					null);
			};
		}
	}

	void refreshTransmitStatus()
	{
		if (Utils.isTimeArrived(LocationManager.current.transmitDueTime))
		{
			// The first child of the transmit button is shown only while a transmit is still
			// pending.
			this.transmitBtn.transform.GetChild(0).gameObject.SetActive(false);
		}
		else
		{
			this.transmitBtn.transform.GetChild(0).gameObject.SetActive(true);
		}
	}
    
    public void onBattleModeToggleChange()
    {
        Setting.current.battleMode = UIToggle.current.value;

        UICamera uiCamera = gameCamera.GetComponent<UICamera>();

        if (UIToggle.current.value)
        {
            battleModeGuideBubble.SetActive(false);

            // In battle mode the Building and Player layers are removed from the event mask, so
            // taps go through them to the ground or to enemies; turning it off puts both back.
            uiCamera.eventReceiverMask &= ~(1 << (LayerMask.NameToLayer("Building")));
            uiCamera.eventReceiverMask &= ~(1 << (LayerMask.NameToLayer("Player")));
        }
        else
        {
            uiCamera.eventReceiverMask |= 1 << (LayerMask.NameToLayer("Building"));
            uiCamera.eventReceiverMask |= 1 << (LayerMask.NameToLayer("Player"));
        }
    }
    
    public void didPressPlayerHeadBtn(GameObject obj)
    {
        avatarGuideBubble.SetActive(false);
        closeWorldChatPanel();
        this.myCharacter.stopMove();

        CommonUI.createUI<SettingPanel>();
    }

    void didRecvNotify_levelUp(Notification noti)
    {
        int levelOld = noti.userInfo.valueForKey<int>("levelOld", 1);
        int levelNew = noti.userInfo.valueForKey<int>("levelNew", 1);

        // Each unlock fires only when this level-up crosses its threshold, so a jump from 1 to 6
        // unlocks both the map and the attack button at once.
        if ((levelOld < 2) &&
            (levelNew >= 2))
        {
            this.unlockButton(this.mapBtn);
            
            mapBtnGuideBubble.SetActive(true);
        }

        if ((levelOld < 5) &&
            (levelNew >= 5))
        {
            this.unlockButton(this.attackBtn, showMarkNew: false);
            
            attackGuideBubble.SetActive(true);
        }
        
        if ((levelOld < 9) &&
            (levelNew >= 9))
        {
            this.unlockButton(this.guildBtn);
        }

        if ((levelOld < 15) &&
            (levelNew >= 15))
        {
            this.unlockButton(this.battleModeToggle);

            battleModeGuideBubble.SetActive(true);
        }
        
        // The rating dialog appears at most once per level-up, even when several multiples of five
        // are crossed at once.
        if ((levelOld < 10 && levelNew >= 10)
            || (levelOld < 15 && levelNew >= 15)
            || (levelOld < 20 && levelNew >= 20)
            || (levelOld < 25 && levelNew >= 25)
            || (levelOld < 30 && levelNew >= 30)
            || (levelOld < 35 && levelNew >= 35)
            || (levelOld < 40 && levelNew >= 40)
            || (levelOld < 45 && levelNew >= 45)
            || (levelOld < 50 && levelNew >= 50))
        {
            RateAppDialog.show();
        }

        // NPCs are fetched again after every level-up; findNpc skips ids that already exist, so
        // only new NPCs are added.
        this.createQuestNpcs();
    }

    public void unlockButton(GameObject buttonObj, bool showMarkNew = true)
    {
        if (null == buttonObj)
        {
            return;
        }
        
        buttonObj.SetActive(true);
        
        if (showMarkNew)
        {
            UIMark mark = CommonUI.createUI<UIMark>("UIMarkNew", buttonObj);
            mark.overload = buttonObj;
        }
        
        // relocation
        this.btnContainer.repositionNow = true;
    }
    
    void closeWorldChatPanel()
    {
        // A hidden chat button means the chat panel is open; the hide callback is called to close
        // it.
        if (!chatBtn.activeSelf && (null != this.onClickBtnHideChat))
        {
            this.onClickBtnHideChat.Invoke(new GameObject());
        }
    }
    
    public void didPressSignBtn()
    {
        string url = UrlPath.signUrl;
        url += UserData.getId();
        Utils.openInAppWeb(url);
    }
    
    public void createQuestNpcs()
    {
        List<int> blockList = new List<int>();
        for (int nIndex = 0; nIndex < this.mapBuilder.blocks.Count; nIndex++)
        {
            MapBlock mapBlock = this.mapBuilder.blocks[nIndex];
            blockList.Add(mapBlock.blockId);
        }

        SocketManager.sharedManager().fetchMapNpcList(blockList, LocationManager.current.regionId,
                                                      (Hashtable successInfo) =>
                                                      {
                                                          if (successInfo.ContainsKey("userNpc"))
                                                          {
                                                              List<int> userNpcList = successInfo["userNpc"] as List<int>;
                                                              if (null != userNpcList)
                                                              {
                                                                  for (int nIndex = 0; nIndex < userNpcList.Count; nIndex++)
                                                                  {
                                                                      int npcId = userNpcList[nIndex];
                                                                      
                                                                      Npc npc = this.findNpc(npcId);
                                                                      if (null == npc)
                                                                      {
                                                                          npc = this.createNpc(npcId);
                                                                          
                                                                          // User NPCs are placed at random within 10 units of
                                                                          // the beacon. World NPCs go one unit above their
                                                                          // brick and fall back to the same random spot when
                                                                          // the brick is not loaded.
                                                                          Vector2 p = Random.insideUnitCircle * 10;
                                                                          Vector3 v = new Vector3(p.x, 0, p.y);
                                                                          npc.transform.position = this.beaconNode.transform.position + v;
                                                                          this.npcs.Add(npc);
                                                                      }
                                                                  }
                                                              }
                                                          }
                                                          
                                                          if (successInfo.ContainsKey("worldNpc"))
                                                          {
                                                              var worldNpcList = successInfo["worldNpc"] as List<KeyValuePair<int, UniquePos>>;
                                                              if (null != worldNpcList)
                                                              {
                                                                  for (int nIndex = 0; nIndex < worldNpcList.Count; nIndex++)
                                                                  {
                                                                      var worldNpcInfo = worldNpcList[nIndex];
                                                                      
                                                                      int npcId = worldNpcInfo.Key;
                                                                      UniquePos worldNpcPos = worldNpcInfo.Value;
                                                                      
                                                                      Npc npc = this.findNpc(npcId);
                                                                      if (null == npc)
                                                                      {
                                                                          npc = this.createNpc(npcId);
                                                                          
                                                                          MapBrick brick = this.mapBuilder.findBrick(worldNpcPos);
                                                                          if (brick != null)
                                                                          {
                                                                              npc.transform.position = brick.transform.position + new Vector3(0, 1, 0);
                                                                          }
                                                                          else
                                                                          {
                                                                              Debug.LogErrorFormat("cannot find brick {0}-{1}-({2},{3})-{4}",
                                                                                                   worldNpcPos.regionId, worldNpcPos.blockId,
                                                                                                   worldNpcPos.brickX, worldNpcPos.brickZ, 
                                                                                                   worldNpcPos.mapLayer);

                                                                              Vector2 p = Random.insideUnitCircle * 10;
                                                                              Vector3 v = new Vector3(p.x, 0, p.y);
                                                                              npc.transform.position = this.beaconNode.transform.position + v;
                                                                          }
                                                                          
                                                                          this.npcs.Add(npc);
                                                                      }
                                                                  }
                                                              }
                                                          }
                                                          
                                                          // bind Quest for acceptableQuest, onGoingQuest
                                                          this.bindOnGoingQuests();
                                                          
                                                          // once enough quests are completed, no acceptable quests are bound
                                                          if (!UserData.sharedData().hasCompleteEnoughQuest())
                                                          {
                                                              this.bindAcceptableQuests();
                                                          }
                                                      },
		                                              null);
	}

	void bindOnGoingQuests()
	{
		foreach (Quest quest in UserData.sharedData().onGoingQuests)
		{
			if (quest.npcId > 0)
			{
				Npc npc = this.findNpc(quest.npcId);
				if (npc != null)
				{
					npc.bindQuest(quest);
				}
			}
		}
	}

	void bindAcceptableQuests()
	{
		List<int> blockList = new List<int>();
		for (int nIndex = 0; nIndex < this.mapBuilder.blocks.Count; nIndex++)
		{
			MapBlock mapBlock = this.mapBuilder.blocks[nIndex];
			blockList.Add(mapBlock.blockId);
		}

		SocketManager.sharedManager().fetchAcceptableQuests(blockList,  LocationManager.current.regionId,
		(Hashtable successInfo) =>
		{
			List<int> questIdList = successInfo.valueForKey<List<int>>("questList");
			if (questIdList != null)
			{
				foreach (int questId in questIdList)
				{
					int npcId = QuestManager.sharedManager().getQuestNpc(questId);
					if (npcId > 0)
					{
						Npc npc = this.findNpc(npcId);
						if (npc != null)
						{
							npc.bindQuest(quest: Quest.create(questId, string.Empty));
						}
					}
				}
			}
		},
		(Hashtable failureInfo) =>
		{
		});
	}

	Npc createNpc(int npcId)
	{
		// Id 0 gives null. Callers that use the result without checking it must not pass 0.
		if (npcId == 0)
		{
			return null;
		}
		
		GameObject prefab = Resources.Load("Prefab/Npc") as GameObject;
		GameObject node = (GameObject)GameObject.Instantiate(prefab);
		CommonUI.addChild(this.npcNode, node);
		
		Npc npc = node.GetComponent<Npc>();
		npc.npcId = npcId;
		npc.sceneController = this;

		return npc;
	}

	Npc createWildNpc(string name, int modelId, int color)
	{
		GameObject prefab = Resources.Load("Prefab/Npc") as GameObject;
		GameObject node = (GameObject)GameObject.Instantiate(prefab);
		CommonUI.addChild(this.npcNode, node);
		
		Npc npc = node.GetComponent<Npc>();
        npc.initAsWildNpc(name, modelId, color);
		npc.sceneController = this;
		
		return npc;
	}

	public Npc findNpc(int npcId)
	{
		foreach (Npc npc in this.npcs)
		{
			if (npc.npcId == npcId)
			{
				return npc;
			}
		}

		return null;
	}

	void createMerchant()
	{
        Npc npc = this.createWildNpc("商人艾尔", 80011, 1);
        if (null == npc)
        {
	        return;
        }

        npc.type = Npc.kNpcType.merchant;
        
        Vector2 p = Random.insideUnitCircle * 15;
        Vector3 v = new Vector3(p.x, 0, p.y);
        npc.transform.position = this.myCharacter.transform.position + v;
        
        this.npcs.Add(npc);
    }

	void createHandInNpc()
	{
        var npc = createNpc((int)Npc.FixNpc.FairyQueen);
        if (null == npc)
        {
	        return;
        }
        
    	Vector2 p = Random.insideUnitCircle * 8;
    	Vector3 v = new Vector3(p.x, 0, p.y);
    	npc.transform.position = this.myCharacter.transform.position + v;

        GameObject prefab = CommonUI.loadPrefabFromAssetBundle("Effects", "DailyQuestAcceptableMark");
        GameObject obj = (GameObject)GameObject.Instantiate(prefab);
        CommonUI.addChild(npc.gameObject, obj);
        
    	npc.customAction = () =>
    	{
	    	var panel = CommonUI.createUI<HandInPanel>();
	    	panel.npc = npc;
    		
    		AudioPlayer.current.playSound("openPanel", 1.0f);
    	};
    	
    	this.npcs.Add(npc);
	}

	void createCars()
	{
		foreach (MapBrick brick in this.mapBuilder.bricks.Values)
		{
			if (AlongRoad.isRoadBrick(brick.brickId))
			{
				// Each road brick gets a car with a 0.3% chance, so roughly 3 cars per 1000 road
				// bricks. A missing prefab stops the whole loop.
				if (Random.value < 0.003f)
				{
					var prefab = Resources.Load("Prefab/AlongRoad") as GameObject;
					if (null == prefab)
					{
						return;
					}
					
					var node = (GameObject)GameObject.Instantiate(prefab);
					CommonUI.addChild(this.carNode, node);
					
					node.transform.position = new Vector3(brick.transform.position.x, 1, brick.transform.position.z);
				}
			}
		}
	}

	void createPlayers()
	{
		double startLo = this.mapBuilder.startLo;
		double startLa = this.mapBuilder.startLa;
		double endLo = this.mapBuilder.endLo;
		double endLa = this.mapBuilder.endLa;

		SocketManager.sharedManager().fetchMapPlayers(startLo, startLa, endLo, endLa,
		(Hashtable successInfo) =>
		{
			var playerIdList = successInfo.valueForKey("userList", defaultValue:(List<string>)null);
			if (null == playerIdList)
			{
				return;
			}

			// Player infos are loaded into the cache before nodes are created; ids already present
			// in the scene are skipped.
			PlayerCache.sharedCache().fetchPlayerInfoList(playerIdList, (List<PlayerInfo> playerList) =>
			{
				foreach (var playerId in playerIdList)
				{
					if (null == this.findOtherPlayer(playerId))
					{
						this.createOnePlayer(playerId);
					}
				}
			},
			false);
        },
        (Hashtable failureInfo) =>
        {
        	var errCode = failureInfo.valueForKey("errCode", 0);
        	Debug.LogErrorFormat("MainSceneController=> fetch players failed, errCode = {0}", errCode);
        });
	}

	OtherPlayer createOnePlayer(string playerId)
	{
		var prefab = Resources.Load("Prefab/OtherPlayer") as GameObject;
		var obj = (GameObject)GameObject.Instantiate(prefab);

		OtherPlayer player = obj.GetComponent<OtherPlayer>();
		player.userId = playerId;
		player.sceneController = this;
		// On these error paths the player is returned but never added to players or parented, so
		// later lookups will not find it.
		if (null == this.playerNode)
		{
			OSD.ShowOsd("err", "playerNode is null", "ok", null);
			return player;
		}
		
		if (null == obj)
		{
			OSD.ShowOsd("err", "player obj is null", "ok", null);
			return player;
		}
		
		this.players.Add(player);
		CommonUI.addChild(this.playerNode, obj);
		return player;
	}

	public OtherPlayer findOtherPlayer(string playerId)
	{
		if (null == this.players)
		{
			return null;
		}

		for (int nIndex = 0; nIndex < this.players.Count; nIndex++)
		{
			OtherPlayer player = this.players[nIndex];
			if (player.userId == playerId)
			{
				return player;
			}
		}

		return null;
	}

	public Player findPlayer(string targetId, int targetType)
	{
		Player player = null;

		// Our own id always resolves to myCharacter, whatever the type. Otherwise type 1 means
		// another player, 2 a boss, 3 an enemy and 4 ourself, and any other type gives null.
		if (targetId == UserData.getId())
		{
			return this.myCharacter;
		}

		switch (targetType)
		{
			case 4:
			{
				player = this.myCharacter;
				break;
			}
			case 1:
			{
				player = this.findOtherPlayer(targetId);
				break;
			}
			case 3:
			{
				player = this.findEnemy(targetId);
				break;
			}
			case 2:
			{
				player = this.findBoss(targetId);
				break;
			}
		}

		return player;
	}

	void didRecvNotify_playerActionBroadcast(Notification noti)
	{
		// Broadcasts are ignored while the map scene is hidden, for example inside a room.
		if (!this.scene.active)
		{
			return;
		}
		
		Hashtable userInfo = noti.userInfo;
		string userId = userInfo.valueForKey<string>("userId");
		int actionType = userInfo.valueForKey<int>("actionType");
		byte[] param = userInfo.valueForKey<byte[]>("paramBuffer");

		if (userId == UserData.getId())
		{
			this.myCharacter.actAsBroadcast(actionType, param);
		}
		else
		{
			OtherPlayer player = this.findOtherPlayer(userId);
			if (player != null)
			{
				player.actAsBroadcast(actionType, param);
			}
			else
			{
				// An unknown player is created only from action type 9; all other actions from
				// unknown players are dropped.
				if (actionType == 9)
				{
					player = this.createOnePlayer(userId);
					player.showCreateSelfEffect();
				}
			}
		}
	}
}
