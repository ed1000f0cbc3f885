/*
 * Runs the slide-in chat panel: it lists the stored messages of one channel (near, world or
 * guild), appends new ones as they arrive, and sends what the player types. Changing channel
 * rebuilds the list from SocialManager's stored messages. It also switches which of
 * SocialManager's three chat events calls showNewChatMessage. Items are stacked top-down from
 * startY, and offsetY always holds the y position for the next item. OnEnable and OnDisable attach
 * and detach the events around the panel's visible life. hidePanel slides the panel out and then
 * destroys it.
 */
using UnityEngine;
using System.Collections.Generic;
using DG.Tweening;

public class ChatPanel :MonoBehaviour {

	/// <summary>
	/// Items are laid out downward from this y. Each item then takes its text height plus distance
	/// below the previous one.
	/// </summary>
	public const float startY = 370f;
	public const float distance = 85f;

	public  const int costDiamond = 10;

	public GameObject 	chatMessageItem;

	public GameObject 	grid;

	public GameObject 	worldBtn;

	public GameObject 	guildBtn;

	public GameObject 	nearBtn;

	public GameObject 	sendChatBtn;

	public GameObject 	closeBtn;

	public Transform	moveParent;

	public UIScrollView	scrollview;

	public UIInput 		chatInput;

	public float		offsetY;

	/// <summary>
	/// Selects which SocialManager list and event the panel uses. It starts at NEAR_CHANNEL, the
	/// first enum value, unless it is set otherwise in the Inspector.
	/// </summary>
	public chatChannel	channel;

	public enum chatChannel{
		NEAR_CHANNEL,
		WORLD_CHANNEL,
		GUILD_CHANNEL,
	}

	/// <summary>
	/// Holds the items currently shown, oldest first, so showNewChatMessage can drop and shift
	/// them.
	/// </summary>
	public List<chatMessageItem> messageItemList = new List<chatMessageItem> ();

	void Start () {
	
		// Subscribes only when the event has no handler at all, so a second panel does not add a
		// second hidePanel.
		if (MainSceneController.sharedController ().onClickBtnHideChat == null) {
			MainSceneController.sharedController ().onClickBtnHideChat += hidePanel;
		}

		// Each channel button detaches showNewChatMessage from the other two channel events. It
		// then attaches it to its own event, but only if that event has no handlers yet. Finally
		// it rebuilds the list for the new channel.
		UIEventListener.Get (worldBtn).onClick = (GameObject a) => {
			channel = chatChannel.WORLD_CHANNEL;
			if(SocialManager.current.callGuildChat != null){
				SocialManager.current.callGuildChat -= showNewChatMessage;
			}
			if(SocialManager.current.callNearChat != null){
				SocialManager.current.callNearChat -= showNewChatMessage;
			}
			if(SocialManager.current.callWorldChat == null){
				SocialManager.current.callWorldChat += showNewChatMessage;
			}
			initMessageList();
		};
		UIEventListener.Get (nearBtn).onClick = (GameObject a ) => {
			channel = chatChannel.NEAR_CHANNEL;
			if(SocialManager.current.callGuildChat != null){
				SocialManager.current.callGuildChat -= showNewChatMessage;
			}
			if(SocialManager.current.callWorldChat != null){
				SocialManager.current.callWorldChat -= showNewChatMessage;
			}
			if(SocialManager.current.callNearChat == null){
				SocialManager.current.callNearChat += showNewChatMessage;
			}
			initMessageList();
		};
		// The guild button is shown and wired only for users with a guild; otherwise it stays
		// hidden with no handler.
		if (UserData.sharedData ().hasGuild ()) {
			guildBtn.SetActive (true);
			UIEventListener.Get (guildBtn).onClick = (GameObject a) => {
				channel = chatChannel.GUILD_CHANNEL;
				if(SocialManager.current.callWorldChat != null){
					SocialManager.current.callWorldChat -= showNewChatMessage;
				}
				if(SocialManager.current.callNearChat != null){
					SocialManager.current.callNearChat -= showNewChatMessage;
				}
				if(SocialManager.current.callGuildChat == null){
					SocialManager.current.callGuildChat += showNewChatMessage;
				}
				initMessageList();
			};
		} else {
			guildBtn.SetActive (false);
		}

		UIEventListener.Get (sendChatBtn).onClick = didSendMessage;

		UIEventListener.Get (closeBtn).onClick = hidePanel;
	}

	void OnEnable(){

		// Subscribes unconditionally to the current channel, so reopening the panel resumes live
		// updates. It then slides moveParent back to x = 0 over 0.2 s.
		switch(channel){
		case chatChannel.WORLD_CHANNEL:
			SocialManager.current.callWorldChat += showNewChatMessage;
			break;
		case chatChannel.GUILD_CHANNEL:
			SocialManager.current.callGuildChat += showNewChatMessage;
			break;
		case chatChannel.NEAR_CHANNEL:
			SocialManager.current.callNearChat += showNewChatMessage;
			break;
		}

		initMessageList ();
		moveParent.DOLocalMoveX (0, 0.2f);
	}

	void OnDisable(){
		// Detaches from all three events, whichever channel was active.
		if(SocialManager.current.callWorldChat != null){
			SocialManager.current.callWorldChat -= showNewChatMessage;
		}
		if(SocialManager.current.callGuildChat != null){
			SocialManager.current.callGuildChat -= showNewChatMessage;
		}
		if(SocialManager.current.callNearChat != null){
			SocialManager.current.callNearChat -= showNewChatMessage;
		}
	}

