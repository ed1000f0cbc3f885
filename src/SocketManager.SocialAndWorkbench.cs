/*
 * Converts server protobuf messages into client models such as props, mounts, bosses, mail,
 * quests, player profiles and guilds, and wraps the chat, friend, ranking, sponsor, upload and
 * workbench calls. Each public sender fills a request proto, usually stamped with
 * UserData.getId(), and hands it with the caller's success and failure callbacks to sendMsg, or
 * sendChat for chat. The matching private handler takes the raw buffer and request id and calls
 * protoDeserialize with two lambdas. One packs response fields into a Hashtable under string keys.
 * The other, when present, turns a numeric error code into localized text. Chat pushes skip the
 * Hashtable and hand a ChatMsg to SocialManager.current on the main thread.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using System;
using ZalteNo;

public sealed partial class SocketManager
{
    /// <summary>
    /// Converts each proto in list order through saveMountInfo. protoData must be non-null because
    /// its Count is read directly; an empty list gives an empty result.
    /// </summary>
    List<MountInfo> saveMountInfoList(List<MountInfoProto> protoData)
    {
        var list = new List<MountInfo>();

        for(int i = 0;i < protoData.Count; ++i)
        {
            var info = protoData[i];
            var mount = saveMountInfo(info);
            list.Add(mount);
        }

        return list;
    }

    /// <summary>
    /// A null proto becomes PropInfo(0, 0) instead of null, so callers such as the workbench
    /// handlers can store the result without a null check.
    /// </summary>
    PropInfo savePropInfo(PropInfoProto protoData)
    {
        if(protoData != null)
        {   
            return new PropInfo(protoData.propId, protoData.propCount);
        }
        return new PropInfo(0, 0);
    }

    /// <summary>
    /// Never returns null. A null list gives an empty list, and a null entry inside the list
    /// becomes PropInfo(0, 0), so a non-null input of three entries always yields three PropInfo
    /// objects in the same order.
    /// </summary>
    List<PropInfo> savePropList(List<PropInfoProto> protoDatalist)
    {
        var list = new List<PropInfo>();

        if(protoDatalist != null)
        {
            for(int i = 0;i < protoDatalist.Count; ++i)
            {
                var info = protoDatalist[i];
                var prop = savePropInfo(info);
                list.Add(prop);
            }
        }

        return list;
    }

    /// <summary>
    /// Returns null for a null proto. Otherwise it copies id, type and hit points, and builds the
    /// boss position from region index, block id and brick X/Z. That is the same four-part
    /// UniquePos the guild hall uses.
    /// </summary>
    WorldBossInfo saveBossInfo(WorldBossInfoProto protoData)
    {
        if(protoData == null)
        {
            return null;
        }

        var boss = new WorldBossInfo();

        boss.bossId = protoData.bossId;
        boss.currentPos = new UniquePos(protoData.regionIndex, protoData.blockId, protoData.brickX, protoData.brickZ);
        boss.type = protoData.bossType;
        boss.hp = protoData.hp;
        boss.hpMax = protoData.maxHp;

        return boss;
    }

    /// <summary>
    /// Returns null for a null proto. Attachments go through savePropList, so mail.attachments is
    /// never null even when the server sends none.
    /// </summary>
    Mail saveMailInfo(MailMessageProto protoData)
    {
        if(protoData == null)
        {
            return null;
        }

        var mail = new Mail();

        mail.mailId = protoData.mailId;
        mail.from = protoData.sender;
        mail.to = protoData.receiver;
        // A direct numeric cast to Mail.kType. A type number with no matching enum member keeps
        // its raw value and raises no error.
        mail.type = (Mail.kType)protoData.type;
        mail.content = protoData.content;
        mail.attachments = savePropList(protoData.attachments);
        // LBSCoordinate receives the lo field first and the la field second.
        mail.lola = new LBSCoordinate(protoData.lo, protoData.la);
        // The three boss-rank fields are copied straight from the proto with no conversion, so
        // mail.bossRankList refers to the proto's own worldBossRank value.
        mail.bossRankList = protoData.worldBossRank;
        mail.myRank = protoData.myBossRank;
        mail.bossRank = protoData.bossRank;

        return mail;
    }

    /// <summary>
    /// Returns null for a null proto. Otherwise it creates the quest from its id and extra data,
    /// then sets its status before calling checkGoals.
    /// </summary>
    Quest saveQuestInfo(QuestInfoProto protoData)
    {
        if(protoData == null)
        {
            return null;
        }

        var quest = Quest.create(protoData.questId, protoData.extra);

        // Only COMPLETED maps to completed. ACCEPTED and any other or unknown status all fall
        // through to accepted.
        switch(protoData.status)
        {
            case QuestInfoProto.QuestStatus.COMPLETED :
                quest.status = Quest.kStatus.completed;
                break;

            case QuestInfoProto.QuestStatus.ACCEPTED:
            default:
                quest.status = Quest.kStatus.accepted;
                break;
        }
        quest.checkGoals();

        return quest;
    }
    
    //处理信息保存在PlayerInfo
    PlayerInfo savePlayerInfo(OtherUserProfileProto protoData)
    {
        // A missing profile gives null, so callers must null-check before reading fields.
        if(protoData == null)
        {   
            return null;
        }

        var target = new PlayerInfo();
        target.id = protoData.userId;
        target.nickName = protoData.name;
        target.sex = (kSex)protoData.sex;
        target.level = protoData.level;
        // Career, mount and pet are converted by their own save helpers rather than copied.
        target.career = saveCareerInfo(protoData.career);
        target.mount = saveMountInfo(protoData.mount);
        target.pet = savePetInfo(protoData.userPet);
        target.reputation = protoData.reputation;
        // dying is true while Utils.isTimeArrived reports that reviveDueTime has not yet been
        // reached, and false once it has.
        target.dying = !Utils.isTimeArrived(protoData.reviveDueTime);
        target.placeName = protoData.roadName;
        target.guildId = protoData.guild;
        target.guildName = protoData.guildName;
        target.guildDonation = protoData.guildDonation;
        // The guild rank number is cast directly to GuildInfo.kOfficial with no range check.
        target.guildOfficial = (GuildInfo.kOfficial)protoData.guildRank;

        // Each personal resource is added to userResourse under its type, cast from the proto's
        // number to UserResourseType, in the order the server sent them.
        foreach(var r in protoData.personalResource)
        {
            target.userResourse.Add((UserResourseType)r.resourceType, r.resource);
        }

        return target;
    }

    /// <summary>
    /// Returns null for a null proto. Note that reputation is filled from the proto's luxury field
    /// and memberCnt from memeberCnt.
    /// </summary>
    GuildInfo saveGuildInfo(GuildInfoProto protoData)
    {
        if(protoData == null)
        {   
            return null;
        }

        var guild = new GuildInfo();
        guild.id = protoData.id;
        guild.name = protoData.name;
        guild.captain = protoData.captain;
        guild.level = protoData.level;
        guild.rank = protoData.rank;
        guild.reputation = protoData.luxury;
        guild.memberCnt = protoData.memeberCnt;
        guild.notice = protoData.notice;
        // The hall position uses the same region, block and brick X/Z layout as the world boss
        // position.
        guild.hallPos = new UniquePos(protoData.regionIndex, protoData.blockId, protoData.brickX, protoData.brickZ);
        return guild;
    }

    #region chat api

    /// <summary>
    /// str_sender becomes the sender field, but the display name is always the local player's
    /// nickname from UserData, whatever str_sender holds. This goes through sendChat rather than
    /// sendMsg.
    /// </summary>
    public void sendWorldChat(string str_sender, string str_content, Action<Hashtable> success = null, Action<Hashtable> failure = null)
    {
        var chat = new BroadcastChatProtoRequest();
        chat.sender = str_sender;
        chat.content = str_content;
        chat.senderName = UserData.getNickname();
        sendChat(HmmSocketMessage.MessageType.BroadcastChatRequest, chat, success, failure);
    }

    /// <summary>
    /// Handles a world chat broadcast pushed by the server. The success lambda builds nothing
    /// itself; it queues ChatMsg creation on Unity's main thread through Loom and returns null.
    /// </summary>
    void didWorldChat(byte[] buffer, string requestId)
    {
        protoDeserialize<BroadcastChatProtoServerPush>(buffer, requestId, (response) =>{
                Loom.QueueOnMainThread(()=>{
                        ChatMsg msg = new ChatMsg();
                        msg.sender = response.sender;
                        msg.nickName = response.senderName;
                        msg.content = response.content;
                        // SocialManager.current is checked when the queued action runs, not when
                        // the push arrives, so a message received while no social manager exists
                        // is dropped.
                        if(SocialManager.current != null)
                            SocialManager.current.didRecvWorldChat(msg);
                    });
            return null;
        }, null);
    }

    /// <summary>
    /// Handles the world chat response that carries the player's new diamond total. It writes the
    /// total into the local user data through updateMyInfo with the flag 0x4u, then returns the
    /// same table.
    /// </summary>
    void CallWorldChatCostPush(byte[] buffer, string requestId)
    {
        this.protoDeserialize<BroadcastChatProtoResponse>(buffer, requestId, response => {
            var h = new Hashtable();
            h["diamond"] = response.userDiamond;
            UserData.sharedData().updateMyInfo(h, 0x4u);
            return h;
        }, null);
    }

    /// <summary>
    /// The guild id comes from UserData.sharedData().guild, so the local player must have guild
    /// data loaded before calling this.
    /// </summary>
    public void sendGuildChat(string str_sender, string str_content, Action<Hashtable> success = null, Action<Hashtable> failure = null)
    {
        var chat = new GuildChatProtoRequest();
        chat.userId = str_sender;
        chat.content = str_content;
        chat.senderName = UserData.getNickname();
        chat.guild = UserData.sharedData().guild.id;
        sendChat(HmmSocketMessage.MessageType.GuildChatRequest, chat, success, failure);
    }

    /// <summary>
    /// Handles the direct reply to sendGuildChat. The success lambda returns null rather than a
    /// populated table.
    /// </summary>
    void didGuildChat(byte[] buffer, string requestId)
    {
        protoDeserialize<GuildChatProtoResponse>(buffer, requestId, (response) =>{
            Hashtable h = new Hashtable();
            h["chatSend"] = response;
            return null;
        }, null);
    }

    /// <summary>
    /// Same flow as didWorldChat, with the guild id copied into the message so SocialManager can
    /// tell which guild it belongs to.
    /// </summary>
    void guildChatPush(byte[] buffer, string requestId)
    {
        this.protoDeserialize<GuildChatProtoServerPush>(buffer, requestId, response =>{
                Loom.QueueOnMainThread(()=>{
                        ChatMsg msg = new ChatMsg();
                        msg.sender = response.sender;
                        msg.nickName = response.senderName;
                        msg.content = response.content;
                        msg.guildId = response.guild;
                        if (SocialManager.current != null)
                            SocialManager.current.didRecvGuildChat(msg);
                });
            return null;
        }, null);
    }
    #endregion
    #region firend api

    /// <summary>
    /// Looks the friend up by name rather than by id. The response carries the friend's id back
    /// under the key userId.
    /// </summary>
    public void addFriend(string playerName, Action<Hashtable> success, Action<Hashtable> failure)
    {
        var request = new AddUserFriendProtoRequest();
        request.userId = UserData.getId();
        request.friendName = playerName;
        sendMsg(HmmSocketMessage.MessageType.AddUserFriendRequest, request, success, failure);
    }

    void didAddFriend(byte[] buffer, string requestId)
    {
        this.protoDeserialize<AddUserFriendProtoResponse>(buffer, requestId, (response) =>{
            var h = new Hashtable();
            h["userId"] = response.friend;
            return h;
        }, (errCode) => {
            string errMsg = null;
            switch((AddUserFriendProtoResponse.ResponseCode)errCode)
            {
                case AddUserFriendProtoResponse.ResponseCode.ADD_SELF_ERROR:
                    errMsg = Localization.Get("cannotFriendSelf");
                    break;
                case AddUserFriendProtoResponse.ResponseCode.ALREADY_HAS_THIS_FRIEND:
                    errMsg = Localization.Get("playerIsFriend");
                    break;
                case AddUserFriendProtoResponse.ResponseCode.BOTH_FRIEND_ID_AND_NAME_EMPTY:
                    errMsg = Localization.Get("emptyInput");
                    break;
                case AddUserFriendProtoResponse.ResponseCode.CLIENT_PARAMS_ERROR:
                    errMsg = Localization.Get("unknownError");
                    break;
                case AddUserFriendProtoResponse.ResponseCode.EXCEED_USER_FRIEND_COUNT_MAX:
                    errMsg = Localization.Get("cannotFriendMore");
                    break;
                case AddUserFriendProtoResponse.ResponseCode.FRIEND_USER_NAME_NOT_EXIST:
                    errMsg = Localization.Get("playerNotExist");
                    break;
                case AddUserFriendProtoResponse.ResponseCode.ALREADY_SEND_FRIEND_REQUEST:
                    errMsg = Localization.Get("alreadySendFriendRequest");
                    break;
            }   
            return errMsg;
        });
    }

    /// <summary>
    /// 删除好友
    /// playerid：想要被删除的好友的playerid
    /// </summary>
    public void deleteFriend(string playerId, Action<Hashtable> success, Action<Hashtable> failure)
    {
        // Removes a friend by id, unlike addFriend, which works by name.
        var request = new RemoveUserFriendProtoRequest();
        request.friendId = playerId;
        request.userId = UserData.getId();
        sendMsg(HmmSocketMessage.MessageType.RemoveUserFriendRequest, request, success, failure);
    }

    void didDeleteFriend(byte[] buffer, string requestId)
    {
        // Success carries no data, so the handler returns an empty Hashtable. The only failure
        // given a message is a friend that no longer exists.
        this.protoDeserialize<RemoveUserFriendProtoResponse>(buffer, requestId, (response) =>
        {
            var h = new Hashtable();
            return h;
        }, errCode => {
            string errMsg = null;
            switch((RemoveUserFriendProtoResponse.ResponseCode)errCode)
            {
                case RemoveUserFriendProtoResponse.ResponseCode.THIS_FRIEND_NOT_EXIST:
                    errMsg = Localization.Get("friendNotExist");
                    break;
            }
            return errMsg;
        });
    }

    /// <summary>
    /// Requests the current user's friend list; failure defaults to null.
    /// </summary>
    public void fetchFriendList(Action<Hashtable> success, Action<Hashtable> failure = null)
    {
        var request = new QueryUserFriendsListProtoRequest();
        request.userId = UserData.getId();
        sendMsg(HmmSocketMessage.MessageType.QueryUserFriendsListRequest, request, success, failure);
    }

    void didFetchFriendList(byte[] buffer, string requestId)
    {
        this.protoDeserialize<QueryUserFriendsListProtoResponse>(buffer, requestId, (response) =>
        {
            Hashtable h = new Hashtable();
            // The proto's friend collection is stored as-is under friendlist, without conversion
            // through savePlayerInfo.
            h["friendlist"] = response.friend;
            return h;
        }, null);
    }
    #endregion

    /// <summary>
    /// rank is sent only when positive. With 0 or a negative value the field is left unset in the
    /// request; with 20 it is set to 20.
    /// </summary>
    public void fetchWorldPlayerList(int rank, Action<Hashtable> success, Action<Hashtable> failure = null)
    {
        var request = new QueryWorldUserRankingListProtoRequest();
        request.userId = UserData.getId();
        if (rank > 0)
        {
            request.rank = rank;
        }
        sendMsg(HmmSocketMessage.MessageType.QueryWorldUserRankingListRequest, request, success, failure);
    }

    /// <summary>
    /// Keeps only the user ids from the ranking entries, in server order, under playerIdList.
    /// </summary>
    void didFetchWorldPlayerList(byte[] buffer, string requestId)
    {
        protoDeserialize<QueryWorldUserRankingListProtoResponse>(buffer, requestId, (response) =>
        {
            Hashtable h = new Hashtable();
            List<string> playerIdList = new List<string>();
            foreach (var player in response.userRanking)
            {
                playerIdList.Add(player.userId);
            }
            h["playerIdList"] = playerIdList;
            return h;
        }, null);
    }

    /// <summary>
    /// Scopes the ranking to the region in LocationManager.current, which must exist when this is
    /// called. The rank rule is the same as in fetchWorldPlayerList.
    /// </summary>
    public void fetchCityPlayerList(int rank, Action<Hashtable> success, Action<Hashtable> failure = null)
    {
        var request = new QueryRegionUserRankingListProtoRequest();
        request.userId = UserData.getId();
        request.regionIndex = LocationManager.current.regionId;
        if (rank > 0)
        {
            request.rank = rank;
        }
        sendMsg(HmmSocketMessage.MessageType.QueryRegionUserRankingListRequest, request, success, failure);
    }

    void didFetchCityPlayerList(byte[] buffer, string requestId)
    {
        // Same reduction as didFetchWorldPlayerList: only ids, in server order, stored under
        // playerIdList.
        protoDeserialize<QueryRegionUserRankingListProtoResponse>(buffer, requestId, (response) =>
        {
            Hashtable h = new Hashtable();
            List<string> playerIdList = new List<string>();
            foreach (var player in response.userRanking)
            {
                playerIdList.Add(player.userId);
            }
            h["playerIdList"] = playerIdList;
            return h;
        }, null);
    }
    #region SendPlayer
    /// <summary>
    /// 贊助玩家
    /// playerid得到特殊貨幣
    /// </summary>
    public  void sponsorPlayer(string playerid,Action<Hashtable> success, Action<Hashtable> failure = null)
    {

        // The request pairs the local user as sponsor with playerid as the target.
        var request = new SponsorProtoRequest();
        request.userId = UserData.getId();
        request.targetUserId = playerid;

        sendMsg(HmmSocketMessage.MessageType.SponsorRequest, request, success, failure);

    }

    /// <summary>
    /// Returns the sponsor's new coin total under coin.
    /// </summary>
    void didSponsorPlayer(byte[] buffer, string requestId)
    {
        this.protoDeserialize<SponsorProtoResponse>(buffer, requestId, (response) =>
        {

            Hashtable h = new Hashtable();
                //给予聊天页面用户金币数据
                h["coin"] = response.userMoney;
            return h;
        }, errCode => {
            // This handler starts from string.Empty rather than null, so an unlisted error code
            // yields an empty message instead of null.
            string errMsg = string.Empty;
            switch((SponsorProtoResponse.ResponseCode)errCode)
            {
                case SponsorProtoResponse.ResponseCode.NOT_ENOUGH_MONEY:
                    errMsg = Localization.Get("notEnoughCoin");
                    break;
            }
            return errMsg;
        });
    }
    #endregion
    #region UpLoadResourse
    /// <summary>
    /// Sends the raw bytes untouched together with the numeric resource type chosen by the caller.
    /// </summary>
    public void uploadResourse(int type,byte[] resourseDate,Action<Hashtable> success,Action<Hashtable> failure)
    {
        var request = new UploadPersonalResourceProtoRequest();
        request.userId = UserData.getId();
        request.resourceType = type;
        request.resource = resourseDate;

        sendMsg(HmmSocketMessage.MessageType.UploadPersonalResourceRequest, request, success, failure);
    
    }

    /// <summary>
    /// Returns the download URL the server assigned to the upload, plus the player's diamond total
    /// after the upload.
    /// </summary>
    void didUploadResourse(byte[] buffer, string requestId)
    {
        this.protoDeserialize<UploadPersonalResourceProtoResponse>(buffer, requestId, (response) =>
        {
            Hashtable h = new Hashtable();
                //給予聊天界面上传URL
                h["url"] = response.downloadUrl;

                h["diamond"] = response.userDiamond;
            return h;
        }, null);
    
    }


    #endregion

    #region workBench start upgrade
    /// <summary>
    /// The workbench is identified by the building's estate type, its four-part position and the
    /// workbench's furniture id. When uniquePos is null the position fields are simply left unset.
    /// </summary>
    public void startWorkbenchUpgrade(Workbench workbench, Action<Hashtable> success, Action<Hashtable> failure, bool isquick = false)
    {
        var request = new UpgradeWorkbenchProtoRequest();
        request.userId = UserData.getId();
        request.buildingType = workbench.sceneController.buildingInfo.estateType;
        var workbenchPos = workbench.sceneController.buildingInfo.uniquePos;

        if (null != workbenchPos)
        {
            request.regionIndex = workbenchPos.regionId;
            request.blockId = workbenchPos.blockId;
            request.brickX = workbenchPos.brickX;
            request.brickZ = workbenchPos.brickZ;
        }
        request.workbenchModelId = workbench.furnitureId;

        sendMsg(HmmSocketMessage.MessageType.UpgradeWorkbenchRequest, request, success, failure);
    }

    /// <summary>
    /// Returns the upgrade due time and total duration, together with the player's coin and cube
    /// totals after paying for the upgrade.
    /// </summary>
    void didStartWorkbenchUpgrade(byte[] buffer, string requestId)
    {
        this.protoDeserialize<UpgradeWorkbenchProtoResponse>(buffer, requestId, (response) =>
        {
            var h = new Hashtable();
            h["dueTime"] = response.upgradeDueTime;
            h["totalTime"] = response.upgradeTotalTime;
            h["coin"] = response.userMoney;
            h["cube"] = response.userCube;
            return h;
        }, null);
    }
    #endregion

    #region workBench UpgradeInfo
    /// <summary>
    /// Builds the same workbench identity as startWorkbenchUpgrade, so both requests point at the
    /// same workbench.
    /// </summary>
    public void fetchWorkbenchInfo(Workbench workbench, Action<Hashtable> success, Action<Hashtable> failure)
    {
        var request = new QueryWorkbenchProtoRequest();
        request.userId = UserData.getId();
        request.buildingType = workbench.sceneController.buildingInfo.estateType;
        var workbenchPos = workbench.sceneController.buildingInfo.uniquePos;
        if (null != workbenchPos)
        {
            request.regionIndex = workbenchPos.regionId;
            request.blockId = workbenchPos.blockId;
            request.brickX = workbenchPos.brickX;
            request.brickZ = workbenchPos.brickZ;
        }
        request.workbenchModelId = workbench.furnitureId;

        sendMsg(HmmSocketMessage.MessageType.QueryWorkbenchRequest, request, success, failure);
    }

    /// <summary>
    /// Every value is read from response.workbench. The item in production goes through
    /// savePropInfo, so producingProp is never null.
    /// </summary>
    void didFetchWorkbenchInfo(byte[] buffer, string requestId)
    {
        this.protoDeserialize<QueryWorkbenchProtoResponse>(buffer, requestId, (response) =>
        {
            var h = new Hashtable();
                h["producingProp"] = savePropInfo(response.workbench.resourceUnderProd);
                h["produceDueTime"] = response.workbench.prodDueTime;
                h["produceTotalTime"] = response.workbench.prodTotalTime;
                h["upgradeDueTime"] = response.workbench.upgradeDueTime;
                h["upgradeTotalTime"] = response.workbench.upgradeTotalTime;
                h["upgrading"] = response.workbench.upgrading;
            return h;
        }, null);
    }
    #endregion

    #region workBench UpgradeFinish
    /// <summary>
    /// quick is sent as quickBuild. When it is false the server checks the upgrade due time, which
    /// gives the NOT_ARRIVE_FINISH_UPGRADE_DUETIME error below if the time has not come.
    /// </summary>
    public void finishWorkbenchUpgrade(Workbench workbench, bool quick, Action<Hashtable> success, Action<Hashtable> failure)
    {
        var request = new FinishUpgradeWorkbenchProtoRequest();
        request.userId = UserData.getId();
        request.buildingType = workbench.sceneController.buildingInfo.estateType;
        var workbenchPos = workbench.sceneController.buildingInfo.uniquePos;
        if (null != workbenchPos)
        {
            request.regionIndex = workbenchPos.regionId;
            request.blockId = workbenchPos.blockId;
            request.brickX = workbenchPos.brickX;
            request.brickY = workbenchPos.brickZ;
        }
        request.workbenchModelId = workbench.furnitureId;
        request.quickBuild = quick;

        sendMsg(HmmSocketMessage.MessageType.FinishUpgradeWorkbenchRequest, request, success, failure);
    }

    /// <summary>
    /// Returns the diamond total together with the new room luxury and the player's reputation
    /// after the upgrade.
    /// </summary>
    void didFinishWorkbenchUpgrade(byte[] buffer, string requestId)
    {
        this.protoDeserialize<FinishUpgradeWorkbenchProtoResponse>(buffer, requestId, (response) =>
        {
            var h = new Hashtable();
                h["diamond"] = response.userDiamond;
                h["roomLuxury"] = response.luxury;
                h["reputation"] = response.userReputation;
            return h;
        }, errCode => {
            string errMsg = null;
            // The three mapped codes are too few diamonds, an upgrade that has not finished and a
            // quick finish that is not needed. Other codes return null.
            switch((FinishUpgradeWorkbenchProtoResponse.ResponseCode)errCode)
            {
                case FinishUpgradeWorkbenchProtoResponse.ResponseCode.NOT_ENOUGH_DIAMOND:
                    errMsg = Localization.Get("notEnoughDiamond");
                	break; 
                case FinishUpgradeWorkbenchProtoResponse.ResponseCode.NOT_ARRIVE_FINISH_UPGRADE_DUETIME:
                    errMsg = Localization.Get("upgradeNotDone");
                	break;
                case FinishUpgradeWorkbenchProtoResponse.ResponseCode.NOT_NECESSARY_TO_QUICK_BUILD:
                    errMsg = Localization.Get("noNeedQuickFinish");
                    break;
            }
            return errMsg;
        });
    }
    #endregion

    #region workBench Producing

    /// <summary>
    /// propId is sent as the resourceId to produce at this workbench.
    /// </summary>
    public void startWorkbenchProduce(Workbench workbench, int propId, Action<Hashtable> success, Action<Hashtable> failure)
    {
        var request = new ProduceInManufactureProtoRequest();
        request.userId = UserData.getId();
        request.buildingType = workbench.sceneController.buildingInfo.estateType;
        var workbenchPos = workbench.sceneController.buildingInfo.uniquePos;
        if (null != workbenchPos)
        {
            request.regionIndex = workbenchPos.regionId;
            request.blockId = workbenchPos.blockId;
            request.brickX = workbenchPos.brickX;
            request.brickZ = workbenchPos.brickZ;
        }
        request.workbenchModelId = workbench.furnitureId;
        request.resourceId = propId;

        sendMsg(HmmSocketMessage.MessageType.ProduceInManufactureRequest, request, success, failure);
    }

    /// <summary>
    /// inventoryInfo is the player's full inventory after materials are spent, converted by
    /// savePropList. propId echoes back the resource the server started.
    /// </summary>
    void didStartWorkbenchProduce(byte[] buffer, string requestId)
    {
        this.protoDeserialize<ProduceInManufactureProtoResponse>(buffer, requestId, (response) =>
        {
            var h = new Hashtable();
                h["dueTime"] = response.prodDueTime;
                h["totalTime"] = response.prodTotalTime;
                h["inventoryInfo"] = savePropList(response.userProp);
                h["coin"] = response.userMoney;
                h["cube"] = response.userCube;
                h["propId"] = response.resourceId;
            return h;
        }, errCode => {
            // The codes cover missing cubes, materials or coins, and a production already running.
            // Other codes return null.
            string errMsg = null;
            switch((ProduceInManufactureProtoResponse.ResponseCode)errCode)
            {
                case ProduceInManufactureProtoResponse.ResponseCode.RESOURCE_CUBE_IS_NOT_ENOUGH:
                    errMsg = Localization.Get("notEnoughCube");
                	break;
                case ProduceInManufactureProtoResponse.ResponseCode.RESOURCE_INVENTORY_IS_NOT_ENOUGH:
                    errMsg = Localization.Get("notEnoughMaterial");
                	break;
                case ProduceInManufactureProtoResponse.ResponseCode.RESOURCE_MONEY_IS_NOT_ENOUGH:
                    errMsg = Localization.Get("notEnoughCoin");
                	break;
                case ProduceInManufactureProtoResponse.ResponseCode.ONGOING_PRODUCE_EXIST:
                    errMsg = Localization.Get("isProducing");
                	break;
            }
            return errMsg;
        });
    }

    /// <summary>
    /// Collects the output. quickProduce goes out as quickBuild, and the workbench is identified
    /// the same way as in the other workbench calls.
    /// </summary>
    public void finshWorkbenchProduce(Workbench workbench, bool quickProduce, Action<Hashtable> success, Action<Hashtable> failure)
    {
        var request = new CollectProductionInManufactureProtoRequest();
        request.userId = UserData.getId();
        request.buildingType = workbench.sceneController.buildingInfo.estateType;
        var workbenchPos = workbench.sceneController.buildingInfo.uniquePos;
        if (workbenchPos != null)
        {
            request.regionIndex = workbenchPos.regionId;
            request.blockId = workbenchPos.blockId;
            request.brickX = workbenchPos.brickX;
            request.brickY = workbenchPos.brickZ;
        }

        request.workbenchModelId = workbench.furnitureId;
        request.quickBuild = quickProduce;
        sendMsg(HmmSocketMessage.MessageType.CollectProductionInManufactureRequest, request, success, failure);
    }
    //finish
    void didFinishWorkbenchProduce(byte[] buffer, string requestId)
    {
        // inventoryInfo is the whole inventory after collection, while collectProps holds only the
        // delta that was gained.
        this.protoDeserialize<CollectProductionInManufactureProtoResponse>(buffer, requestId, (response) =>
        {
            var h = new Hashtable();
                h["inventoryInfo"] = savePropList(response.userProp);
                h["collectProps"] = savePropList(response.deltaProp);
                h["diamond"] = response.userDiamond;
            return h;
        }, errCode => {
            string errMsg = null;
            // The two mapped codes are production not yet due and a workbench with nothing
            // producing. Other codes return null.
            switch((CollectProductionInManufactureProtoResponse.ResponseCode)errCode)
            {
                case CollectProductionInManufactureProtoResponse.ResponseCode.PRODUTION_DUETIME_NOT_ARRIVE:
                    errMsg = Localization.Get("produceNotDone");
                	break;
                case CollectProductionInManufactureProtoResponse.ResponseCode.RESOURCE_UNDER_PRODUCTION_IS_EMPTY:
                    errMsg = Localization.Get("notProducing");
                	break;
            }
            return errMsg;
        });
    }
    #endregion
}
