/*
 * Shows a scrollable, pinch-zoomable city mini map. It fetches the map bounds, image URL and boss
 * pin data from the server, downloads the image, sizes the map texture, and then places pins for
 * the player, estates, hot buildings, communal facilities, bosses and quests according to the
 * entrance mode. Each pin keeps its coordinate and is placed with lolaToMapPos, which scales by
 * the current texture size, so any zoom change must reposition every pin. The scroller is moved to
 * the negative of a map point to centre that point, and adjustMapEdge clamps the result.
 * Kill-quest pins copy the nearest communal or boss pin, so those lists must be filled first.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

using DG.Tweening;
using UnityEngine;

public class MiniMapPanel : MonoBehaviour 
{
	/// <summary>
	/// Chooses which pins initCityMap creates: normal creates every kind, while player and
	/// moveHouse create only the estates of playerId.
	/// </summary>
	public enum kEntrance
	{
		normal,
		player,
		moveHouse,
	}

	public GameObject toggleNode;					// 跳转到toggle逻辑所在对象
	public GameObject communalToggleNode;			// 是否显示公共设施的toggle
	public GameObject bossToggleNode;				// 是否显示BOSS的toggle
	public GameObject estateBtnNode;				// 跳转到某地的按钮节点
	public GameObject questBtnNode;					// 跳转到某任务的按钮节点

	public GameObject playerPin;

	public GameObject communalPinPrefab;
	public GameObject bossPinPrefab;
	public GameObject estatePinPrefab;
	public GameObject questPinPrefab;

	public GameObject estateBtnPrefab;
	public GameObject questBtnPrefab;

	public UIGrid estateBtnContainer;
	public UIGrid questBtnContainer;

	public MyScrollView myScrollView;
	public UIScrollView scroller;
	public UITexture playerAvatar;
	public UITexture mapItem;

	public LBSCoordinate minLola;
	public LBSCoordinate maxLola;

	public string mapUrl;
	public int regionId;


	public kEntrance entrance;
	public string playerId;

	/// <summary>
	/// Public so the toggle components can read these lists and show or hide pins by rank or estate
	/// type. changeMapScale repositions every pin held here.
	/// </summary>
	[HideInInspector] public List<MapPin_Boss> bossPinList = new List<MapPin_Boss>();
	[HideInInspector] public List<MapPin_Communal> communalPinList = new List<MapPin_Communal>();
	[HideInInspector] public List<MapPin_Estate> estatePinList = new List<MapPin_Estate>();
	[HideInInspector] public List<MapPin_Estate> hotBuildingPinList = new List<MapPin_Estate>();
	[HideInInspector] public List<MapPin_Quest> questPinList = new List<MapPin_Quest>();

	[HideInInspector] public float enlarge = 4.0f;	// 地图的放大系数

	/// <summary>
	/// UI root size cached in Awake, used by adjustMapEdge to keep half a screen of map on each
	/// side of the view centre.
	/// </summary>
	private Vector2 rootSize;

	protected void Awake()
	{
		rootSize = CommonUI.getUIRootSize();
		regionId = LocationManager.current.regionId;
	}


	// Use this for initialization
	void Start () 
	{
		// Communal and boss pins are only created for the normal entrance, so their toggles are
		// hidden otherwise.
		if (entrance != kEntrance.normal)
		{
			communalToggleNode.SetActive(false);
			bossToggleNode.SetActive(false);
		}

		fetchMiniMapInfo();
	}



	// Update is called once per frame
	protected void Update ()
	{
		// Only touch input drives zoom here. detectKeyboard is not called.
		detectTouch();
	}

	protected void OnDestroy()
	{
		// Releases the downloaded map texture that initCityMap assigned to mapItem.
		UnityEngine.Object.Destroy(mapItem.mainTexture);
	}


	/// <summary>
	/// Two-stage load: the map info request comes first, then the image download, and only then
	/// does initCityMap build the pins. If the image fails to load, the panel destroys itself. If
	/// the server request fails, it only hides the loading panel and shows the failure message.
	/// </summary>
	private void fetchMiniMapInfo()
	{
		LoadingPanel.show(30, 0);

		SocketManager.sharedManager().fetchMiniMap(delegate(Hashtable successInfo) {
			minLola = successInfo.valueForKey<LBSCoordinate>("minLola");
			maxLola = successInfo.valueForKey<LBSCoordinate>("maxLola");
			mapUrl = successInfo.valueForKey<string>("url");
			var pinInfos = successInfo.valueForKey<List<Hashtable>>("pinInfos");

			ImageLoader.sharedLoader().startLoading(mapUrl, delegate(WWW response) {
				LoadingPanel.remove();
			    initCityMap(response.texture, pinInfos);
			}, delegate() {
				OSD.showWarningOsd(Localization.Get("miniMapLoadFailed"));
				Destroy(gameObject);
			});
		}, delegate(Hashtable failureInfo) {
			LoadingPanel.remove();
			SocketManager.showFailureOsd(failureInfo);
		});
	}


	// 初始化小地图的公共设施锚点
	private void initCommunalPin()
	{
		var regionId = LocationManager.current.regionId;
		var communalList = CommunalManager.sharedManager().getCommunalList(regionId);
		
		for (int i = 0; i < communalList.Count; i++)
		{
			var info = NGUITools.AddChild(mapItem.gameObject, communalPinPrefab);
			var pin = info.GetComponent<MapPin_Communal>();
			if (pin != null)
			{
				var communalId = communalList[i];
				var communalMgr = CommunalManager.sharedManager();

				pin.communalId = communalId;
				pin.lola = communalMgr.getLola(communalId, regionId);
				pin.cbdName = communalMgr.getCBDName(communalId, regionId);

				communalPinList.Add(pin);
				info.transform.name = pin.communalName;
				info.transform.localPosition = lolaToMapPos(pin.lola);
				
				// Only unique facilities start visible. The others stay hidden until their
				// MiniMapToggle_Communal is switched on.
				if (pin.communalType == CommunalManager.kCommunalType.unique)
				{
					info.SetActive(true);
				}
				else
				{
					info.SetActive(false);
				}
			}
		}
	}

	// 初始化小地图的Boss锚点
	private void initBossPin(List<Hashtable> pinInfos)
	{
		// Boss pins start inactive and are shown by MiniMapToggle_Boss per rank. There is no
		// bounds check here, so a coordinate outside the map is clamped onto its edge by
		// lolaToMapPos.
		foreach (var info in pinInfos)
		{
			var pinObj = NGUITools.AddChild(mapItem.gameObject, bossPinPrefab);
			pinObj.SetActive(false);

			var pin = pinObj.GetComponent<MapPin_Boss>();
			if (pin != null)
			{
				pin.lola = info.valueForKey<LBSCoordinate>("lola");
				pin.cbdName = info.valueForKey<string>("cbdName");
				pin.bossType = info.valueForKey<int>("bossType");

				bossPinList.Add(pin);
				pinObj.transform.name = pin.bossName;
				pinObj.transform.localPosition = lolaToMapPos(pin.lola);
			}
		}
	}

	// 初始化小地图的任务指示锚点
	private void initQuestPin()
	{
		// Kill-enemy and kill-boss placement reads communalPinList and bossPinList, so this must
		// run after initCommunalPin and initBossPin, as the normal branch of initCityMap does.
		initQuestPin_goSomewhere();
		initQuestPin_findSb();
		initQuestPin_killEnemy();
		initQuestPin_killBoss();

		// The quest button bar appears only when at least one quest pin was created. Reposition
		// lays out the buttons added to the grid.
		if (questPinList.Count > 0)
		{
			questBtnNode.SetActive(true);
			questBtnContainer.Reposition();
		}
	}

	private void initQuestPin_goSomewhere()
	{
		var quests = UserData.sharedData().getQuests(Quest.kType.goSomewhere);
		for (int i = 0; i < quests.Count; i++)
		{
			var quest = (Quest_GoSomewhere)quests[i];
			// Quests whose destination lies outside the map bounds get neither a pin nor a button.
			if (isLolaOutsideMap(quest.transmitLola))
			{
				continue;
			}

			var info = NGUITools.AddChild(mapItem.gameObject, questPinPrefab);
			info.SetActive(true);

			var pin = info.GetComponent<MapPin_Quest>();
			if (pin != null)
			{
				pin.lola = quest.transmitLola;
				pin.cbdName = quest.questName;
				pin.quest = quest;

				questPinList.Add(pin);
				info.transform.name = quest.questName;
				info.transform.localPosition = lolaToMapPos(pin.lola);


				// Each quest pin gets a matching button, linked through questBtn.pin, which
				// centres the map on that pin when clicked.
				var btn = NGUITools.AddChild(questBtnContainer.gameObject, questBtnPrefab);
				btn.SetActive(true);

				var questBtn = btn.GetComponent<MiniMapQuestBtn>();
				questBtn.pin = pin;
			}
		}
	}

	private void initQuestPin_findSb()
	{
		var quests = UserData.sharedData().getQuests(Quest.kType.findSb);
		for (int i = 0; i < quests.Count; i++)
		{
			var quest = (Quest_FindSb)quests[i];
			if (isLolaOutsideMap(quest.transmitLola))
			{
				continue;
			}
			
			var info = NGUITools.AddChild(mapItem.gameObject, questPinPrefab);
			info.SetActive(true);
			
			var pin = info.GetComponent<MapPin_Quest>();
			if (pin != null)
			{
				pin.pinType = MapPin.kPinType.quest;
				pin.lola = quest.transmitLola;
				pin.cbdName = quest.questName;
				pin.quest = quest;
				
				questPinList.Add(pin);
				info.transform.name = quest.questName;
				info.transform.localPosition = lolaToMapPos(pin.lola);
				
				
				var btn = NGUITools.AddChild(questBtnContainer.gameObject, questBtnPrefab);
				btn.SetActive(true);
				
				var questBtn = btn.GetComponent<MiniMapQuestBtn>();
				questBtn.pin = pin;

				// The find-somebody guide step is pointed at this button, once for each such quest
				// on the map.
				GuideController.current.triggerFindSbGuide(Guide_FindSb.kStep.pressPin, questBtn);
			}
		}
	}

	private void initQuestPin_killEnemy()
	{
		var quests = UserData.sharedData().getQuests(Quest.kType.killEnemy);
		for (int i = 0; i < quests.Count; i++)
		{
			var quest = (Quest_KillEnemy)quests[i];
			// Quests that can already be completed are skipped, as are those with enemyType 0.
			if (quest.status == Quest.kStatus.canComplete)
			{
				continue;
			}

			if (quest.enemyType == 0)
			{
				continue;
			}

			var spawnTypes = EstateManager.sharedManager().getSpawnEnemyEstateTypes(quest.enemyType);

			var shortList = new List<MapPin>();
			// Gathers the communal pins of every estate type that spawns this enemy. The quest pin
			// is placed on the one nearest the player; if none exist, no pin is made.
			foreach (var type in spawnTypes)
			{
				var list = findCommunalPinsWithEstateType(type);
				shortList.AddRange(list);
			}

			var closestPin = findClosestPin(shortList);
			if (closestPin != null)
			{
				var info = NGUITools.AddChild(mapItem.gameObject, questPinPrefab);
				info.SetActive(true);
				
				var pin = info.GetComponent<MapPin_Quest>();
				if (pin != null)
				{
					pin.pinType = MapPin.kPinType.quest;
					pin.lola = closestPin.lola;
					pin.cbdName = quest.questName;
					pin.quest = quest;

					questPinList.Add(pin);
					info.transform.name = quest.questName;
					info.transform.localPosition = lolaToMapPos(pin.lola);

					
					var btn = NGUITools.AddChild(questBtnContainer.gameObject, questBtnPrefab);
					btn.SetActive(true);

					var questBtn = btn.GetComponent<MiniMapQuestBtn>();
					questBtn.pin = pin;
				}
			}
		}
	}

	private void initQuestPin_killBoss()
	{
		var quests = UserData.sharedData().getQuests(Quest.kType.killBoss);
		for (int i = 0; i < quests.Count; i++)
		{
			var quest = (Quest_KillBoss)quests[i];
			if (quest.status == Quest.kStatus.canComplete)
			{
				continue;
			}

			// The quest pin copies the coordinate of the nearest boss pin of the required rank.
			// With no matching boss on the map, the quest is skipped.
			var shortList = findPinsWithBossRank(quest.bossRank);
			var closestPin = findClosestPin(shortList);
			if (closestPin != null)
			{
				var info = NGUITools.AddChild(mapItem.gameObject, questPinPrefab);
				info.SetActive(true);
				
				var pin = info.GetComponent<MapPin_Quest>();
				if (pin != null)
				{
					pin.pinType = MapPin.kPinType.quest;
					pin.lola = closestPin.lola;
					pin.cbdName = quest.questName;
					pin.quest = quest;

					questPinList.Add(pin);
					info.transform.name = quest.questName;
					info.transform.localPosition = lolaToMapPos(pin.lola);


					var btn = NGUITools.AddChild(questBtnContainer.gameObject, questBtnPrefab);
					btn.SetActive(true);
					
					var questBtn = btn.GetComponent<MiniMapQuestBtn>();
					questBtn.pin = pin;
				}
			}
		}
	}


	private void initPlayerPin()
	{
		var characterInfo = AvatarNode.current;
		playerAvatar.mainTexture = characterInfo.avatar.mainTexture;
	}


	// 初始化自己的房屋位置
	private void initEstatePin()
	{
		// The normal and moveHouse entrances set playerId to the current user before calling this.
		// The player entrance relies on playerId having been assigned from outside.
		if (string.IsNullOrEmpty(playerId))
		{
			return;
		}


		SocketManager.sharedManager().fetchUserEstates(playerId, LocationManager.current.regionId, delegate(Hashtable successInfo) {
			// 创建房屋的地图锚点
			var buildingList = successInfo.valueForKey<List<BuildingInfo>>("buildingList");
            if (buildingList == null)
                return;
			
			// Sorting by estateType groups the buttons by type in the grid. OrderBy is stable, so
			// the server order is kept within each type.
			buildingList = buildingList.OrderBy(building => building.estateType).ToList();
			
			for (int i = 0; i < buildingList.Count; i++)
			{
				var buildingInfo = buildingList[i];
				
				if (isLolaOutsideMap(buildingInfo.lola))
				{
					continue;
				}
				
				var info = NGUITools.AddChild(mapItem.gameObject, estatePinPrefab);
				info.SetActive(true);
				
				var pin = info.GetComponent<MapPin_Estate>();
				if (pin != null)
				{
					pin.lola = buildingInfo.lola;
					pin.buildingInfo = buildingInfo;
					
					estatePinList.Add(pin);
					info.transform.name = buildingInfo.name;
					info.transform.localPosition = lolaToMapPos(pin.lola);
					
					
					var btn = NGUITools.AddChild(estateBtnContainer.gameObject, estateBtnPrefab);
					btn.SetActive(true);

					var sprite = btn.GetComponent<UISprite>();
					// The button icon comes from the estate type, for example type 3 gives
					// "ui_estate_3".
					sprite.spriteName = string.Format("ui_estate_{0}", buildingInfo.estateType);


					// Touch is disabled while the scroller tweens for 0.3 s to the negative of the
					// pin position, which centres the pin. The pin's press action runs only once
					// the tween completes.
					UIEventListener.Get(btn).onClick = delegate(GameObject go) {
						DisableTouch.begin();
						scroller.transform.DOLocalMove(-pin.transform.localPosition, 0.3f).OnComplete(delegate() {
							DisableTouch.end();
							pin.didPressPin();
						});
					};
				}
			}

			// The estate button bar is shown when viewing another player's estates or when moving
			// house. It stays hidden for the current user's own normal view.
			if (playerId != UserData.getId() || entrance == kEntrance.moveHouse)
			{
				estateBtnNode.SetActive(true);
				estateBtnContainer.Reposition();
			}
		}, null);
	}


	private void initGuildBuildingPin()
	{
		// initCityMap calls this only for guild members who are not captain. The guild hall's pin
		// joins estatePinList but gets no button.
		if (!UserData.sharedData().hasGuild())
		{
			return;
		}

		var guildInfo = UserData.sharedData().guild;
		SocketManager.sharedManager().fetchBuildingInfo(UserData.sharedData().guild.hallPos, delegate(Hashtable successInfo) {
			var buildingInfo = successInfo.valueForKey<BuildingInfo>("buildingInfo");

			if (isLolaOutsideMap(buildingInfo.lola))
			{
				return;
			}
			
			var info = NGUITools.AddChild(mapItem.gameObject, estatePinPrefab);
			info.SetActive(true);
			
			var pin = info.GetComponent<MapPin_Estate>();
			if (pin != null)
			{
				pin.pinType = MapPin.kPinType.estate;
				pin.lola = buildingInfo.lola;
				pin.buildingInfo = buildingInfo;
				
				estatePinList.Add(pin);
				info.transform.name = buildingInfo.name;
				info.transform.localPosition = lolaToMapPos(pin.lola);
			}
		}, null);
	}


	private void initHotBuildingPin()
	{
		SocketManager.sharedManager().fetchHotEstates(0, LocationManager.current.regionId, delegate(Hashtable successInfo) {
			var buildingList = successInfo.valueForKey<List<BuildingInfo>>("buildingList");
            if (buildingList == null)
                return;

			Debug.Log(buildingList.Count);
			
			for (int i = 0; i < buildingList.Count; i++)
			{
				var buildingInfo = buildingList[i];
				
				if (isLolaOutsideMap(buildingInfo.lola))
				{
					continue;
				}

				// Buildings owned by the current user are skipped here; only pins in estatePinList
				// get a jump button.
				if (buildingInfo.owner == UserData.getId())
				{
					continue;
				}
				
				var info = NGUITools.AddChild(mapItem.gameObject, estatePinPrefab);
				info.SetActive(true);
				
				var pin = info.GetComponent<MapPin_Estate>();
				if (pin != null)
				{
					pin.lola = buildingInfo.lola;
					pin.buildingInfo = buildingInfo;
					
					hotBuildingPinList.Add(pin);
					info.transform.name = buildingInfo.name;
					info.transform.localPosition = lolaToMapPos(pin.lola);
				}
			}
		}, null);
	}


    // 初始化小地图
    private void initCityMap(Texture2D mapTexture, List<Hashtable> pinInfos)
	{
        // If the texture or mapItem is missing, only a warning is shown and no pins are created.
        if (mapTexture != null && mapItem != null)
		{
			mapItem.mainTexture = mapTexture;
			// MakePixelPerfect resets the widget to the texture's native size, which is then
			// scaled by enlarge; for example, 512 px wide at 4.0 gives 2048.
			mapItem.MakePixelPerfect();
			mapItem.width = (int)(mapItem.width * enlarge);
			mapItem.height = (int)(mapItem.height * enlarge);
			
			// 定位玩家的位置
			playerPin.SetActive(true);

			// The size must be set before positions are computed, because lolaToMapPos scales by
			// mapItem.width and height.
			playerPin.transform.localPosition = lolaToMapPos(MainSceneController.sharedController().myCharacter.lola);

			// Centres the view on the player, then clamps it so the map fills the screen.
			scroller.transform.localPosition = -playerPin.transform.localPosition;
			adjustMapEdge();

			// 初始化地图上的锚点
			initPlayerPin();

			switch (entrance)
			{
				case kEntrance.normal:
				{
					playerId = UserData.getId();
					initEstatePin();
					initHotBuildingPin();
					initCommunalPin();
					initBossPin(pinInfos);

					if (UserData.sharedData().hasGuild() && !UserData.sharedData().isGuildCaptain())
					{
						initGuildBuildingPin();
					}

					initQuestPin();
					break;
				}
				
				case kEntrance.player:
				{
					initEstatePin();
					break;
				}

				case kEntrance.moveHouse:
				{
					playerId = UserData.getId();
					initEstatePin();
					break;
				}
			}
		}
		else
		{
			OSD.showWarningOsd(Localization.Get("miniMapLoadFailed"));
		}
	}

	// 经纬度坐标转地图坐标
	private Vector3 lolaToMapPos(LBSCoordinate lola)
	{
		var deltaLo = maxLola.lo - minLola.lo;
		var deltaLa = maxLola.la - minLola.la;

		var x = (float)(mapItem.width * (lola.lo - minLola.lo) / deltaLo);
		var y = (float)(mapItem.height * (lola.la - minLola.la) / deltaLa);

		x = Mathf.Clamp(x, 0, mapItem.width);
		y = Mathf.Clamp(y, 0, mapItem.height);

		return new Vector3(x, y, 0);
	}

	// 地图坐标转经纬度坐标
	private LBSCoordinate mapPosToLola(Vector3 pos)
	{
		var deltaLo = maxLola.lo - minLola.lo;
		var deltaLa = maxLola.la - minLola.la;

		var lo = minLola.lo + deltaLo * (pos.x / mapItem.width);
		var la = minLola.la + deltaLa * (pos.y / mapItem.height);

		return new LBSCoordinate(lo, la);
	}

	// 是否在地图范围外的点
	private bool isLolaOutsideMap(LBSCoordinate lola)
	{
		// Bounds are inclusive, so a point exactly on the edge of the box counts as inside.
		if (lola.lo < minLola.lo || lola.la < minLola.la ||
		    lola.lo > maxLola.lo || lola.la > maxLola.la)
		    return true;
		
		return false;
	}

	// 根据某公共设施的类型，找到地图上全部类型相同的公共设施标记点
	private List<MapPin> findCommunalPinsWithEstateType(int estateType)
	{
		// Returns an empty list when no communal pin matches, which makes findClosestPin return
		// null.
		var shortList = new List<MapPin>();
		for (int i = 0; i < communalPinList.Count; i++)
		{
			var pin = communalPinList[i];
			if (estateType == pin.estateType)
			{
				shortList.Add(pin);
			}
		}
		
		return shortList;
	}

	// 根据Boss等级，找到地图上全部等级相同的Boss标记点
	private List<MapPin> findPinsWithBossRank(int bossRank)
	{
		var shortList = new List<MapPin>();
		for (int i = 0; i < bossPinList.Count; i++)
		{
			var pin = bossPinList[i];
			if (bossRank == pin.bossRank)
			{
				shortList.Add(pin);
			}
		}
		
		return shortList;
	}

	// 在地图中查找离主角最近的点
	private MapPin findClosestPin(List<MapPin> shortList)
	{
		// Distance is measured in map space from playerPin, so playerPin must already be placed.
		// Ties keep the earlier pin because the comparison is strict, and an empty list returns
		// null.
		float minDistance= 0.0f;
		MapPin closestPin = null;

		for (int i = 0; i < shortList.Count; i++)
		{
			var pin = shortList[i];
			var distance = Vector3.Distance(playerPin.transform.localPosition, pin.transform.localPosition);
			if (null == closestPin || distance < minDistance)
			{
				closestPin = pin;
				minDistance = distance;
			}
		}

		return closestPin;
	}
	
	
	// 检测用户手指的操作
	private void detectTouch()
	{
		// 检测双指手势，进行地图缩放
		if (Input.touchCount == 2) 
		{
			// Dragging is turned off during a pinch so the scroller does not pan. It comes back
			// only once every finger is lifted; a single touch leaves it as it is.
			myScrollView.GetComponent<UIDragScrollView>().enabled = false;

			Touch touchZero = Input.GetTouch(0);
			Touch touchOne = Input.GetTouch(1);
			
			// Find the position in the previous frame of each touch.
			Vector2 touchZeroPrevPos = touchZero.position - touchZero.deltaPosition;
			Vector2 touchOnePrevPos = touchOne.position - touchOne.deltaPosition;
			
			// Find the magnitude of the vector (the distance) between the touches in each frame.
			float prevTouchDeltaMag = (touchZeroPrevPos - touchOnePrevPos).magnitude;
			float touchDeltaMag = (touchZero.position - touchOne.position).magnitude;
			
			// Find the difference in the distances between each frame.
			float deltaMagnitudeDiff = touchDeltaMag - prevTouchDeltaMag;
			
			// Spreading the fingers from 200 to 250 px gives a diff of 50, which adds 1.0 to
			// enlarge. Pinching in lowers it.
			changeMapScale(deltaMagnitudeDiff * 0.02f);
		}
		else if (Input.touchCount == 0)
		{
			myScrollView.GetComponent<UIDragScrollView>().enabled = true;
		}
	}

	// 检测键盘的操作
	private void detectKeyboard()
	{
		bool flag = false;
		float delta = 0;

		if (Input.GetKey(KeyCode.Z))
		{
			flag = true;
			delta = -Time.deltaTime * 3;
		}
		else if (Input.GetKey(KeyCode.X))
		{
			flag = true;
			delta = Time.deltaTime * 3;
		}

		if (flag)
		{
			changeMapScale(delta);
			myScrollView.GetComponent<UIDragScrollView>().enabled = false;
		}
		else
		{
			myScrollView.GetComponent<UIDragScrollView>().enabled = true;
		}
	}


	private void changeMapScale(float deltaEnlarge)
	{
		// The negative scroller position is the map point at the view centre. Keeping its
		// coordinate lets the view stay centred on the same place after resizing.
		var midLola = mapPosToLola(-scroller.transform.localPosition);

		var oldWidth = mapItem.width;
		var oldHeight = mapItem.height;
		
		enlarge += deltaEnlarge;
		// Limits zoom to between 4x and 20x the texture's native size.
		enlarge = Mathf.Clamp(enlarge, 4.0f, 20f);

		// Resetting to native size first makes the new size absolute rather than compounding. For
		// example, a 512 px texture at enlarge 5 becomes 2560 wide.
		mapItem.MakePixelPerfect();
		mapItem.width = (int)(mapItem.width * enlarge);
		mapItem.height = (int)(mapItem.height * enlarge);

		var deltaWidth = mapItem.width - oldWidth;
		var deltaHeight = mapItem.height - oldHeight;

		// 更新地图上各锚点的位置
		playerPin.transform.localPosition = lolaToMapPos(MainSceneController.sharedController().myCharacter.lola);

		foreach (var pin in bossPinList)
		{
			pin.transform.localPosition = lolaToMapPos(pin.lola);
		}

		foreach (var pin in communalPinList)
		{
			pin.transform.localPosition = lolaToMapPos(pin.lola);
		}

		foreach (var pin in estatePinList)
		{
			pin.transform.localPosition = lolaToMapPos(pin.lola);
		}

		foreach (var pin in hotBuildingPinList)
		{
			pin.transform.localPosition = lolaToMapPos(pin.lola);
		}
		
		foreach (var pin in questPinList)
		{
			pin.transform.localPosition = lolaToMapPos(pin.lola);
		}

		// Re-centres on the coordinate that was at the view centre before zooming, then clamps to
		// the map edges.
		scroller.transform.localPosition = -lolaToMapPos(midLola);
		adjustMapEdge();
	}


	// 修正地图边缘溢出的问题
	private void adjustMapEdge()
	{
		var offset = scroller.transform.localPosition;
		
		// The centred map point is kept at least half a screen from each edge. For example, a
		// width of 4000 with a root width of 1280 clamps offset.x to [-3360, -640].
		offset.x = Mathf.Clamp(offset.x, -mapItem.width + rootSize.x / 2, -rootSize.x / 2);
		offset.y = Mathf.Clamp(offset.y, -mapItem.height + rootSize.y / 2, -rootSize.y / 2);
		
		scroller.transform.localPosition = offset;
	}
}
