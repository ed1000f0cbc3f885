/*
 * One row of the chat list. initMessageItem stores the sender as playerid and fills the name and
 * text, colouring the name with NGUI colour tags according to who sent it. The share-position and
 * fly buttons act on that playerid: one mails the local player's coordinates and nearest road
 * name, the other asks for confirmation before transmitting to that player.
 */
using UnityEngine;

public class chatMessageItem : MonoBehaviour {
    public UILabel talkerName;
    public UILabel talkContent;
    public GameObject btnTips;
    public string playerid;

    public GameObject operationBtnNode;

    public GameObject btnFly;
    public GameObject btnSharePos;
    public BoxCollider collider;

    // Use this for initialization
    void Start () {
        UIEventListener.Get (btnSharePos).onClick = didSharePos;
        UIEventListener.Get (btnFly).onClick = didFly;
    }

    void didSharePos (GameObject obj)
    {
        Mail mail = new Mail ();
        mail.mailId = 0;
        mail.from = UserData.getId ();
        mail.to = playerid;
        mail.lola = MainSceneController.sharedController().myCharacter .lola;
        mail.type = Mail.kType.locationShare;
        mail.content = MainSceneController.sharedController().findNearestRoadName();
        MailBox.current.sendMail (mail, () => {
            OSD.showHintOsd(Localization.Get("shareLocationDone"));
        });
    }

    void didFly (GameObject obj)
    {
        // Blocks the flight only when prop 21 is in the inventory with a count of 0. If the prop
        // is absent, the confirmation still opens.
        PropInfo info = UserData.sharedData ().inventory.getPropInfo (21);
        if(info!=null){
            if(info.number==0){
                OSD.showWarningOsd(Localization.Get("notEnoughButterfly"));
                return;
            }
        }

        OSD transmitConfirm = CommonUI.createUI<OSD> ("TransmitConfirm");
        transmitConfirm.contextLabel.text = Localization.Get("transmitToFriendConfirm");
        // Confirming closes the dialog and asks the server to transmit; the transition starts only
        // in the success callback.
        transmitConfirm.btn2Block = btn => {
            Destroy(transmitConfirm.gameObject);
            MainSceneController mainSceneController = VariableBridge.sharedBridge().mainSceneBridge.sceneController;
            SocketManager.sharedManager().commitTransmitToPlayer(playerid, successInfo => {
                mainSceneController.startTransmit(true);
                }, null );
        };
    }

    void didAddFriend(GameObject obj)
    {
        // Refuses once the friend list has reached FriendPanel.friendMax.
        if (UserData.sharedData ().friendList.Count >= FriendPanel.friendMax) {
            OSD.showHintOsd(Localization.Get("cannotFriendMore"));
            return;
        }
        Mail mail = new Mail ();
        mail.mailId = 0;
        mail.from = UserData.getId ();
        mail.to = playerid;
        mail.type = Mail.kType.friendRequest;
         MailBox.current.sendMail (mail, () => {
            OSD.showHintOsd(Localization.Get("alreadySendFriendRequest"));
         });
    }

    void didGift (GameObject obj)
    {
        SendGiftPanel giftPanel = CommonUI.createUI<SendGiftPanel>(null);
        if (giftPanel != null) {
            giftPanel.playerid = playerid;
        } 
    }

    
    public  void initMessageItem(ChatMsg chatInfo){
        if (chatInfo == null) {
            return;
        }

        playerid = chatInfo.sender;
        // The local player's own messages show 我 in blue, hide the tips button and disable the
        // collider, so the row cannot be acted on.
        if (chatInfo.sender != UserData.getId ()) {
            talkerName.text = string.Format ("{0}{1}[-]", "[FF84DE]" , chatInfo.nickName);
        } else {
            talkerName.text = string.Format ("{0}我[-]", "[36D2FF]");
            btnTips.SetActive(false);
            collider.enabled = false;
        }

        // Checked after the branch above, so for this fixed sender id the yellow name replaces
        // whichever colour was set, and the row's toggle is disabled.
        if (chatInfo.sender == "00000000-0000-0000-0000-000000000001") {
            talkerName.text = string.Format ("{0}{1}[-]", "[FFEA00]" , chatInfo.nickName);
            this.gameObject.GetComponent<UIToggle>().enabled = false;
            btnTips.SetActive(false);
        }
        talkContent.text = chatInfo.content;
    }

	// Update is called once per frame
	void Update () {
        
    }
}
