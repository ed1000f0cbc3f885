/*
 * Builds and runs one room scene. Awake registers the controller in the shared bridge so other
 * components can reach it through sharedController. Start then asks the server for the room and,
 * from the reply, lays out floor, wall, furniture, grid and NPCs in that order; each step relies
 * on xWidth and zWidth, which configRoomSize sets first. After the build it adds an estate-type
 * controller component to the same GameObject. Later events, such as luxury changes and edit-mode
 * toggles, reach those components through SendMessage. The furnitures, players and npcs lists hold
 * what was created, so lookups search them instead of the scene.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// 房间场景控制器
/// </summary>
public class RoomSceneController : MonoBehaviour
{
    public GameObject scene;
    public GameObject draggingFurniture;

    //Button
    public GameObject leaveBtn;
    public GameObject editBtn;
    public GameObject storageBtn;
    public GameObject ownerBoard;
    public GameObject msgBoardBtn;
    public GameObject reputationBar;
    public GameObject playerNode;   //玩家节点
    public GameObject npcNode;  //NPCs节点
    public GameObject shopkeeperPrefab; //店员
    public UILabel ownerNameLabel;   //房主名称
    public UILabel reputationLabel;
    public UISprite estateTypeIcon;
    public UISprite reputationSp;

    //Furniture and room
    public GameObject floorNode;
    public GameObject wallNode;
    public GameObject floorGridNode;
    public GameObject furnitureNode;
    public GameObject furniturePrefab;
    public GameObject bubbleNode;
    public MoneyNode moneyNode;

    /// <summary>
    /// Taken from the server reply (default 1) and used with the estate type to look up the room
    /// size.
    /// </summary>
    public int roomLevel = 0;
    public int roomLuxury = 0;
    public bool editMode = false;
    /// <summary>
    /// Set true only at the end of the fetchRoom success callback, once the whole room is built; it
    /// stays false if the fetch fails.
    /// </summary>
    public bool initDone = false;
    public BuildingInfo buildingInfo;

    /// <summary>
    /// 房间关联的数据模型
    /// </summary>
    private VariableBridge.RoomSceneBridge _bridge;

    [Header("Builder")]
    public int floorStyle = 0;
    public int wallStyle = 0;

    /// <summary>
    /// Tile counts along x and z; configRoomSize always sets both to the same value, so rooms are
    /// square.
    /// </summary>
    public int xWidth;
    public int zWidth;
    
    [Header("Quest")]
    public RoomQuestNode questNode;

    /// <summary>
    /// 当前所有的家具
    /// </summary>
    public List<Furniture> furnitures = new List<Furniture>();

    /// <summary>
    /// 房间内其他玩家
    /// </summary>
    public List<OtherPlayer> players = new List<OtherPlayer>();

    /// <summary>
    /// 房间内NPCs
    /// </summary>
    public List<Npc> npcs = new List<Npc>();
    
    /// <summary>
    /// Returns whatever controller the bridge holds, which is this one only after its Awake has run
    /// and until OnDestroy clears the bridge.
    /// </summary>
    public static RoomSceneController sharedController()
    {
        return VariableBridge.sharedBridge().roomSceneBridge.sceneController;
    }

    protected void Awake()
    {
        this._bridge = VariableBridge.sharedBridge().roomSceneBridge;
        // The controller is stored before onEnter runs, so an onEnter callback can already reach
        // it through sharedController.
        this._bridge.sceneController = this;
        if (null != this._bridge.onEnter)
        {
            this._bridge.onEnter();
        }
        // Copied after onEnter, so a handler that changes the bridge's buildingInfo there decides
        // which room is fetched in Start.
        this.buildingInfo = this._bridge.buildingInfo;

        UIEventListener.Get(this.leaveBtn).onClick += this.didPressLeaveBtn;
        // Assigning with = replaces any earlier click handler on this button, while the leave
        // button's handler is added alongside existing ones.
        UIEventListener.Get(this.msgBoardBtn).onClick = this.didPressMsgBoardBtn;

        this.initDone = false;
    }
    
    // Use this for initialization
    void Start ()
    {
        if (this.isMyRoom())
        {
            this.editBtn.SetActive(true);
            this.reputationBar.SetActive(true);
            this.reputationLabel.text = UserData.sharedData().basic.reputation.ToString();
        }
        else
        {
            this.editBtn.SetActive(false);
            this.reputationBar.SetActive(false);            

            // A visitor in a room whose owner is empty or kPlayerIdNone gets no message board
            // button, because the panel would have no owner to show.
            if (string.IsNullOrEmpty(this.buildingInfo.owner) ||
                PlayerInfo.kPlayerIdNone == this.buildingInfo.owner)
            {
                this.msgBoardBtn.SetActive(false);
            }
        }

        // The storage button appears only in edit mode, and the estate icon stays blank until the
        // room has loaded.
        this.storageBtn.SetActive(false);
        this.estateTypeIcon.spriteName = string.Empty;

        // The loading panel stays up until one of the two callbacks below removes it.
        LoadingPanel.show();
        SocketManager.sharedManager().fetchRoom(this.buildingInfo.estateType, this.buildingInfo.owner,
            this.buildingInfo.uniquePos,
            delegate(Hashtable successInfo)
            {
                // Missing keys fall back to 1 for level, floor and wall; missing furniture or NPC
                // lists come back as null.
                this.roomLevel = successInfo.valueForKey("level", 1);
                this.floorStyle = successInfo.valueForKey("floor", 1);
                this.wallStyle = successInfo.valueForKey("wall", 1);                

                List<Hashtable> functionalFurnitureInfos =
                    successInfo.valueForKey<List<Hashtable>>("functionalItems", null);
                List<Hashtable> decorationFurnitureInfos =
                    successInfo.valueForKey<List<Hashtable>>("decorations", null);
                List<Hashtable> npcInfos = successInfo.valueForKey<List<Hashtable>>("npcInfos", null);                

                // Size must be set first because the floor, wall and grid builders and the CSV
                // file names all read xWidth and zWidth.
                this.configRoomSize();
                this.createDefaultFloor();
                this.createDefaultWall();
                this.createFurnitures(functionalFurnitureInfos, true);
                this.createFurnitures(decorationFurnitureInfos, false);
                this.createFloorGrid();
                this.createNpcs(npcInfos);

                // Runs only after furniture and NPCs exist, so the added estate controller starts
                // with a populated room.
                this.initEstateController();

                // Builds the sprite name from the estate type; for example, type 30100 gives
                // "ui_estate_30100".
                this.estateTypeIcon.spriteName = string.Format("ui_estate_{0}", this.buildingInfo.estateType);                
                
                this.roomLuxury = successInfo.valueForKey<int>("roomLuxury", 0);
                
                LoadingPanel.remove();
                this.initDone = true;
            },
            delegate(Hashtable failureInfo)
            {
                // On failure only the loading panel is removed; nothing is built and initDone
                // stays false.
                Debug.LogError("RoomBuilder=> fetch room failed");
                LoadingPanel.remove();
            }
        );   
    }

    protected void OnDestroy()
    {
        // onExit runs before clearBridge so the callback still sees the bridge's data;
        // UnloadUnusedAssets then frees the prefabs loaded for this room.
        if (null != this._bridge.onExit)
        {
            this._bridge.onExit();
        }
        this._bridge.clearBridge();
        
        Resources.UnloadUnusedAssets();
    }
    
    // Update is called once per frame
	void Update ()
    {
	
	}
    
    /// <summary>
    /// Stores the new luxury, but the label animates over one second to the user's current
    /// reputation, not to luxury. A null tipTarget skips the fly effect. SendMessage reaches every
    /// component on this GameObject, including the estate controller added by initEstateController,
    /// and raises no error if none handles onLuxuryChange.
    /// </summary>
    public void refreshLuxury(int luxury, GameObject tipTarget = null)
    {
        this.roomLuxury = luxury;
        CommonUI.changeNumberTo(this.reputationLabel, UserData.sharedData().basic.reputation, 1f);
        if (null != tipTarget)
            this.showCollectReputationEffect(tipTarget);

        this.SendMessage("onLuxuryChange", SendMessageOptions.DontRequireReceiver);
    }

    private void showCollectReputationEffect(GameObject target)
    {
        // Without the prefab the effect is skipped silently.
        GameObject prefab = Resources.Load("Prefab/Component/MoneyFlyEffect") as GameObject;
        if (null == prefab)
        {
            return;
        }

        // The effect is parented to the UI camera, placed over the target, and its attractor is
        // moved to the reputation sprite so the effect travels toward the reputation bar.
        GameObject obj = NGUITools.AddChild(UICamera.mainCamera.gameObject, prefab);
        if (null != target)
            CommonUI.uiLayOnObj(obj, target);

        MoneyFlyEffect flyEffect = obj.GetComponent<MoneyFlyEffect>();
        if (null != flyEffect)
        {
            flyEffect.emitterType = MoneyFlyEffect.kEmitterType.indoorReputation;
            flyEffect.attractor.transform.position = reputationSp.transform.position;
        }
    }

    /// <summary>
    /// 获取房间信息，上传时使用
    /// </summary>
    public Hashtable getRoomInfo()
    {
        // Packs the room state for uploadMyRoom; "furnitures" holds the live list object, not a
        // copy.
        Hashtable hashtable = new Hashtable();
        hashtable["level"] = this.roomLevel;
        hashtable["floor"] = this.floorStyle;
        hashtable["wall"] = this.wallStyle;
        hashtable["furnitures"] = this.furnitures;
        hashtable["roomLuxury"] = this.roomLuxury;
        hashtable["buildingPos"] = buildingInfo.uniquePos;
        hashtable["estateType"] = buildingInfo.estateType;
        return hashtable;
    }

    public void uploadHome()
    {
        // The success callback is empty and no failure callback is passed, so this method reports
        // no result.
        SocketManager.sharedManager().uploadMyRoom(this.getRoomInfo(),
            delegate(Hashtable successInfo)
            {                
            },
            null
        ); 
    }

    public bool isMyRoom()
    {
        // String == compares by value, so this is true only when the logged-in user id equals the
        // building's owner id.
        string userId = UserData.getId();
        if (userId == this.buildingInfo.owner)
        {
            return true;
        }
        else
        {
            return false;
        }        
    }

    public void initEstateController()
    {
        // Checks run in order: one exact estate type, then EstateManager's shop and communal
        // tests, then another exact type. A type matching none adds no controller. Each call adds
        // a new component, so repeated calls stack controllers.
        if (this.buildingInfo.estateType == 30100)
        {
            gameObject.AddComponent<HomeController>();
        }
        else if (EstateManager.isShopBuilding(this.buildingInfo.estateType))
        {
            gameObject.AddComponent<ShopController>();
        }
        else if (EstateManager.isCommunalBuilding(this.buildingInfo.estateType))
        {
            gameObject.AddComponent<CommunalController>();
        }
        else if (this.buildingInfo.estateType == 3900100)
        {
            // GuildHallController
            gameObject.AddComponent<GuildHallController>();
        }
    }

    private void didPressLeaveBtn(GameObject btn)
    {
        Director.popScene("RoomScene");
    }
    
    public void didPressEditBtn()
    {
        // Reads UIToggle.current, so this must be called from a toggle's change callback. Entering
        // shows the storage button and grid, hides the bubbles by scaling them to zero, notifies
        // the GameObject's components and starts the furniture guide at the storage button.
        // Leaving reverses each visual change.
        if (UIToggle.current.value)
        {
            this.editMode = true;            
            this.storageBtn.SetActive(true);
            this.floorGridNode.SetActive(true);
            this.bubbleNode.transform.localScale = Vector3.zero;            

            this.SendMessage("onRoomEnterEditMode", SendMessageOptions.DontRequireReceiver);
            GuideController.current.triggerPutFurnitureGuide(Guide_PutFurniture.kStep.pressStorageBtn, this.storageBtn);
        }
        else
        {
            this.editMode = false;            
            this.storageBtn.SetActive(false);
            this.floorGridNode.SetActive(false);
            this.bubbleNode.transform.localScale = new Vector3(1f, 1f, 1f);

            this.SendMessage("onRoomExitEditMode", SendMessageOptions.DontRequireReceiver);            
        }
    }

    public void didPressStorageBtn()
    {
        StoragePanel storagePanel = CommonUI.createUI<StoragePanel>();

    }

    private void didPressMsgBoardBtn(GameObject btn)
    {
        MsgBoardPanel panel = CommonUI.createUI<MsgBoardPanel>();
        // Tells the panel whose message board to show.
        panel.owner = this.buildingInfo.owner;
    }

    public bool isRoomFull()
    {
        // The room counts as full once furnitureNode has (xWidth-1)*(zWidth-1) children, the cells
        // left after row 0 and column 0, which findEmptyPlace also skips. With width 8 that is 49:
        // at 48 children it is not full, at 49 it is. It counts child objects, not the cells each
        // piece covers.
        if ((xWidth - 1) * (zWidth - 1) > furnitureNode.transform.childCount)
        {
            return false;
        }
        else
        {
            return true;
        }
    }

    //计算房间大小
    private void configRoomSize()
    {
        // One size serves both axes. For size 8 the camera sits at (9.5, 7, 9.5) and can move
        // between 6 and 11 on x and z.
        this.xWidth = this.zWidth = EstateManager.sharedManager().getRoomSize(this.buildingInfo.estateType, this.roomLevel);

        RoomSceneCamera cam = Camera.main.GetComponent<RoomSceneCamera>();
        cam.transform.position = new Vector3(xWidth + 1.5f, 7.0f, zWidth + 1.5f);
        cam.moveLimit.xMin = 6.0f;
        cam.moveLimit.xMax = xWidth + 3;
        cam.moveLimit.zMin = 6.0f;
        cam.moveLimit.zMax = zWidth + 3;
    }

    private TextAsset getFloorMatrix(int floorStyle)
    {
        // Only xWidth goes into the name, which works because rooms are square; style 2 at size 8
        // gives "Room/Floor/Floor_Style2_Size8".
        string fileName = string.Format("Room/Floor/Floor_Style{0}_Size{1}", floorStyle, xWidth);
        TextAsset asset = Utils.loadCSVFromAssetBundle(fileName);
        return asset;
    }

    private TextAsset getWallMatrix(int wallStyle)
    {
        string fileName = string.Format("Room/Wall/Wall_Style{0}_Size{1}", wallStyle, xWidth);
        TextAsset asset = Utils.loadCSVFromAssetBundle(fileName);
        return asset;
    }

    public void createFloor(int floorStyle)
    {
        // Passes the style and controller to the floor's RoomWallFloor, so its buy and
        // resetDefault act on this room.
        floorNode.GetComponent<RoomWallFloor>().style = floorStyle;
        floorNode.GetComponent<RoomWallFloor>().sceneController = this;
        // Old tiles are destroyed first, so calling again swaps the style; if the CSV is missing,
        // the floor is left empty.
        NGUITools.DestroyChildren(floorNode.transform);

        TextAsset asset = getFloorMatrix(floorStyle);
        if (null == asset)
        {
            return;
        }

        // Matrix rows index z and columns index x; the CSV must have at least zWidth rows of
        // xWidth values each.
        List<List<int>> matrix = Utils.readMatrix(asset);        

        for (int row = 0; row < zWidth; row++)
        {
            List<int> rowList = matrix[row];

            for (int col = 0; col < xWidth; col++)
            {
                int tileId = rowList[col];

                // Each number is a prefab name in the "Home" bundle; a missing prefab leaves a gap
                // at that cell.
                GameObject prefab = CommonUI.loadPrefabFromAssetBundle("Home", tileId.ToString());
                if (null == prefab)
                {
                    continue;
                }
                GameObject obj = GameObject.Instantiate(prefab) as GameObject;
                CommonUI.addChild(floorNode, obj);
                // One unit per tile at height 0, while walls, grid and furniture sit at height 1.
                Vector3 pos = new Vector3((float)col, 0, (float)row);
                obj.transform.localPosition = pos;
                obj.name = string.Format("Floor({0},{1})", col, row);
            }
        }
    }

    public void createDefaultFloor()
    {
        createFloor(this.floorStyle);        
    }

    public void createWall(int wallStyle)
    {
        wallNode.GetComponent<RoomWallFloor>().style = wallStyle;
        wallNode.GetComponent<RoomWallFloor>().sceneController = this;

        NGUITools.DestroyChildren(wallNode.transform);
        TextAsset asset = getWallMatrix(wallStyle);
        if (null == asset)
        {
            return;
        }

        // Only the first two matrix rows are read, one for each wall edge.
        List<List<int>> matrix = Utils.readMatrix(asset);

        //遍历第一行
        for (int col = 0; col < xWidth; col++)
        {
            // Row 0 gives the tiles along x at z = 0; they are turned -90 degrees about y to face
            // into the room.
            int tileId = matrix[0][col];
            GameObject prefab = CommonUI.loadPrefabFromAssetBundle("Home", tileId.ToString());
            if (null == prefab)
            {
                continue;
            }
            GameObject obj = GameObject.Instantiate(prefab) as GameObject;
            CommonUI.addChild(wallNode, obj);
            Vector3 pos = new Vector3((float)col, 1f, 0f);
            obj.transform.localPosition = pos;
            obj.transform.localEulerAngles = new Vector3(0f, -90f, 0f);
            obj.name = string.Format("Wall({0},{1})", col, 0);
        }

        //遍历第二行
        for (int row = 1; row < zWidth; row++)
        {
            // Row 1 is indexed by z and starts at 1 so the corner (0,0), already taken by the x
            // wall, is not placed twice. With zWidth 8, entries 1 to 7 go to x = 0, z = 1 to 7.
            int tileId = matrix[1][row];
            GameObject prefab = CommonUI.loadPrefabFromAssetBundle("Home", tileId.ToString());
            if (null == prefab)
            {
                continue;
            }
            GameObject obj = GameObject.Instantiate(prefab) as GameObject;
            CommonUI.addChild(wallNode, obj);
            Vector3 pos = new Vector3(0, 1f, (float)row);
            obj.transform.localPosition = pos;
            obj.name = string.Format("Wall({0},{1})", 0, row);
        }
    }

    public void createDefaultWall()
    {
        createWall(this.wallStyle);
    }

    public void createFloorGrid()
    {
        for (int row = 0; row < zWidth; row++)
        {
            for (int col = 0; col < xWidth; col++)
            {                
                // One grid cell per floor tile at height 1; without the "FloorGrid" prefab no grid
                // is built.
                GameObject prefab = CommonUI.loadPrefabFromAssetBundle("Home", "FloorGrid");
                if (null == prefab)
                {
                    continue;
                }
                GameObject obj = GameObject.Instantiate(prefab) as GameObject;
                CommonUI.addChild(floorGridNode, obj);
                Vector3 pos = new Vector3((float)col, 1f, (float)row);
                obj.transform.localPosition = pos;
                obj.name = string.Format("FloorGrid({0},{1})", col, row);
            }
        }        
    }

    private void createFurnitures(List<Hashtable> furnitureData, bool functional)
    {
        // A null list builds nothing.
        if (null == furnitureData)
        {
            return;
        }

        foreach (Hashtable data in furnitureData)
        {
            int furnitureId = data.valueForKey<int>("id", 0);
            int x = data.valueForKey<int>("x", 0);
            int z = data.valueForKey<int>("z", 0);
            int r = data.valueForKey<int>("r", 0);

            // Entries with a missing or zero id are skipped. The others are marked purchased,
            // placed at local grid x and z with r degrees of y rotation, and added to furnitures
            // so lookups and getRoomInfo include them.
            if (furnitureId > 0)
            {
                GameObject obj = GameObject.Instantiate(furniturePrefab) as GameObject;
                Furniture furniture = this.initFurniture(obj, furnitureId);
                furniture.purchased = true;                
                CommonUI.addChild(furnitureNode, obj);
                Vector3 pos = new Vector3((float)x, 1, (float)z);
                obj.transform.localPosition = pos;
                obj.transform.localEulerAngles = new Vector3(0, (float)r, 0);
                this.furnitures.Add(furniture);
            }
        }
    }

    public Furniture initFurniture(GameObject furnitureObj, int furnitureId)
    {
        Furniture furniture = null;
        // The classify value picks the component subclass, and any unlisted value gets the base
        // Furniture.
        int classify = Furniture.getClassify(furnitureId);
        switch ((Furniture.kClassify)classify)
        {
            case Furniture.kClassify.moneyCat:
                {
                    furniture = furnitureObj.AddComponent<MoneyCat>();
                }
                break;
            case Furniture.kClassify.flowerCat:
            case Furniture.kClassify.combineCatWater:
            case Furniture.kClassify.combineCatFire:
            case Furniture.kClassify.cookCat:
            case Furniture.kClassify.wallFloorCat:
            case Furniture.kClassify.bathroomCat:
            case Furniture.kClassify.craftCat:
            case Furniture.kClassify.techCat:
            case Furniture.kClassify.woodCat:
            case Furniture.kClassify.tailorCat:
            case Furniture.kClassify.inkCat:
            {
                furniture = furnitureObj.AddComponent<CatWorker>();
            }
            break;
            case Furniture.kClassify.clothStatue:
            {
                furniture = furnitureObj.AddComponent<ClothStatue>();
            }
            break;
            case Furniture.kClassify.mountStatue:
            {
                furniture = furnitureObj.AddComponent<MountStatue>();
            }
            break;
            case Furniture.kClassify.rankStatue:
            {
                furniture = furnitureObj.AddComponent<RankStatue>();
            }
            break;
            case Furniture.kClassify.carWorkbench:
            case Furniture.kClassify.petWorkbench:
            case Furniture.kClassify.planeWorkbench:
            case Furniture.kClassify.clothWorkbench:
            case Furniture.kClassify.magicClothWorkbench:
            case Furniture.kClassify.stoneWorkbench:
            case Furniture.kClassify.flowerWorkbench:
            case Furniture.kClassify.earthenwareWorkbench:
            case Furniture.kClassify.woodWorkbench:
            case Furniture.kClassify.alchemyWorkbench:
            case Furniture.kClassify.bathroomWorkbench:
            case Furniture.kClassify.toyWorkbench:
            case Furniture.kClassify.applianceWorkbench:
            case Furniture.kClassify.digitalWorkbench:
            case Furniture.kClassify.classicFurnitureWorkbench:
            case Furniture.kClassify.modernFurnitureWorkbench:
            case Furniture.kClassify.furtureFurnitureWorkbench:
            case Furniture.kClassify.officeBuildingWorkbench:
            {
                furniture = furnitureObj.AddComponent<Workbench>();
            }
            break;
            case Furniture.kClassify.guildHallKeeper:
            {
                // 公会大厅管理员
                furniture = furnitureObj.AddComponent<GuildHallKeeper>();
            }
            break;
            case Furniture.kClassify.guildMerchant:
            {
                // 公会旅商
                furniture = furnitureObj.AddComponent<GuildMerchant>();
            }
            break;
            case Furniture.kClassify.guildTrader:
            {
                // 公会商店
                furniture = furnitureObj.AddComponent<GuildTrader>();
            }
            break;
            case Furniture.kClassify.guildRewarder:
            {
                // 公会任务员
                furniture = furnitureObj.AddComponent<GuildRewarder>();
            }
            break;
            case Furniture.kClassify.guildEnergyCollector:
            {
                // 收能量
                furniture = furnitureObj.AddComponent<GuildEnergyCollector>();
            }
            break;
            case Furniture.kClassify.guildInformer:
            {
                // 告示员
                furniture = furnitureObj.AddComponent<GuildInformer>();
            }
            break;
            default:
            {
                furniture = furnitureObj.AddComponent<Furniture>();
            }
            break;
        }

        if (null != furniture)
        {
            furniture.furnitureId = furnitureId;
            furniture.classify = classify;
            furniture.owner = this.buildingInfo.owner;            
            // Marked functional when classify is above 99000; for example, 99001 is functional and
            // 99000 is not. Parenting, placement and adding to furnitures are left to the caller.
            furniture.functional = (classify > 99000);            
        }
        return furniture;
    }

    public Vector3 findEmptyPlace()
    {
        // Searches every Furniture under scene, not only the furnitures list.
        Furniture[] furnitures = scene.GetComponentsInChildren<Furniture>();
        // Scans z and then x from 1 and returns the first cell that no furniture covers, comparing
        // rounded world x and z. If only (1,1) is taken, the result is (2,1,1).
        for (int row = 1; row < zWidth; row++)
        {
            for (int col = 1; col < xWidth; col++)
            {
                bool find = true;
                foreach (Furniture furniture in furnitures)
                {
                    Vector3 pos = furniture.transform.position;
                    if ((Mathf.RoundToInt(pos.x) == col) && (Mathf.RoundToInt(pos.z) == row))
                    {
                        find = false;
                        break;
                    }
                }
                if (find)
                {
                    return new Vector3((float)col, 1f, (float)row);
                }
            }
        }
        // When every cell is taken, (1,1,1) is returned even though it is occupied.
        return new Vector3(1, 1, 1);
    }

    public Vector3 findRandomPlace()
    {
        // Float range, not snapped to the grid; with width 8 both coordinates fall between 1 and
        // 7.
        float randomX = UnityEngine.Random.Range(1f, xWidth - 1f);
        float randomZ = UnityEngine.Random.Range(1f, zWidth - 1f);

        return new Vector3(randomX, 1f, randomZ);
    }

    public List<Furniture> findAllFurnitures(int classify)
    {
        // Linear scan of the furnitures list; the result is empty when nothing has that classify.
        List<Furniture> findList = new List<Furniture>();
        for (int i = 0; i < this.furnitures.Count; i++)
        {
            Furniture furniture = this.furnitures[i];
            if (furniture.classify == classify)
            {
                findList.Add(furniture);
            }
        }
        return findList;
    }

    public Furniture findAnyFurniture(int classify)
    {
        // Returns the first match in list order, or null.
        for (int i = 0; i < this.furnitures.Count; i++)
        {
            Furniture furniture = this.furnitures[i];
            if (furniture.classify == classify)
            {
                return furniture;
            }
        }
        return null;
    }

    /// <summary>
    /// 根据服务器物品id，寻找功能性家具
    /// </summary>
    public FunctionalFurniture findFunctionalFurniture(int uniqueId)
    {
        // Entries without a FunctionalFurniture component are skipped; the match is on the
        // server-side uniqueId.
        for (int i = 0; i < this.furnitures.Count; i++)
        {
            Furniture funFurniture = this.furnitures[i];
            FunctionalFurniture functional = funFurniture.GetComponent<FunctionalFurniture>();
            if (null != functional && functional.uniqueId == uniqueId)
            {
                return functional;
            }
        }
        return null;
    }

    public OtherPlayer createPlayer(string userId)
    {
        // The caller sets the position. There is no check against isPlayerInRoom, so creating the
        // same id twice adds two entries.
        GameObject prefab = Resources.Load("Prefab/OtherPlayer") as GameObject;
        GameObject obj = GameObject.Instantiate(prefab) as GameObject;
        CommonUI.addChild(playerNode, obj);
        float scale = 0.6f;
        obj.transform.localScale = new Vector3(scale, scale, scale);        

        OtherPlayer player = obj.GetComponent<OtherPlayer>();
        player.roomSceneController = this;
        player.userId = userId;
        player.inRoom = true;
        this.players.Add(player);
        return player;
    }

    public bool isPlayerInRoom(string userId)
    {
        // Exact string match against each player's userId.
        for (int i = 0; i < this.players.Count; i++)
        {
            var player = this.players[i];
            if (userId == player.userId)
            {
                return true;
            }
        }
        return false;
    }

    public Npc createNpc(int npcId)
    {
        if (0 == npcId)
        {
            // An id of 0 returns null. createNpcs skips such entries before it places the
            // NPC.
            return null;
        }

        // Unlike createPlayer, this does not add the NPC to npcs; createNpcs does that.
        GameObject prefab = Resources.Load("Prefab/Npc") as GameObject;
        GameObject obj = GameObject.Instantiate(prefab) as GameObject;
        CommonUI.addChild(this.npcNode, obj);

        float scale = 0.6f;
        obj.transform.localScale = new Vector3(scale, scale, scale);
        Npc npc = obj.GetComponent<Npc>();
        npc.npcId = npcId;
        npc.roomSceneController = this;
        npc.inRoom = true;
        return npc;
    }

    public Npc createWildNpc(string name, int modelId, int color)
    {
        GameObject prefab = Resources.Load("Prefab/Npc") as GameObject;
        GameObject obj = GameObject.Instantiate(prefab) as GameObject;
        CommonUI.addChild(this.npcNode, obj);

        float scale = 0.6f;
        obj.transform.localScale = new Vector3(scale, scale, scale);
        // Wild NPCs are never added to npcs, so findNpc and quest binding never see them.
        Npc npc = obj.GetComponent<Npc>();
        npc.initAsWildNpc(name, modelId, color);
        npc.roomSceneController = this;
        npc.inRoom = true;
        return npc;
    }

    /// <summary>
    /// 根据服务器数据创建NPC
    /// </summary>
    private void createNpcs(List<Hashtable> npcInfos)
    {
        // Entries with id 0 get a null from createNpc and are skipped.
        for (int i = 0; i < npcInfos.Count; i++)
        {
            Hashtable npcInfo = npcInfos[i];
            int npcId = npcInfo.valueForKey<int>("id", 0);
            int x = npcInfo.valueForKey<int>("x", 0);
            int z = npcInfo.valueForKey<int>("z", 0);
            int r = npcInfo.valueForKey<int>("r", 0);

            Npc npc = this.createNpc(npcId);            
            if (null == npc)
            {
                continue;
            }
            // Sets world position but local rotation, unlike furniture, which uses localPosition.
            npc.transform.position = new Vector3(x, 1, z);            
            npc.transform.localEulerAngles = new Vector3(0, r, 0);
            this.npcs.Add(npc);
        }

        // Quests are bound only after every NPC is in npcs, so each quest can find its NPC.
        this.bindOnGoingQuests();
    }

    /// <summary>
    /// 在房间寻找指定的NPC
    /// </summary>
    public Npc findNpc(int npcId)
    {
        // Returns the first NPC with that id, or null.
        foreach (var npc in this.npcs)
        {
            if (npc.npcId == npcId)
            {
                return npc;
            }
        }

        return null;
    }

    /// <summary>
    /// 绑定在该目的地的任务
    /// </summary>
    private void bindOnGoingQuests()
    {
        // Quests with npcId 0 or whose NPC is not in this room are skipped; several quests can
        // bind to the same NPC.
        foreach (Quest quest in UserData.sharedData().onGoingQuests)
        {
            if (quest.npcId > 0)
            {
                Npc npc = this.findNpc(quest.npcId);
                if (null != npc)
                {
                    npc.bindQuest(quest);
                }
            }
        }
    }
}
