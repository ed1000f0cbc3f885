/*
 * One row in the friend list shows a friend's name, level, place, reputation and head icon, and
 * wires six buttons to actions on that friend. The owning FriendPanel creates it, calls
 * initFriendItem with the PlayerInfo and sets friendPanel, and the handlers read both afterwards,
 * so they depend on that setup. Delete and transmit go through a confirm dialog and a server call
 * behind a loading overlay, and on success update the panel or the scene. Chat, gift, home and
 * estate open other screens or hand off to the scene controller.
 */
using UnityEngine;

public class FriendItem : MonoBehaviour {
    public UITexture playerIcon;
    public UILabel playerName;
    public UILabel playerLevel;
    public UILabel placeNameLabel;
    public UILabel reputationLabel;

    /// <summary>
    /// Set by initFriendItem; every button handler reads its id.
    /// </summary>
    public PlayerInfo playerInfo = null;

    public GameObject btnDelete;
    public GameObject btnChat;
    public GameObject btnGift;
    public GameObject btnHome;
    public GameObject btnNear;
    public GameObject estateBtn;

    public FriendPanel friendPanel = null;

    private void Start()
    {
        UIEventListener.Get(btnDelete).onClick = didDeleteFriend;
        UIEventListener.Get(btnChat).onClick = didSendMessageToFriend;
        UIEventListener.Get(btnGift).onClick = didGiftToFriend;
        UIEventListener.Get(btnHome).onClick = didGoFriendHome;
        UIEventListener.Get(btnNear).onClick = didGoFriendNear;
        UIEventListener.Get(estateBtn).onClick = didPressEstateBtn;
    }

    public void initFriendItem(PlayerInfo info)
	{
	    // A null info leaves the labels and playerInfo untouched.
	    if(info == null) {
			return;
		}

		playerInfo = info;
        playerName.text = info.nickName;
		playerLevel.text = string.Format("Lv{0}", info.level);
        placeNameLabel.text = info.placeName;
        reputationLabel.text = info.reputation.ToString();

        // Three cases: a non-empty icon URL is loaded asynchronously into the texture, a present
        // but empty entry leaves the icon as it is, and no entry at all falls back to a male or
        // female default texture from Resources.
        if(playerInfo.userResourse.ContainsKey(UserResourseType.HeadIcon)) {
            if(!string.IsNullOrEmpty(playerInfo.userResourse[UserResourseType.HeadIcon])) {
                // The failure callback is empty, so a failed load also leaves the current icon in
                // place.
                ImageLoader.sharedLoader().startLoading(playerInfo.userResourse[UserResourseType.HeadIcon], ww => {
                                                            playerIcon.mainTexture = ww.texture;
                                                        },
                                                        () => {
                                                        });
            }
        } else {
            if(playerInfo.sex == kSex.male) {
                playerIcon.mainTexture = Resources.Load("PlayerTexture/PlayerHeadDefault_male") as Texture2D;
            } else {
                playerIcon.mainTexture = Resources.Load("PlayerTexture/PlayerHeadDefault_female") as Texture2D;
            }

        }
	}
	
    void didDeleteFriend(GameObject obj) {
        OSD osd = OSD.showConfirmOsd(Localization.Get("deleteFriendConfirm"));
        // Only btn1 runs the delete. On failure the dialog stays open after the error is shown, so
        // the player can retry or cancel.
        osd.btn1Block = delegate(GameObject btn) {
                LoadingPanel.show(30.0f, 1.0f);
                SocketManager.sharedManager().deleteFriend(playerInfo.id, successInfo => {
                        LoadingPanel.remove();
                        UserData.sharedData().deleteFriend(playerInfo.id);
                        // Destroy takes effect at the end of the frame, so the lines below still
                        // run. Setting repositionNow lets the grid lay itself out again on its
                        // next update instead of right away.
                        GameObject.Destroy(gameObject);
                        friendPanel.grid.repositionNow = true;
                        // The count label is rebuilt from the local friend list, which
                        // deleteFriend above has just shortened.
                        friendPanel.friendCount.text = string.Format("{0}/{1}", UserData.sharedData().friendList.Count, FriendPanel.friendMax);
                        if (UserData.sharedData ().friendList.Count == 0) {
                            friendPanel.tipsNullFriend.SetActive (true);
                        }
                        GameObject.Destroy(osd.gameObject);
                        OSD.showHintOsd(Localization.Get("deleteFriendDone"));
                },
                                                failureInfo=>{
                                                LoadingPanel.remove();
                                                SocketManager.showFailureOsd(failureInfo);
                                                });

        };

        osd.btn2Block = delegate(GameObject btn) {
                GameObject.Destroy(osd.gameObject);
        };
	}

    void didSendMessageToFriend(GameObject obj) {
        friendSendMailNode sendMailNode = CommonUI.createUI("FriendSendMailNode",null).GetComponent<friendSendMailNode>();

        if(sendMailNode != null) {
            sendMailNode.friendInfo = playerInfo;
        }
    }

    void didGiftToFriend(GameObject obj) {
        SendGiftPanel panel = CommonUI.createUI<SendGiftPanel>(null, null);
        if(panel != null) {
            friendPanel.uistack.OpenUI(panel.gameObject);
            panel.playerid = playerInfo.id;
            panel.friendPanel = friendPanel;
        }
    }

    void didGoFriendHome(GameObject obj) {
        MainSceneController.sharedController().goIntoHome(playerInfo.id);
    }

    void didGoFriendNear(GameObject obj) {
        OSD osd = CommonUI.createUI<OSD>("TransmitConfirm", null);
        osd.contextLabel.text = Localization.Get("transmitToFriendConfirm");

        // In this dialog btn2 is the confirm action, and the dialog is closed before the request
        // is sent.
        osd.btn2Block = delegate(GameObject btn) {
                GameObject.Destroy(osd.gameObject);

                // The scene controller is captured before the request and used in the success
                // callback after the friend panel has been destroyed.
                MainSceneController sceneController = VariableBridge.sharedBridge().mainSceneBridge.sceneController;

                LoadingPanel.show(30.0f, 1.0f);
                SocketManager.sharedManager().commitTransmitToPlayer(playerInfo.id, successInfo => {
                        LoadingPanel.remove();

                        if(friendPanel != null) {
                            GameObject.Destroy(friendPanel.gameObject);
                        }
                        sceneController.startTransmit(true);
                },
                                                                     failureInfo => {
                                                                     LoadingPanel.remove();
                                                                     SocketManager.showFailureOsd(failureInfo);
                                                                     });
        };
    }

    void didPressEstateBtn(GameObject btn) {
        // The mini map opens in its player entrance mode for this friend's id.
        MiniMapPanel panel = CommonUI.createUI<MiniMapPanel>(null, null);
        panel.entrance = MiniMapPanel.kEntrance.player;
        panel.playerId = playerInfo.id;
    }

	void Update () {
	}

    /// <summary>
    /// The texture is cleared from the icon before the Destroy call.
    /// </summary>
    void OnDestroy() {
        Texture iconTexture = playerIcon.mainTexture;
        playerIcon.mainTexture = null;
        Object.Destroy(iconTexture);
    }
}
