/*
 * Keeps the world, guild and nearby chat histories, each capped at msgShowLimit by dropping the
 * oldest entry. Each receive method adds the message to its list and fires the optional callback.
 * World and guild messages are also queued for the scrolling chat display while the main chat
 * button is active. Awake exposes the instance as current. Start fetches the friend list and the
 * world player list. The world list is filled through the player cache and sorted by reputation,
 * highest first.
 */
using System.Collections;
using System.Collections.Generic;
using System.Linq;

using UnityEngine;

/// <summary>
/// One chat message. guildId is compared against the player's guild to filter guild chat. hasRead
/// is a plain flag.
/// </summary>
[System.Serializable]
public class ChatMsg
{
    public string nickName;
    public string sender;
    public string content;
    public bool hasRead;
    public string guildId;
}

public class SocialManager : MonoBehaviour
{
    /// <summary>
    /// Once a list reaches this size, each new message first removes the oldest. For example, at
    /// 300 entries, one is removed and one is added, so the list stays at 300.
    /// </summary>
    public int msgShowLimit = 300;

    public List<PlayerInfo> worldPlayerList = new List<PlayerInfo>();
    public List<PlayerInfo> cityPlayerList = new List<PlayerInfo>();
    public List<ChatMsg> worldMsgList = new List<ChatMsg>();
    public List<ChatMsg> guildMsgList = new List<ChatMsg>();
    public List<ChatMsg> nearMsgList = new List<ChatMsg>();
    /// <summary>
    /// Each optional callback receives a message after it has been stored in its list.
    /// </summary>
    public System.Action<ChatMsg> callWorldChat;
    public System.Action<ChatMsg> callGuildChat;
    public System.Action<ChatMsg> callNearChat;

    public static SocialManager current;

    protected void Awake()
    {
        current = this;
    }

    protected void OnEnable()
    {
        // Display starts every time the object is enabled and stops on disable only if it is still
        // running.
        chatctrl.StartToShow();
    }


    private void OnDisable()
    {
        if (chatctrl.isshowing)
        {
            chatctrl.StopToShow();
        }
    }

    /// <summary>
    /// Nearby chat is stored and passed to its callback but is never queued for the scrolling
    /// display.
    /// </summary>
    public void didRecvNearChat(ChatMsg msg)
    {
        if (nearMsgList.Count >= msgShowLimit)
        {
            nearMsgList.RemoveAt(0);
        }
        nearMsgList.Add(msg);

        if (null != callNearChat)
        {
            callNearChat(msg);
        }
    }

    // 模拟广播
    public chatshowctrl chatctrl;
    /// <summary>
    /// Messages waiting for the scrolling display. Only world and guild messages are added while
    /// the chat button is active.
    /// </summary>
    public Queue<ChatMsg> queueShow = new Queue<ChatMsg>();
    public void didRecvWorldChat(ChatMsg msg)
    {
        if (worldMsgList.Count >= msgShowLimit)
        {
            worldMsgList.RemoveAt(0);
        }
        worldMsgList.Add(msg);

        if (null != callWorldChat)
        {
            callWorldChat(msg);
        }

        if (MainSceneController.sharedController().chatBtn.activeSelf)
        {
            queueShow.Enqueue(msg);

            // Display is started only when it is not already running, and a running display picks
            // up newly queued messages.
            if (!chatctrl.isshowing)
            {
                chatctrl.StartToShow();
            }
        }
    }

    public void didRecvGuildChat(ChatMsg msg)
    {
        // Guild messages are dropped unless the player has a guild whose id matches the message's
        // guildId.
        if (UserData.sharedData().hasGuild() && UserData.sharedData().guild.id == msg.guildId)
        {
            if (guildMsgList.Count >= msgShowLimit)
            {
                guildMsgList.RemoveAt(0);
            }
            guildMsgList.Add(msg);

            if (null != callGuildChat)
            {
                callGuildChat(msg);
            }

            if (MainSceneController.sharedController().chatBtn.activeSelf)
            {
                queueShow.Enqueue(msg);

                if (!chatctrl.isshowing)
                {
                    chatctrl.StartToShow();
                }
            }
        }
    }


    // Use this for initialization
    void Start()
    {
        fetchFriendList();
        fetchWorldPlayerList();
    }

    private void fetchFriendList()
    {
        SocketManager.sharedManager().fetchFriendList(successInfo =>
        {
            var friendIdList = successInfo.valueForKey<List<string>>("friendlist", null);
            if (null == friendIdList)
            {
                return;
            }
            // The stored friend ids are replaced only when the response contains a list. A missing
            // list leaves the previous ids unchanged.
            UserData.sharedData().friendList.Clear();
            UserData.sharedData().friendList.AddRange(friendIdList);
        });
    }

    private void fetchWorldPlayerList()
    {
        SocketManager.sharedManager().fetchWorldPlayerList(0, successInfo =>
        {
            var playerIdList = successInfo.valueForKey<List<string>>("playerIdList", null);
            if (null != playerIdList)
            {
                PlayerCache.sharedCache().fetchPlayerInfoList(playerIdList, playerList =>
                {
                    worldPlayerList.Clear();
                    worldPlayerList.AddRange(playerList);
                    // The sort creates a new list and assigns it to the field, so any other
                    // reference to the old list does not see the sorted order.
                    worldPlayerList = worldPlayerList.OrderByDescending(playerInfo => playerInfo.reputation).ToList();
                });
            }
        });
    }

    /// <summary>
    /// Public so other code can refresh the city list on demand. It works the same way as the world
    /// list fetch.
    /// </summary>
    public void fetchCityPlayerList()
    {
        SocketManager.sharedManager().fetchCityPlayerList(0, successInfo =>
        {
            var playerIdList = successInfo.valueForKey<List<string>>("playerIdList", null);
            if (null != playerIdList)
            {
                PlayerCache.sharedCache().fetchPlayerInfoList(playerIdList, playerList =>
                {
                    cityPlayerList.Clear();
                    cityPlayerList.AddRange(playerList);
                    cityPlayerList = cityPlayerList.OrderByDescending(playerInfo => playerInfo.reputation).ToList();
                });
            }
        });
    }

    void OnSuccessConnectChatServer()
    {
    }

    void OnFailConnectChatServer()
    {
    }

    void OnDestroy()
    {
        // The world and guild histories and the pending display queue are emptied. The nearby
        // history and the player lists are not.
        worldMsgList.Clear();
        guildMsgList.Clear();
        queueShow.Clear();
    }
}
