/*
 * Shows a room's message board and lets the viewer post, reply to and delete messages.
 * MsgBoardPanel fetches the owner's message list on Start and clones one MsgBoardItem per entry
 * from a template under a grid. It also runs an edit board for new posts and replies. After a post
 * succeeds, the panel appends an item locally and may send a notify mail. Each item fills in the
 * poster name, avatar and reply target through the player cache. It chooses its reply, friend and
 * delete buttons by comparing the viewer, the board owner and the poster. Items call back into the
 * panel through showEditBoard and deleteMsg, so the panel must set msg and panel on a clone before
 * that clone's Start runs.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using System;

/// <summary>
/// One message as read from the server list: the id that deletion uses, the poster, an optional
/// reply target, and the text.
/// </summary>
[Serializable]
public class MsgBoardItemInfo {
    public int msgId;
    public string posterId;
    public string replyPlayerId;
    public string content;
}

public class MsgBoardItem : MonoBehaviour {
    public UITexture avatar;
    public UILabel nameLabel;
    public UILabel replyLabel;
    public UILabel msgLabel;
    /// <summary>
    /// Grid holding the action buttons. onSelect shows or hides it, and Start re-lays it out after
    /// hiding buttons.
    /// </summary>
    public UIGrid btnContainer;

    // btns
    public GameObject replyBtn;
    public GameObject friendBtn;
    public GameObject deleteBtn;

    public MsgBoardItemInfo msg;
    public MsgBoardPanel panel;

    // Use this for initialization
    protected void Awake()
    {
        // Awake runs as soon as the clone is made, before msg and panel are assigned, so only
        // button wiring happens here.
        UIEventListener.Get(replyBtn).onClick = didPressReplyBtn;
        UIEventListener.Get(friendBtn).onClick = didPressFriendBtn;
        UIEventListener.Get(deleteBtn).onClick = didPressDeleteBtn;
    }

    void Start () {
        // An item without a message or poster keeps the template's display and button set.
        if (null == this.msg) {
            return;
        }
        if (string.IsNullOrEmpty(msg.posterId)) {
            return;
        }

        PlayerCache.sharedCache().fetchPlayerInfo(msg.posterId,
                                                  (PlayerInfo playerInfo) => {
            nameLabel.text = playerInfo.nickName;
            // The room owner's own posts get a localized tag in NGUI color markup after the name.
            if (msg.posterId == panel.owner) {
                nameLabel.text += string.Format(" [39f546]({0})[-]", Localization.Get("roomOwner"));
            }   
            showAvatar(playerInfo);
        });

        // Cleared first, so the label stays empty when there is no valid reply target.
        replyLabel.text = string.Empty;
        if (PlayerInfo.isValidPlayerId(msg.replyPlayerId)) {
            PlayerCache.sharedCache().fetchPlayerInfo(msg.replyPlayerId,
                (PlayerInfo playerInfo) => {
                    replyLabel.text = string.Format("Re:{0}", playerInfo.nickName);
                });
        }

        msgLabel.text = msg.content;

        // If the viewer owns the board: on their own post only delete shows; on a friend's post
        // reply and delete show; on a stranger's post all three show. If the viewer is a visitor,
        // reply is always hidden: on their own post only delete shows; on a friend's post none
        // show; on a stranger's post only friend shows.
        if (panel.owner == UserData.getId()) {
            if (msg.posterId == UserData.getId()) {
                replyBtn.SetActive(false);
                friendBtn.SetActive(false);
            }
            else if (null != UserData.sharedData().findFriend(msg.posterId)) {
                friendBtn.SetActive(false);
            }
        }   
        else {
            replyBtn.SetActive(false);
            if (msg.posterId == UserData.getId()) {
                friendBtn.SetActive(false);
            }
            else if (null != UserData.sharedData().findFriend(msg.posterId)) {
                friendBtn.SetActive(false);
                deleteBtn.SetActive(false);
            }
            else {
                deleteBtn.SetActive(false);
            }
        }

        // Re-laying out the grid closes the gaps left by hidden buttons.
        btnContainer.Reposition();
    }

    void Update () {
        
    }

    void showAvatar(PlayerInfo playerInfo)
    {
        // clear avatar
        avatar.mainTexture = CommonUI.getDefaultAvatar(playerInfo.sex);
        // TryGetValue leaves the string null when the key is missing, and the emptiness check
        // below covers that.
        string headIconUrl = string.Empty;
        playerInfo.userResourse.TryGetValue(UserResourseType.HeadIcon, out headIconUrl);
        if (!string.IsNullOrEmpty(headIconUrl)) {
            // The downloaded texture replaces the default avatar only when loading succeeds.
            ImageLoader.sharedLoader().startLoading(headIconUrl,
                (WWW response) => {
                    avatar.mainTexture = response.texture;
                }, null, true);
        }
    }

    public void onSelect()
    {
        // UIToggle.current is the toggle that fired, so the buttons appear exactly while this item
        // is selected.
        btnContainer.gameObject.SetActive(UIToggle.current.value);
    }
   
    void didPressReplyBtn(GameObject btn)
    {
        // A reply always targets the message's poster.
        panel.showEditBoard(msg.posterId);
    }

    void didPressFriendBtn(GameObject btn)
    {
        UserData.sharedData().sendFriendRequest(msg.posterId);
    }

    void didPressEstateBtn(GameObject btn)
    {
        // Opens the mini map at the poster's player entrance.
        MiniMapPanel miniMapPanel = CommonUI.createUI<MiniMapPanel>();
        miniMapPanel.entrance = MiniMapPanel.kEntrance.player;
        miniMapPanel.playerId = msg.posterId;
    }

    void didPressHomeBtn(GameObject btn)
    {
        // RoomScene is popped before entering the poster's home.
        Director.popScene("RoomScene");
        MainSceneController.sharedController().goIntoHome(msg.posterId);
    }

    void didPressDeleteBtn(GameObject btn)
    {
        // Deletion happens only when the confirm button is pressed. This handler removes the
        // dialog itself before asking the panel to delete.
        OSD osd = OSD.showConfirmOsd(Localization.Get("msgBoardDelteConfirm"));
        osd.btn1Block = (GameObject go) => {
            Destroy(osd.gameObject);
            panel.deleteMsg(this);
        };
    }
}

public class MsgBoardPanel : MonoBehaviour {
    public UIGrid container;
    public UIScrollView scroller;
    public GameObject itemPrefab;
    public GameObject postBtn;

    // edit board
    public UIInput inputField;
    public GameObject editPostBtn;
    public GameObject editCancelBtn;
    public GameObject editBoard;
    public UILabel editBoardReplyLabel;

    /// <summary>
    /// Id of the board's owner. It is compared with the current user's id to decide between the
    /// owner view and the visitor view.
    /// </summary>
    public string owner;
    /// <summary>
    /// kPlayerIdNone marks a plain post. Any valid id turns the post into a reply to that player.
    /// </summary>
    public string replyPlayerId = PlayerInfo.kPlayerIdNone;

    // Use this for initialization
    protected void Awake () {
        UIEventListener.Get(postBtn).onClick = didPressPostBtn; 
        UIEventListener.Get(editPostBtn).onClick = didPressEditPostBtn; 
        UIEventListener.Get(editCancelBtn).onClick = didPressEditCancelBtn;
    }

    void Start () {
        fetchMessageList();
    }

    void Update () {
        
    }

    void fetchMessageList()
    {
        SocketManager.sharedManager().fetchMsgBoard(owner,
            (Hashtable successInfo) => {

                // Unity's overloaded equality makes a destroyed component compare equal to null,
                // so a reply that arrives after the panel is gone is dropped.
                if (null == this) {
                    return;
                }

                List<MsgBoardItemInfo> msgList = successInfo.valueForKey<List<MsgBoardItemInfo>>("msgList");
                showMessageList(msgList);
            });
    }

    void showMessageList(List<MsgBoardItemInfo> msgList)
    {
        if (null == msgList) {
            return;
        }
        
        // add message item
        itemPrefab.SetActive(true);
        // The template is active only while cloning, so the copies come out active while the
        // template itself stays hidden.
        for (int i = 0; i < msgList.Count; i++) {
            GameObject obj = NGUITools.AddChild(container.gameObject, itemPrefab);
            MsgBoardItem item = obj.GetComponent<MsgBoardItem>();
            item.msg = msgList[i];
            item.panel = this;
        }
        itemPrefab.SetActive(false);
        container.Reposition();
        // The scroll position is set after Reposition, so it is based on the new content size.
        scroller.SetDragAmount(0, 1, false);
    }

    void didPressPostBtn(GameObject btn)
    {
        // The post button opens the editor with no reply target.
        showEditBoard(PlayerInfo.kPlayerIdNone);
    }

    void didPressEditPostBtn(GameObject btn)
    {
        // The input is trimmed, so whitespace-only input just closes the editor without sending.
        string content = inputField.value.Trim();
        if (string.IsNullOrEmpty(content)) {
            hideEditBoard();
        }
        else {
            // replyPlayerId is the value stored by the last showEditBoard call.
            postMsg(content, replyPlayerId);
        }
    }

    void didPressEditCancelBtn(GameObject btn)
    {
        hideEditBoard();
    }

    public void showEditBoard(string replyPlayerId)
    {
        // Stored for the post that follows. hideEditBoard resets it to none.
        this.replyPlayerId = replyPlayerId;
        editBoard.SetActive(true);
        inputField.value = string.Empty;
        editBoardReplyLabel.text = string.Empty;
        // The "Re:" label fills in only once the target player's info arrives.
        if (PlayerInfo.isValidPlayerId(replyPlayerId)) {
            PlayerCache.sharedCache().fetchPlayerInfo(replyPlayerId,
                (PlayerInfo playerInfo) => {
                    editBoardReplyLabel.text = string.Format("Re:{0}", playerInfo.nickName);
                });
        }
    }

    void hideEditBoard()
    {
        this.replyPlayerId = PlayerInfo.kPlayerIdNone;
        editBoard.SetActive(false);
        inputField.value = string.Empty;
        editBoardReplyLabel.text = string.Empty;
    }

    /// <summary>
    /// postMsg repeats the empty-content check for callers outside the edit board.
    /// </summary>
    public void postMsg(string content, string replyPlayerId)
    {
        if (string.IsNullOrEmpty(content)) {
            return;
        }
        // The loading panel stays up until either callback removes it.
        LoadingPanel.show(30, 1);
        SocketManager.sharedManager().commitPostOnMsgBoard(owner,
            content,
            replyPlayerId,
            (Hashtable successInfo) => {
                LoadingPanel.remove();
                hideEditBoard();
                // The new item is built from the server's msgId and local data, so the list does
                // not need to be fetched again.
                MsgBoardItemInfo msg = new MsgBoardItemInfo();
                msg.msgId = successInfo.valueForKey<int>("msgId");
                msg.posterId = UserData.getId();
                msg.replyPlayerId = replyPlayerId;
                msg.content = content;
                // add message item
                itemPrefab.SetActive(true);
                GameObject obj = NGUITools.AddChild(container.gameObject, itemPrefab);
                MsgBoardItem item = obj.GetComponent<MsgBoardItem>();
                item.msg = msg;
                item.panel = this;
                itemPrefab.SetActive(false);
                container.Reposition();
                scroller.SetDragAmount(0, 1, false);
                // The board owner replying to a player notifies that player, and a plain post by
                // the owner sends no mail. A visitor's post always notifies the owner. The mail
                // content is a key, a separator and the text, for example
                // "msgBoardNew[separator]hello".
                if (owner == UserData.getId()) {
                    if (PlayerInfo.isValidPlayerId(replyPlayerId)) {
                        Mail mail = new Mail();
                        mail.mailId = 0;
                        mail.from = UserData.getId();
                        mail.to = replyPlayerId;
                        mail.type = Mail.kType.notify;
                        mail.content = "msgBoardReply";
                        mail.content += "[separator]";
                        mail.content += content;
                        MailBox.current.sendMail(mail);
                    }
                }
                else {
                    Mail mail = new Mail();
                    mail.mailId = 0;
                    mail.from = UserData.getId();
                    mail.to = owner;
                    mail.type = Mail.kType.notify;
                    mail.content = "msgBoardNew";
                    mail.content += "[separator]";
                    mail.content += content;
                    MailBox.current.sendMail(mail);
                }
            },
            (Hashtable failureInfo) => {
                LoadingPanel.remove();
                SocketManager.showFailureOsd(failureInfo);
            });
    }

    /// <summary>
    /// Deletes by msgId on the server. The item is destroyed only after the server confirms.
    /// </summary>
    public void deleteMsg(MsgBoardItem item)
    {
        LoadingPanel.show(30, 1);
        SocketManager.sharedManager().commitDeleteOnMsgBoard(owner,
            item.msg.msgId,
            (Hashtable successInfo) => {
                LoadingPanel.remove();
                Destroy(item.gameObject);
                // Destroy takes effect at the end of the frame, so the grid is flagged to
                // reposition later instead of at once, when it would still count the removed item.
                container.repositionNow = true;
            },
            (Hashtable failureInfo) => {
                LoadingPanel.remove();
                SocketManager.showFailureOsd(failureInfo);
            });
    }
}
