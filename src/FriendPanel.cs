/*
 * Builds the friend list screen. On start it clears the grid, fetches full player info for every
 * id in the user's friend list, sorts the result by reputation from highest down and adds one
 * FriendItem per friend. It shows the count against the shared cap friendMax and sends friend
 * requests typed into the input field. FriendItem reads grid, friendCount, tipsNullFriend, uistack
 * and friendMax back from this panel.
 */
using UnityEngine;
using System.Linq;
using System.Collections.Generic;

public class FriendPanel : MonoBehaviour {

	public UIGrid grid = null;
	
	public GameObject itemPrefab = null;

	public UIScrollView scrollview = null;

    public UILabel friendCount;

    public GameObject tipsNullFriend;

    public GameObject btnFindFriend = null;

    public GameObject friendpanelView;
    public UIInput uiInput;

    public UIStackManager uistack;

    /// <summary>
    /// Static cap shared with FriendItem's count label; requests are refused locally once the list
    /// reaches it.
    /// </summary>
    public static int friendMax = 150;

    protected void Awake () {
        gameObject.name = "FriendPanel";
	}

	void Start () {
        uistack.OpenUI(friendpanelView);

		initFriendList();
        UIEventListener.Get(btnFindFriend).onClick = didAddFriend;
	}

	private void initFriendList()
	{
        NGUITools.DestroyChildren(grid.transform);
        PlayerCache.sharedCache().fetchPlayerInfoList(UserData.sharedData().friendList, (List<PlayerInfo> playerList) => {
                if(null == this) return; //panel有可能已经被destroy，但fetch卡在网络请求上

                // This is a sorted copy with the highest reputation first, and ties keep fetch
                // order because OrderByDescending is stable.
                List<PlayerInfo> friendList = playerList.OrderByDescending(playerInfo=>playerInfo.reputation).ToList();
                int count = friendList.Count;
                friendCount.text = string.Format ("{0}/{1}", count, FriendPanel.friendMax);
                 
                for ( int i =0; i < count; i++ )
                {
                    GameObject item = NGUITools.AddChild(grid.gameObject, itemPrefab);
                    FriendItem friendItem = item.GetComponent<FriendItem>();
                    // A clone without a FriendItem component stays as the prefab left it and gets
                    // no data.
                    if(friendItem != null)
                    {
                        friendItem.initFriendItem(friendList[i]);
                        friendItem.friendPanel = this;
                        item.SetActive(true);
                    }
                }

                if(count != 0) {
                    grid.Reposition();
                    tipsNullFriend.SetActive(false);
                } else {
                    tipsNullFriend.SetActive(true);
                }
        }, true);
    }

    void didAddFriend(GameObject obj) {
        if (string.IsNullOrEmpty(uiInput.value)) {
            OSD.showHintOsd (Localization.Get("emptyInput"));
        } 
        else if (UserData.sharedData().friendList.Count >= FriendPanel.friendMax) {
            OSD.showHintOsd (Localization.Get("cannotFriendMore"));
        }
        else {
            string playerId = uiInput.value;
            // The typed text is sent as the player id. The input is cleared only on success, and
            // no failure callback is given.
            SocketManager.sharedManager().addFriend(playerId, successInfo => {
                OSD.showHintOsd (Localization.Get("alreadySendFriendRequest"));
                uiInput.value = "";
            }, null);
        }
    }

    void Update () {
	}
}
