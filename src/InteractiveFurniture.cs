/*
 * Lets a visitor occupy a furniture piece for a timed interaction. refreshInteractiveStatus
 * compares dueTime with the current time. While the piece is free, furniture in another player's
 * room shows an InteractionBubble, unless the local player is already interacting. While it is
 * occupied, the bubble is removed and the occupier is spawned beside the piece as a wandering
 * player. startInteraction stores the server's dueTime and refreshes every interactive piece in
 * the scene.
 */
using UnityEngine;
using System.Collections;

public class InteractiveFurniture : MonoBehaviour {

    public long totalTime = 3600;    // work time length
    public string occupier;
    public long dueTime;
    public InteractionBubble interactionBubble;

    Furniture _furniture;

    protected void Awake()
    {
        _furniture = GetComponent<Furniture>();
    }

    // Use this for initialization
    void Start () {
        refreshInteractiveStatus();
    }
    
    // Update is called once per frame
    void Update () {
    }

    public void refreshInteractiveStatus()
    {
        if (Utils.isTimeArrived(dueTime)) {
            // In the owner's own room nothing changes while the piece is free, and any existing
            // bubble stays.
            if (!_furniture.sceneController.isMyRoom()) {
                // isInteracting is one global flag, so once the player interacts anywhere, every
                // free piece drops its bubble.
                if (!isMeInteracting()) {
                    showInteractionBubble();
                } else {
                    cancelInteractionBubble();
                }
            }
        } else {
            cancelInteractionBubble();
            showInteractionPlayer(occupier);
        }
    }
    
    void showInteractionBubble()
    {
        if (null == interactionBubble) {
            interactionBubble = CommonUI.createUI<InteractionBubble>();
            interactionBubble.interaction = this;
            interactionBubble.furniture = _furniture;
            CommonUI.uiFollowObj(interactionBubble.gameObject, gameObject);
        }
    }

    void cancelInteractionBubble()
    {
        if (interactionBubble != null) {
            Destroy(interactionBubble.gameObject);
            interactionBubble = null;
        }
    }

    void showInteractionPlayer(string playerId)
    {
        if (!PlayerInfo.isValidPlayerId(playerId)) { return; }
        // Spawning is skipped when the occupier is already present, so repeated refreshes don't
        // duplicate the player.
        if (!_furniture.sceneController.isPlayerInRoom(playerId)) {
            OtherPlayer player = _furniture.sceneController.createPlayer(playerId);
            player.disableTouch = true;
            CommonUI.addChild(_furniture.gameObject, player.gameObject);
            // The player is placed 0.8 along the furniture's local x. If that lands outside the
            // room's inner bounds with a 0.1 margin, it moves 1.6 back to the other side;
            // otherwise it turns 180 degrees. With xWidth 10, x must stay between 0.9 and 9.1.
            player.transform.Translate(0.8f, 0, 0);
            float px = player.transform.position.x;
            float pz = player.transform.position.z;
            float d = 0.1f;
            if (px > _furniture.sceneController.xWidth - 1 + d || px < 1.0f - d || pz > _furniture.sceneController.zWidth - 1 + d || pz < 1.0f - d) {
                player.transform.Translate(-1.6f, 0, 0);
            } else {
                player.transform.Rotate(0, 180, 0);
            }
            // Setting parent keeps the world position computed above while moving the player under
            // playerNode.
            player.transform.parent = _furniture.sceneController.playerNode.transform;
            AIController ai = player.gameObject.AddComponent<AIController>();
            ai.interval = 5.0f;
            // The wander rectangle keeps one unit from each wall; in a 10 by 10 room, x and z run
            // from 1 to 9.
            Vector3 low = new Vector3(1.0f, 1.0f, 1.0f);
            Vector3 high = new Vector3(_furniture.sceneController.xWidth - 1, 1.0f, _furniture.sceneController.zWidth - 1);
            ai.addMoveInRect(0.5f, low, high);
        }
    }

    public void OnClick()
    {
        // Clicks without a bubble, such as on occupied furniture, are ignored.
        if (null == interactionBubble) { return; }
        showInteractionStartConfirm();
    }

    void showInteractionStartConfirm()
    {
        FurnitureInteractionStartConfirm panel = CommonUI.createUI<FurnitureInteractionStartConfirm>();
        panel.interactive = this;
    }

    public void startInteraction()
    {
        int estateType = _furniture.sceneController.buildingInfo.estateType;
        string owner = _furniture.sceneController.buildingInfo.owner;
        UniquePos uniquePos = _furniture.sceneController.buildingInfo.uniquePos;
        SocketManager.sharedManager().startFurnitureInteraction(
            _furniture.classify, estateType, owner, uniquePos,
            (Hashtable successInfo) => {
                occupier = UserData.getId();
                dueTime = successInfo.valueForKey<long>("dueTime", 0);
                MainSceneController.sharedController().initInteractionBar();
                // The flag is set before the refresh, so every free piece removes its bubble.
                UserData.sharedData().isInteracting = true;
                refreshAllInteractiveFurniture();
                // update quest
                var questList = UserData.sharedData().getQuests(Quest.kType.work);
                for (int i = 0; i < questList.Count; ++i) {
                    var quest = (Quest_Work)questList[i];
                    quest.updateProgress();
                }
            },
            (Hashtable failureInfo) => {
                SocketManager.showFailureOsd(failureInfo);
            }
            );
    }

    void refreshAllInteractiveFurniture()
    {
        // GetComponentsInChildren skips inactive objects, so hidden furniture is not refreshed.
        foreach (var f in _furniture.sceneController.scene.GetComponentsInChildren<InteractiveFurniture>()) {
            f.refreshInteractiveStatus();
        }
    }

    bool isMeInteracting()
    {
        return UserData.sharedData().isInteracting;
    }
}