	/// <summary>
	/// Rebuilds every item from scratch. It resets offsetY, destroys the old children and clears
	/// the list, then lays out the selected channel's stored messages. For example, with a first
	/// message 40 high, that item sits at y = 370 and the next one at 370 − (40 + 85) = 245.
	/// </summary>
	void initMessageList(){

		offsetY = startY;
		NGUITools.DestroyChildren (grid.transform);
		messageItemList.Clear ();

		int msgCount = 0;
		List<ChatMsg> msgList = new List<ChatMsg>();

		switch (channel) {
		case chatChannel.WORLD_CHANNEL:
			msgCount = SocialManager.current.worldMsgList.Count;
			msgList = SocialManager.current.worldMsgList;
			break;
		case chatChannel.GUILD_CHANNEL:
			msgCount = SocialManager.current.guildMsgList.Count;
			msgList = SocialManager.current.guildMsgList;
			break;
		case chatChannel.NEAR_CHANNEL:
			msgCount = SocialManager.current.nearMsgList.Count;
			msgList = SocialManager.current.nearMsgList;
			break;
		}

		for (int i=0; i<msgCount ; i++) {
			GameObject messageItem = NGUITools.AddChild (grid, this.chatMessageItem);
			chatMessageItem item = messageItem.GetComponent<chatMessageItem>();
			// A clone without a chatMessageItem component stays under the grid but is neither
			// positioned nor tracked.
			if(item != null){
				item.initMessageItem(msgList[i]);
				messageItem.transform.localPosition = new Vector3(0 ,offsetY ,0);
				offsetY -=item.talkContent.height + distance;
				// Each item's collider is grown by the same amount its slot takes, text height
				// plus distance.
				item.collider.size = new Vector3(item.collider.size.x , item.collider.size.y + item.talkContent.height + distance , item.collider.size.z);
				messageItem.SetActive(true);
				messageItemList.Add(item);
			}
		}

		// Scrolls to the end of the list. Skipped when the channel has no messages.
		if (msgCount != 0) {
			scrollview.SetDragAmount (1, 1, false);
		}
	}

	/// <summary>
	/// Appends one live message at offsetY. When the shown count has reached msgShowLimit, it first
	/// destroys the oldest item. It then moves every remaining item up by that item's height plus
	/// distance and raises offsetY by the same amount. For example, with an oldest item 30 high,
	/// everything moves up 115 and the new item fills the freed bottom slot.
	/// </summary>
	void showNewChatMessage(ChatMsg msg){

		GameObject messageItem = NGUITools.AddChild (grid, this.chatMessageItem);
		chatMessageItem item = messageItem.GetComponent<chatMessageItem>();
		if(item != null){

			if(messageItemList.Count >= SocialManager.current.msgShowLimit){
				float movingY = messageItemList[0].talkContent.height+distance;
				Destroy(messageItemList[0].gameObject);
				messageItemList.RemoveAt(0);
				foreach(chatMessageItem i in messageItemList){
					i.transform.localPosition = new Vector3(i.transform.localPosition.x ,i.transform.localPosition.y + movingY ,i.transform.localPosition.z);
				}
				offsetY += movingY;
			}
			item.initMessageItem(msg);
			messageItem.transform.localPosition = new Vector3(0 ,offsetY ,0);
			offsetY -=item.talkContent.height + distance;
			item.collider.size = new Vector3(item.collider.size.x , item.collider.size.y + item.talkContent.height + distance , item.collider.size.z);

			messageItem.SetActive(true);
			messageItemList.Add(item);
		}

		scrollview.SetDragAmount (1, 1, false);
	}

	void didSendMessage(GameObject obj ){
		// Empty input does nothing. For guild and world chat the text goes to the server with the
		// user id, and the panel adds nothing locally.
		if (!string.IsNullOrEmpty (chatInput.value)) {

			switch(channel){
			case chatChannel.GUILD_CHANNEL:
				//send a chatMsg
				SocketManager.sharedManager ().sendGuildChat (UserData.getId (), chatInput.value);
				chatInput.value = string.Empty;

				break;
			case chatChannel.WORLD_CHANNEL:
				SocketManager.sharedManager ().sendWorldChat (UserData.getId (), chatInput.value);
				chatInput.value = string.Empty;

				break;
			case chatChannel.NEAR_CHANNEL:
				// Near chat is local. It shows a bubble over the player for 5 s and broadcasts it,
				// then builds a ChatMsg. It passes that message to SocialManager.didRecvNearChat,
				// which reaches this panel through the near event. The input is cleared only after
				// its text is copied into the message.
				MyCharacter myChar = MainSceneController.sharedController ().myCharacter;
				myChar.showChatBubble (chatInput.value , 5f);
				myChar.broadcastSay(chatInput.value);

				ChatMsg msg = new ChatMsg ();
				msg.content = chatInput.value;
				msg.nickName = UserData.getNickname ();
				msg.sender = UserData.getId ();

				chatInput.value = string.Empty;
				SocialManager.current.didRecvNearChat (msg);

				break;
			}
		}
	}

	void hidePanel(GameObject obj){
		// Slides the panel left by half its widget width over 0.2 s and destroys it after the same
		// 0.2 s, so the object goes once the tween ends. The main scene's chat button is shown
		// again.
		moveParent.DOLocalMoveX(-moveParent.GetComponent<UIWidget>().localSize.x/2, 0.2f);
		Destroy (gameObject , 0.2f);


		MainSceneController.sharedController ().chatBtn.SetActive (true);
	}

	void OnDestroy(){
		// Removes the hide handler so the main scene does not call into a destroyed panel.
		if (MainSceneController.sharedController ().onClickBtnHideChat != null) {
			MainSceneController.sharedController ().onClickBtnHideChat -= hidePanel;
		}
	}

	void Update () {
	
	}
}
