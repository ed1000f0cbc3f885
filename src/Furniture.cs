/*
 * Base MonoBehaviour for one piece of furniture on a room grid. It loads its model from the Home
 * asset bundle and decides on a click whether to start editing, act for the owner or act for a
 * visitor. It also runs the edit cycle of drag, validity check and then buy, upload or delete,
 * with server calls made through SocketManager. RoomSceneController.sharedController() supplies
 * the shared state: the furnitures list used for overlap checks and collider toggling, the room
 * width limits, the HUD buttons and the luxury display. exitEditMode closes the cycle and removes
 * pieces that were never purchased. Subclasses override the virtual hooks and use the Npc and
 * player helpers at the end to populate themselves.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using System;
using DG.Tweening;

public class Furniture : MonoBehaviour {
    /// <summary>
    /// Category of a furniture id, as produced by getClassify. Plain categories are small numbers.
    /// Functional kinds are functional (99000) plus an offset, so moneyCat is 99001.
    /// </summary>
    public enum kClassify : int {
        /* 大类 */
        wall = 1,
        floor = 2,
        table = 3,
        chair = 4,
        bed = 5,
        wardrobe = 6,
        kitchen = 7,
        toilet = 8,
        television = 9,
        decoration = 10,
        
        clothStatue = 20,
        mountStatue = 30,

        rankStatue = 89,

        /* Functional Furniture */
        functional = 99000,
        moneyCat = functional + 01,
        flowerCat = functional + 02,
        combineCatWater = functional + 03,
        combineCatFire = functional + 4,
        cookCat = functional + 5,
        wallFloorCat = functional + 6,
        bathroomCat = functional + 7,
        craftCat = functional + 8,
        techCat = functional + 9,
        woodCat = functional + 10,
        tailorCat = functional + 11,
        inkCat = functional + 12,

        /* Production Furniture */
        carWorkbench = functional + 13,
        petWorkbench = functional + 14,
        planeWorkbench = functional + 15,
        clothWorkbench = functional + 16,
        magicClothWorkbench = functional + 17,
        stoneWorkbench = functional + 18,
        flowerWorkbench = functional + 19,
        earthenwareWorkbench = functional + 20,
        woodWorkbench = functional + 21,
        alchemyWorkbench = functional + 22,
        bathroomWorkbench = functional + 23,
        toyWorkbench = functional + 24,
        applianceWorkbench = functional + 25,
        digitalWorkbench = functional + 26,

        classicFurnitureWorkbench = functional + 27,
        modernFurnitureWorkbench = functional + 28,
        furtureFurnitureWorkbench = functional + 29,

        officeBuildingWorkbench = functional + 36,

        /* guild */
        guildHallKeeper = functional + 30,
        guildMerchant = functional + 31,
        guildTrader = functional + 32,
        guildRewarder = functional + 33,
        guildEnergyCollector = functional + 34,
        guildInformer = functional + 35,
    };

    /// <summary>
    /// Catalog id. It is also the default modelId, the GameObject name set in Start, and the id
    /// passed to quests and PropManager.
    /// </summary>
    public int furnitureId;
    public int classify;
    /// <summary>
    /// Per-instance identity created in Awake. It is compared against other entries in
    /// sceneController.furnitures so this piece skips itself.
    /// </summary>
    public string guid;

    public string owner; // 如果属于我，则houseOwner == UserData.userId
    public GameObject model;
    public GameObject bottomIndicatorValid;
    public GameObject bottomIndicatorInvalid;
    public GameObject nameBoardPlaceholder;
    public FurnitureEditBoard editBoard;
    public FurnitureNameBoard nameBoard;

    public RoomSceneController sceneController;

    /// <summary>
    /// Last confirmed local position and Y rotation in whole degrees. resetPos restores them when
    /// an edit is cancelled.
    /// </summary>
    public Vector3 originPos;
    public int originRotation;

    public bool editMode;
    public bool functional;
    /// <summary>
    /// While false, exitEditMode destroys the object. buy sets it on server success, and the edit
    /// board uses it to choose between buy and upload and to allow deletion.
    /// </summary>
    public bool purchased;

    /// <summary>
    /// Awake runs before Start, so guid and sceneController exist before confirmPos or any edit
    /// call uses them.
    /// </summary>
    protected virtual void Awake() {
        guid = System.Guid.NewGuid().ToString();

        sceneController = RoomSceneController.sharedController();
    }

    /// <summary>
    /// Records the spawn placement as the origin, so a cancelled edit returns here, then loads the
    /// model.
    /// </summary>
    protected virtual void Start() {
        name = furnitureId.ToString();

        confirmPos();
        initModel();
    }
    
    /// <summary>
    /// While editing, the indicator under the piece is re-chosen every frame from isPosValid.
    /// </summary>
    protected virtual void Update() {
        if (editMode) {
            if (isPosValid()) {
                showBottomIndicatorValid();
            }
            else {
                showBottomIndicatorInvalid();
            }
        }
    }

    /// <summary>
    /// The name board is parented under the scene's bubble node rather than under this object, so
    /// it has to be destroyed explicitly.
    /// </summary>
    protected virtual void OnDestroy() {
        if (nameBoard != null) {
            Destroy(nameBoard.gameObject);   
        }
    }

    /// <summary>
    /// Asset name of the model in the Home bundle. It is virtual so a subclass can load a model
    /// other than its furnitureId.
    /// </summary>
    virtual public int modelId {
        get {
            return furnitureId;
        }
    }

    /// <summary>
    /// If the prefab is missing, the current model is left untouched. Otherwise the old model is
    /// destroyed and the new instance is parented under this object.
    /// </summary>
    public void initModel() {
        GameObject prefab = CommonUI.loadPrefabFromAssetBundle("Home", modelId.ToString());
        if (null == prefab) {
            return;
        }
        if (model != null) {
            Destroy(model);
        }
        model = Instantiate(prefab);
        model.name = "Model-" + modelId;
        CommonUI.addChild(gameObject, model);
    }

    /// <summary>
    /// Lazily creates an empty anchor `height` units above the piece and a name board that follows
    /// it. Repeated calls reuse both, only moving the anchor and changing the text, which is
    /// wrapped in NGUI color markup.
    /// </summary>
    public void showName(string name, float height = 1f) {
        if (null == nameBoardPlaceholder) {
            nameBoardPlaceholder = new GameObject("NameBoardPlaceholder");
            CommonUI.addChild(gameObject, nameBoardPlaceholder);
        }
        nameBoardPlaceholder.transform.localPosition = new Vector3(0f, height, 0f);

        if (null == nameBoard) {
            nameBoard = CommonUI.createUI<FurnitureNameBoard>("FurnitureNameBoard", sceneController.bubbleNode);
            CommonUI.uiFollowObj(nameBoard.gameObject, nameBoardPlaceholder);
        }
        nameBoard.name = string.Format("Nameboard-{0}", name);
        nameBoard.nameLabel.text = string.Format("[00F6FFFF]{0}[-]", name);
    }

    /// <summary>
    /// Compares owner as a string with the signed-in user's id.
    /// </summary>
    public bool isMine() {
        string userId = UserData.getId();
        if (userId == owner) {
            return true;
        }
        return false;
    }

    /// <summary>
    /// In scene edit mode, owners start editing this piece. Outside edit mode, owners get
    /// didPressInMyRoom. Visitors always get didPressInOtherRoom.
    /// </summary>
    public virtual void OnClick() {
        if (isMine()) {
            if (sceneController.editMode) {
                if (!editMode) {
                    enterEditMode();
                }
            }
            else {
                didPressInMyRoom();
            }
        }
        else {
            didPressInOtherRoom();
        }
    }

    /// <summary>
    /// Empty hooks for subclasses to react to a press in the owner's room or in someone else's
    /// room.
    /// </summary>
    virtual protected void didPressInMyRoom() { }
    virtual protected void didPressInOtherRoom() { }

    // Edit Mode

    public virtual void enterEditMode() {
        // A repeated call is ignored, so the board and the HUD changes happen once per edit
        // session.
        if (editMode) {
            return;
        }
        editMode = true;
        setDragEnable(true);
        // Turning off the other pieces' colliders keeps taps and drags from landing on them while
        // this piece is moved.
        setOtherFurnitureColliderEnable(false);

        // create near edit board
        editBoard = CommonUI.createUI<FurnitureEditBoard>();
        // The board gets a back reference so its buttons can call buy, upload, resetPos,
        // exitEditMode and delete on this piece.
        editBoard.furniture = this;
        CommonUI.uiFollowObj(editBoard.gameObject, gameObject);

        // Hides the edit, storage and leave buttons. exitEditMode brings them back.
        sceneController.editBtn.SetActive(false);
        sceneController.storageBtn.SetActive(false);
        sceneController.leaveBtn.SetActive(false);
        
        // Notifies the scene controller by message. DontRequireReceiver avoids an error if it has
        // no such method.
        sceneController.SendMessage("onFurnitureEnterEditMode", SendMessageOptions.DontRequireReceiver);
    }

    public virtual void exitEditMode() {
        if (!editMode) {
            return;
        }
        editMode = false;
        setDragEnable(false);
        setOtherFurnitureColliderEnable(true);

        cancelBottomIndicatorValid();
        cancelBottomIndicatorInvalid();

        // remove near edit board
        if (editBoard != null) {
            Destroy(editBoard.gameObject);
            editBoard = null;
        }

        // An unpurchased piece exists only for this edit session, so leaving edit mode removes it.
        // Unity's Destroy takes effect at the end of the frame, so the rest of this method still
        // runs.
        if (!purchased) {
            Destroy(gameObject);
        }

        // Edit and storage buttons return only in the user's own room. The leave button is always
        // restored.
        if ( sceneController.isMyRoom() ) {
            sceneController.editBtn.SetActive(true);
            sceneController.storageBtn.SetActive(true);
        }
        sceneController.leaveBtn.SetActive(true);

        sceneController.SendMessage("onFurnitureExitEditMode", SendMessageOptions.DontRequireReceiver);
    }

    /// <summary>
    /// Toggles the BoxCollider of every other listed piece, matched by guid. Each entry is expected
    /// to carry a BoxCollider.
    /// </summary>
    protected void setOtherFurnitureColliderEnable(bool val) {
        RoomSceneController controller = RoomSceneController.sharedController();
        if (controller != null) {
            foreach (var furniture in controller.furnitures) {
                if (furniture.guid != guid) {
                    furniture.GetComponent<BoxCollider>().enabled = val;
                }
            }
        }
    }

    virtual protected void onOtherFurnitureEdit (bool val) {
        GetComponent<BoxCollider>().enabled = false;
    }

    /// <summary>
    /// The clamp runs from 1 to width minus 1 on X and Z, the same band isPosValid accepts. For
    /// example, with xWidth 10 a drag stays between 1 and 9.
    /// </summary>
    void setDragEnable(bool val) {
        DragObj dragObj = GetComponent<DragObj>();
        if (dragObj != null) {
            dragObj.enabled = val;
            dragObj.clampRange = true;
            dragObj.xMin = 1.0f;
            dragObj.zMin = 1.0f;
            dragObj.xMax = sceneController.xWidth - 1;
            dragObj.zMax = sceneController.zWidth - 1;
        }
    }


    // Position

    public bool isPosValid() {
        // Valid means the integer cell lies strictly inside the room and no other listed piece
        // sits in the same cell. For example, with xWidth 10, x from 1 to 9 passes and 0 or 10
        // fails. Without a scene controller nothing is valid.
        if (null == sceneController) {
            return false;
        }
        Vector3Int myPos = new Vector3Int(transform.position);

        if (myPos.x <= 0 || myPos.z <= 0 || myPos.x >= sceneController.xWidth || myPos.z >= sceneController.zWidth) {
            return false;
        }

        // Two pieces clash only when their integer cells are equal.
        foreach (var furniture in sceneController.furnitures) {
            if (furniture.guid != guid) {
                Vector3Int v3i = new Vector3Int(furniture.transform.position);
                if (v3i.Equals(myPos)) {
                    return false;
                }
            }
        }
        return true;
    }

    /// <summary>
    /// Restores the origin saved by confirmPos. Only the rotation around Y is restored.
    /// </summary>
    public virtual void resetPos() {
        transform.localPosition = originPos;
        transform.localEulerAngles = new Vector3(0, originRotation, 0);
    }

    /// <summary>
    /// Rounds the Y angle to whole degrees, so 89.99 becomes 90. This matches the 90-degree turns
    /// of the edit board's rotate button.
    /// </summary>
    public void confirmPos() {
        originPos = transform.localPosition;
        originRotation = Mathf.RoundToInt(transform.localEulerAngles.y);
    }

    /// <summary>
    /// Saves the current placement as the origin before the request, so a later cancel returns to
    /// the place where the piece was bought.
    /// </summary>
    public virtual void buy(Action success = null, Action failure = null) {
        confirmPos();

        // The loading panel stays up until one of the two callbacks removes it.
        LoadingPanel.show();

        SocketManager.sharedManager().putFurniture(this, delegate (Hashtable successInfo) {
            LoadingPanel.remove();
            UserData.sharedData().updateMyInfo(successInfo);
            
            // This must be set before exitEditMode below, otherwise that call would destroy the
            // piece as unpurchased.
            purchased = true;

            int roomLuxury = successInfo.valueForKey<int>("roomLuxury");
            sceneController.refreshLuxury(roomLuxury, gameObject);

            // Only after purchase does the piece join the furnitures list used for overlap checks
            // and collider toggling.
            sceneController.furnitures.Add(this);

            exitEditMode();

            // 任务
            ArrayList questList = UserData.sharedData().getQuests(Quest.kType.putFurniture);
            // Put-furniture and put-cat quests are gathered into one list and each is cast to
            // Quest_PutFurniture, so both kinds must be of that type.
            questList.AddRange(UserData.sharedData().getQuests(Quest.kType.putCat));
            for (int i = 0; i < questList.Count; i++) {
                Quest_PutFurniture quest = (Quest_PutFurniture)questList[i];
                quest.updatePutCnt(furnitureId);
            }
            sceneController.questNode.refreshQuestItems();

            AudioPlayer.current.playSound("putFurniture");

            if (success != null) {
                success();
            }
        }, delegate(Hashtable failureInfo) {
            LoadingPanel.remove();
            SocketManager.showFailureOsd(failureInfo);

            if (failure != null) {
                failure();
            }
        });
    }

    /// <summary>
    /// Removes the piece locally before the server answers: it leaves the list, is destroyed at the
    /// end of the frame, and has edit mode closed, which restores the HUD. completion runs only on
    /// a successful reply.
    /// </summary>
    public virtual void delete(Action completion = null) {
        sceneController.furnitures.Remove(this);
        Destroy(gameObject);
        exitEditMode();

        LoadingPanel.show();

        SocketManager.sharedManager().deleteFurniture(this, delegate (Hashtable successInfo) {
            LoadingPanel.remove();
            UserData.sharedData().updateMyInfo(successInfo, 2048ul);

            int roomLuxury = successInfo.valueForKey<int>("roomLuxury");
            sceneController.refreshLuxury(roomLuxury);

            if (completion != null) {
                completion();
            }
        }, delegate(Hashtable failureInfo) {
            LoadingPanel.remove();
            SocketManager.showFailureOsd(failureInfo);
        });
    }

    /// <summary>
    /// For already purchased furniture. The new placement becomes the origin, edit mode closes, and
    /// the home layout is sent through the scene controller.
    /// </summary>
    public void upload() {
        confirmPos();
        exitEditMode();
        sceneController.uploadHome();

        AudioPlayer.current.playSound("putFurniture");
    }


    // pick up and put down

    public void OnPress(bool isPressed) {
        // NGUI press events mark this object as the scene's dragging furniture while it is held in
        // edit mode, and clear it on release.
        if (editMode) {
            if (isPressed) {
                Debug.Log("Furniture=> press start");
                RoomSceneController.sharedController().draggingFurniture = gameObject;
            }
            else {
                Debug.Log("Furniture=> press end");
                RoomSceneController.sharedController().draggingFurniture = null;
            }
        }
    }

    /// <summary>
    /// Called every frame from Update, so the null check creates the indicator only once. The
    /// invalid indicator is removed first so that only one shows. If the prefab fails to load,
    /// nothing is shown.
    /// </summary>
    void showBottomIndicatorValid() {
        cancelBottomIndicatorInvalid();

        if (null == bottomIndicatorValid) {
            GameObject prefab = CommonUI.loadPrefabFromAssetBundle("Home", "FurnitureIndicatorValid");
            if (null == prefab) {
                return;
            }
            bottomIndicatorValid = Instantiate(prefab);
            bottomIndicatorValid.name = "BottomIndicatorValid";

            BoxCollider collider = bottomIndicatorValid.GetComponent<BoxCollider>(); // 关掉container，避免遮挡物件点击
            if (collider != null) {
                collider.enabled = false;
            }

            CommonUI.addChild(gameObject, bottomIndicatorValid);
        }
    }

    /// <summary>
    /// Same as showBottomIndicatorValid, but with the invalid prefab.
    /// </summary>
    void showBottomIndicatorInvalid() {
        cancelBottomIndicatorValid();

        if (null == bottomIndicatorInvalid) {
            GameObject prefab = CommonUI.loadPrefabFromAssetBundle("Home", "FurnitureIndicatorInvalid");
            if (null == prefab) {
                return;
            }
            bottomIndicatorInvalid = Instantiate(prefab);
            bottomIndicatorInvalid.name = "BottomIndicatorInvalid"; 

            BoxCollider collider = bottomIndicatorInvalid.GetComponent<BoxCollider>(); // 关掉container，避免遮挡物件点击
            if (collider != null) {
                collider.enabled = false;
            }

            CommonUI.addChild(gameObject, bottomIndicatorInvalid);
        }
    }

    void cancelBottomIndicatorValid() {
        // Clearing the field lets the show method create a fresh indicator next time.
        if (bottomIndicatorValid != null) {
            Destroy(bottomIndicatorValid);
            bottomIndicatorValid = null;
        }
    }
    
    void cancelBottomIndicatorInvalid() {
        if (bottomIndicatorInvalid != null) {
            Destroy(bottomIndicatorInvalid);
            bottomIndicatorInvalid = null;
        }
    }

    /// <summary>
    /// Plays the purchase effect as a child and destroys it after 2 seconds. Nothing happens if the
    /// prefab is missing.
    /// </summary>
    public void showConfirmEffect() {
        GameObject prefab = CommonUI.loadPrefabFromAssetBundle("Effects", "BuyFurniture");
        if ( null == prefab ) {
            return;
        }
        GameObject effect = Instantiate(prefab) as GameObject;
        CommonUI.addChild(gameObject, effect);

        Destroy(effect, 2f);
    }

    /// <summary>
    /// The category sits in the digits above the last five, so 301234 gives 3 (table). When those
    /// digits fall in 9900–9999, only the last four digits are dropped instead: 990012345 gives
    /// 9900, then 99001, which is moneyCat.
    /// </summary>
    public static int getClassify(int furnitureId) {
        int cs = furnitureId / 100000;
        if (cs >= 9900 && cs < 10000) {
            cs = furnitureId / 10000;
        }
        return cs;
    }

    // --------------------------------------

    protected Npc createNpc(int npcId) {
        // Spawns the Npc prefab from Resources as a child at 0.6 scale, marks it as in-room with
        // touch disabled, and returns it for further setup by a subclass.
        var emptyGo = Resources.Load("Prefab/Npc") as GameObject;
        var go = Instantiate(emptyGo);
        CommonUI.addChild(gameObject, go);

        float s = 0.6f;
        go.transform.localScale = new Vector3(s, s, s);

        Npc npc = go.GetComponent<Npc>();
        npc.npcId = npcId;
        npc.roomSceneController = sceneController;
        npc.inRoom = true;
        npc.disableTouch = true;

        return npc;
    }

    /// <summary>
    /// Same setup as createNpc, but the npc is initialised from a name, model id and color instead
    /// of an npc id.
    /// </summary>
    protected Npc createWildNpc(string name, int modelId, int color) {
        var emptyGo = Resources.Load("Prefab/Npc") as GameObject;
        var go = Instantiate(emptyGo);
        CommonUI.addChild(gameObject, go);

        float s = 0.6f;
        go.transform.localScale = new Vector3(s, s, s);

        Npc npc = go.GetComponent<Npc>();
        npc.initAsWildNpc(name, modelId, color);
        npc.roomSceneController = sceneController;
        npc.inRoom = true;
        npc.disableTouch = true;

        return npc;
    }

    /// <summary>
    /// Same pattern for another player's avatar, identified by user id.
    /// </summary>
    protected OtherPlayer createPlayer(string userId) {
        var emptyGo = Resources.Load("Prefab/OtherPlayer") as GameObject;
        var go = Instantiate(emptyGo);
        CommonUI.addChild(gameObject, go);

        float s = 0.6f;
        go.transform.localScale = new Vector3(s, s, s);

        OtherPlayer player = go.GetComponent<OtherPlayer>();
        player.roomSceneController = sceneController;
        player.userId = userId;
        player.inRoom = true;
        player.disableTouch = true;

        return player;
    }
}
