/*
 * Player-related network calls of SocketManager. Each public method fills a protobuf request from
 * its arguments, most also stamping the current user's id from UserData.getId(), and then hands it
 * to sendMsg with a message type and the caller's success and failure callbacks. Each private
 * did-handler passes the raw response bytes and request id to protoDeserialize with two lambdas.
 * The first turns the decoded response into a Hashtable of callback values. The second maps a
 * numeric error code to a localized message string. The own-profile handler also copies the
 * fetched profile into the shared UserData singleton on Unity's main thread, and the daily-data
 * handler overwrites daily quest state.
 */
using UnityEngine;
using System;
using System.Net.Sockets;
using System.Collections;
using System.Collections.Generic;
using ProtoBuf;
using ZalteNo;

using Facebook.Unity;
using Hashtable = System.Collections.Hashtable;

public sealed partial class SocketManager
{
    /*
     * @paran success: function(json).
     * @paran failure: function(json).
     * @refer: didSendMail
     */
    public void sendMail(Mail mail, Action<Hashtable> success, Action<Hashtable> failure)
    {
        // The mail's fields are copied one by one into a fresh MailMessageProto, and the mail's
        // type enum is sent as its int value.
        SendMailMessageProtoRequest request = new SendMailMessageProtoRequest();
        request.userId = UserData.getId();

        request.mail = new MailMessageProto();
        request.mail.mailId = mail.mailId;
        request.mail.sender = mail.from;
        request.mail.receiver = mail.to;
        request.mail.type = (int)mail.type;
        request.mail.content = mail.content;

        // Attachments are copied only when the proto's attachments collection is non-null. Each
        // PropInfo becomes a PropInfoProto, with its number field sent as propCount.
        if (request.mail.attachments != null)
        {
            foreach (PropInfo prop in mail.attachments)
            {
                PropInfoProto propInfo = new PropInfoProto();
                propInfo.propId = prop.propId;
                propInfo.propCount = prop.number;

                request.mail.attachments.Add(propInfo);
            }
        }

        // Location is optional. Without a lola, lo and la are left as the new proto had them.
        if (mail.lola != null)
        {
            request.mail.lo = mail.lola.lo;
            request.mail.la = mail.lola.la;
        }

        this.sendMsg(HmmSocketMessage.MessageType.SendMailMessageRequest, request, success, failure);
    }

    /* @paran buffer C# native byte array.
     * @refer: sendMail 
     */
    private void didSendMail(byte[] buffer, String requestId)
    {
        // On success the lambda returns an empty table, so a sent mail gives the caller no data
        // back.
        this.protoDeserialize<SendMailMessageProtoResponse>(
            buffer, requestId, (response) =>
            {
                Hashtable callbackParams = new Hashtable();

                return callbackParams;
            }, (errCode) =>
            {
                // Only ALREADY_SEND_FRIEND_REQUEST gets a localized message. Every other code
                // leaves errMsg null, whereas most handlers below start from String.Empty.
                String errMsg = null;

                switch ((SendMailMessageProtoResponse.ResponseCode)errCode)
                {
                    case SendMailMessageProtoResponse.ResponseCode.ALREADY_SEND_FRIEND_REQUEST:
                        errMsg = Localization.Get("alreadySendFriendRequest");
                        break;
                    default:
                        break;
                }

                return errMsg;
            }
        );
    }

    public void fetchMyInfo(Action<Hashtable> success, Action<Hashtable> failure)
    {
        // The request carries only the current user's id, asking for that user's own full profile.
        QueryUserProfileRequest request = new QueryUserProfileRequest();
        request.userId = UserData.getId();
        this.sendMsg(HmmSocketMessage.MessageType.QueryUserProfileRequest, request, success, failure);
    }

    /* @paran buffer C# native byte array.
     * @refer: fetchMyInfo 
     */
    private void didFetchMyInfo(byte[] buffer, String requestId)
    {
        this.protoDeserialize<QueryUserProfileResponse>(
            buffer, requestId, (response) =>
            {
                // All writes to UserData and the other singletons are queued to Unity's main
                // thread through Loom. They therefore happen after this lambda has returned, not
                // while it runs.
                Loom.QueueOnMainThread(() =>
                {
                    UserData userData = UserData.sharedData();
                    userData.basic.nickName = response.name;
                    // sex arrives as an integer and is cast straight to kSex with no range check,
                    // so a value outside the enum becomes an unnamed kSex value.
                    userData.basic.sex = (kSex)response.sex;

                    userData.basic.coin = response.money;
                    userData.basic.cube = response.cube;
                    userData.basic.diamond = response.diamond;
                    userData.basic.heart = response.heart;
                    userData.basic.coinMax = response.moneyMax;
                    userData.basic.cubeMax = response.cubeMax;

                    userData.basic.level = response.level;
                    userData.basic.exp = response.exp;
                    userData.basic.reputation = response.reputation;

                    // Career, mount and pet protos are converted by their save*Info helpers, and
                    // the results are assigned over the current objects.
                    userData.currentCareer = saveCareerInfo(response.career);
                    userData.currentMount = saveMountInfo(response.mount);
                    userData.currentPet = savePetInfo(response.userPet);

                    userData.estate.auctionId = response.auctionKey;
                    userData.resilience.reviveDueTime = response.reviveDueTime;

                    // The guide flag is stored on GuideController.current, and the map layer below
                    // on LocationManager.current, so both instances must exist when the queued
                    // work runs.
                    GuideController.current.guideFlag = response.guideFlag;

                    // Each personal resource is added under its resourceType cast to
                    // UserResourseType. This collection is added to without being cleared first.
                    foreach (PersonalResourceProto resource in response.personalResource)
                    {
                        userData.basic.userResourse.Add((UserResourseType)resource.resourceType, resource.resource);
                    }

                    // Both quest lists are cleared before refilling, so a repeated fetch replaces
                    // them instead of appending. Entries keep the order of the response.
                    userData.onGoingQuests.Clear();
                    foreach (QuestInfoProto questProto in response.userQuest)
                    {
                        Quest quest = saveQuestInfo(questProto);
                        userData.onGoingQuests.Add(quest);
                    }

                    userData.dailyQuests.Clear();
                    foreach (QuestInfoProto questProto in response.dailyQuest)
                    {
                        Quest quest = saveQuestInfo(questProto);
                        userData.dailyQuests.Add(quest);
                    }

                    userData.completedQuestCnt = response.completedQuestCnt;

                    // saveGuildInfo converts the guild proto. The donation, the rank cast to
                    // GuildInfo.kOfficial, and the daily-reward flag are copied alongside it.
                    userData.guild = saveGuildInfo(response.userGuild);
                    userData.guildDonation = response.guildDonation;
                    userData.guildOfficial = (GuildInfo.kOfficial)response.guildRank;
                    userData.guildCanGetDailyReward = response.guildCanGetDailyReward;


                    //超级管理员功能
                    userData.isSuper = response.isSuper;

                    // serialize runs only after every UserData field above has been set. A field
                    // assigned after this call would not be included in what it writes.
                    userData.serialize();

                    /** Force to set 1 **/
                    LocationManager.current.mapLayer = 1;

                    Debug.Log("SocketManager=> 获取用户信息成功");
                });

                // No table of profile values is built here. Callers read the profile from UserData
                // after the queued update has run.
                return null;
            }, (errCode) =>
            {
                // INVALID_USERID maps to a localized message. FORBIDDEN_STATUS, and any code not
                // listed, yields an empty string.
                string errMsg = String.Empty;

                switch ((QueryUserProfileResponse.ResponseCode)errCode)
                {
                    case QueryUserProfileResponse.ResponseCode.INVALID_USERID:
                        errMsg = Localization.Get("invalidUserId");
                        break;
                    case QueryUserProfileResponse.ResponseCode.FORBIDDEN_STATUS:
                        errMsg = String.Empty;
                        break;
                }

                return errMsg;
            }
        );
    }

    public void fetchPlayerInfo(string userId, Action<Hashtable> success, Action<Hashtable> failure)
    {
        // Looks up another player by the given id. Unlike most calls in this file, it does not
        // send the current user's id.
        QueryOtherUserProfileRequest request = new QueryOtherUserProfileRequest();
        request.userid = userId;
        this.sendMsg(HmmSocketMessage.MessageType.QueryOtherUserProfileRequest, request, success, failure);
    }

    /* @paran buffer C# native byte array.
     * @refer: fetchPlayerInfo 
     */
    private void didFetchPlayerInfo(byte[] buffer, String requestId)
    {
        this.protoDeserialize<QueryOtherUserProfileResponse>(
            buffer, requestId, (response) =>
            {
                // The single profile is converted by savePlayerInfo and returned under
                // "playerInfo". No error mapper is given, so no code is turned into a message
                // here.
                PlayerInfo playerInfo = savePlayerInfo(response.otherUserProfile);

                Hashtable callbackParams = new Hashtable();
                callbackParams["playerInfo"] = playerInfo;

                return callbackParams;
            }, null
        );
    }

    public void fetchPlayerInfoList(List<string> playerIds, Action<Hashtable> success, Action<Hashtable> failure)
    {
        QueryOtherUserProfileListProtoRequest request = new QueryOtherUserProfileListProtoRequest();
        // The ids are copied in one AddRange, and only when the request's userId collection is
        // non-null.
        if(request.userId != null)
        {
            request.userId.AddRange(playerIds);
        }

        this.sendMsg(HmmSocketMessage.MessageType.QueryOtherUserProfileListRequest, request, success, failure);
    }

    private void didFetchPlayerInfoList(byte[] buffer, String requestId)
	{
		this.protoDeserialize<QueryOtherUserProfileListProtoResponse>(
			buffer, requestId, (response) =>
			{
				// "playerList" is built from the returned profiles, skipping any that
				// savePlayerInfo turns into null. A null profile list gives an empty list, never
				// null. Example: three profiles where the second converts to null yield a list of
				// two, in response order.
				List<PlayerInfo> playerInfos = new List<PlayerInfo>();
				if(response.otherUserProfile != null)
				{
					for(int i = 0; i < response.otherUserProfile.Count; i++)
					{
						PlayerInfo playerInfo = savePlayerInfo(response.otherUserProfile[i]);
						if(playerInfo != null)
						{
							playerInfos.Add(playerInfo);
						}
					}
				}

				Hashtable callbackParams = new Hashtable();
				callbackParams["playerList"] = playerInfos;

				return callbackParams;
			}, null
		);
	}

    public void createRandomNickName(Action<Hashtable> success, Action<Hashtable> failure)
    {
        // Asks the server for a random candidate name for the current user. Nothing is stored
        // locally, and the name comes back under "nickName".
        RandomNewCharaterNameProtoRequest request = new RandomNewCharaterNameProtoRequest();
        request.userId = UserData.getId();
        this.sendMsg(HmmSocketMessage.MessageType.RandomNewCharaterNameRequest, request, success, failure);
    }

    /* @paran buffer C# native byte array.
       * @refer: createRandomNickName
       */
    private void didCreateRandomNickName(byte[] buffer, String requestId)
    {


        this.protoDeserialize<RandomNewCharaterNameProtoResponse>(
            buffer, requestId, (response) =>
            {
                Hashtable callbackParams = new Hashtable();
                callbackParams["nickName"] = response.newCharaterName;

                return callbackParams;
            }, (errCode) =>
            {
                // The error lambda ignores errCode, so every failure maps to an empty string.
                String errMsg = string.Empty;

                return errMsg;
            }
        );
    }

    public void createCharacter(int sex, string nickName, string inviteCode, Action<Hashtable> success, Action<Hashtable> failure)
    {
        // Sex, name and invitation code are sent as given, with no local checks. The server
        // decides the blacklist, duplicate-name and invite-code failures that the handler below
        // maps to messages.
        CreateUserProfileRequest request = new CreateUserProfileRequest();
        request.userId = UserData.getId();
        request.sex = sex;
        request.name = nickName;
        request.invitationCode = inviteCode;
        this.sendMsg(HmmSocketMessage.MessageType.CreateUserProfileRequest, request, success, failure);
    }

    /* @paran buffer C# native byte array.
		 * @refer: createCharacter 
		 */
    private void didCreateCharacter(byte[] buffer, String requestId)
    {
        this.protoDeserialize<CreateUserProfileResponse>(
            buffer, requestId, (response) =>
            {
                Hashtable callbackParams = new Hashtable();
                // On success only the server's userId is returned, under "userId".
                callbackParams["userId"] = response.userId;

                return callbackParams;
            }, (errCode) =>
            {
                string errMsg = string.Empty;

                // Four codes map to localized text. The blacklisted and taken-name keys are the
                // same ones changeUserNickname's handler uses, and any other code gives an empty
                // string.
                switch ((CreateUserProfileResponse.ResponseCode)errCode)
                {
                    case CreateUserProfileResponse.ResponseCode.NAME_IN_BLACK_LIST:
                        errMsg = Localization.Get("invalidNickName");
                        break;
                    case CreateUserProfileResponse.ResponseCode.NAME_ALREADY_EXIST:
                        errMsg = Localization.Get("nickNameExist");
                        break;
                    case CreateUserProfileResponse.ResponseCode.INVITATION_CODE_NOT_EXIST:
                        errMsg = Localization.Get("invalidInviteCode");
                        break;
                    case CreateUserProfileResponse.ResponseCode.EXCEED_INVITATION_COUNT:
                        errMsg = Localization.Get("inviteCodeExpired");
                        break;
                }

                return errMsg;
            }
        );
    }

    public void fetchInventory(Action<Hashtable> success, Action<Hashtable> failure)
    {
        QueryUserInventoryProtoRequest request = new QueryUserInventoryProtoRequest();
        request.userId = UserData.getId();
        this.sendMsg(HmmSocketMessage.MessageType.QueryUserInventoryRequest, request, success, failure);
    }

    /* @paran buffer C# native byte array.
		 * @refer: fetchInventory 
		 */
    private void didFetchInventory(byte[] buffer, String requestId)
    {
        this.protoDeserialize<QueryUserInventoryProtoResponse>(
            buffer, requestId, (response) =>
            {
                Hashtable callbackParams = new Hashtable();
                // savePropList converts the prop list. The same "inventoryInfo" key and helper are
                // used in didShootMoney and didCombinePetMedal, so the value has the same shape in
                // all three.
                callbackParams["inventoryInfo"] = savePropList(response.userProp);
                return callbackParams;
            }, null
        );
    }

    public void shootMoney(Skill skill, List<Skill.HitTargetInfo> hitList, Action<Hashtable> success, Action<Hashtable> failure)
    {
        // One throw sends the skill id, its total coin cost, the current region, and every hit
        // target sorted by targetType into three lists.
        ThrowMoneyProtoRequest request = new ThrowMoneyProtoRequest();
        request.userId = UserData.getId();
        request.skillIdx = skill.skillId;
        request.money = skill.totalCoin;
        request.regionIndex = LocationManager.current.regionId;
        // targetType 2 goes to targetWorldBoss, 1 and 4 both go to targetUserIds, 3 goes to
        // targetEnemy with its full enemy state, and any other type is left out of the request.
        // Example: hits of types 1, 3 and 5 send one user entry, one enemy entry and nothing for
        // the 5.
        for (int i = 0; i < hitList.Count; i++)
        {
            Skill.HitTargetInfo hitTarget = (Skill.HitTargetInfo)hitList[i];
            if (hitTarget.targetType == 2)
            {
                ThrowMoneyProtoRequest.ThrownTargetInfoBeforeThrowProto targetWorldBoss = new ThrowMoneyProtoRequest.ThrownTargetInfoBeforeThrowProto();
                targetWorldBoss.targetId = hitTarget.targetId;
                // For user and boss targets, the hit's damage is sent in the money field.
                targetWorldBoss.money = hitTarget.damage;
                request.targetWorldBoss.Add(targetWorldBoss);
            }
            else if (hitTarget.targetType == 1 || hitTarget.targetType == 4)
            {
                ThrowMoneyProtoRequest.ThrownTargetInfoBeforeThrowProto targetUser = new ThrowMoneyProtoRequest.ThrownTargetInfoBeforeThrowProto();
                targetUser.targetId = hitTarget.targetId;
                targetUser.money = hitTarget.damage;
                request.targetUserIds.Add(targetUser);
            }
            else if(hitTarget.targetType == 3)
            {
                EnemyInfoProto targetEnemy = new EnemyInfoProto();
                targetEnemy.enemyId = hitTarget.targetId;
                targetEnemy.enemyType = hitTarget.enemyType;
                targetEnemy.modelId = hitTarget.modelId;
                targetEnemy.hp = hitTarget.hp;
                targetEnemy.damage = hitTarget.damage;
                targetEnemy.farmed = hitTarget.farmed;
                targetEnemy.enemyPointId = hitTarget.enemyPointId;

                request.targetEnemy.Add(targetEnemy);
            }
        }

        this.sendMsg(HmmSocketMessage.MessageType.ThrowMoneyRequest, request, success, failure);
    }

    /* @paran buffer C# native byte array.
     * @refer: shootMoney 
     */
    private void didShootMoney(byte[] buffer, String requestId)
    {
        this.protoDeserialize<ThrowMoneyProtoResponse>(
            buffer, requestId, (response) =>
            {
                // The hit list is rebuilt from the server's result, and the caller gets it under
                // "hurtList". Users come first, then world bosses, then enemies.
                List<Skill.HitTargetInfo> hitList = new List<Skill.HitTargetInfo>();

                Hashtable callbackParams = new Hashtable();

                foreach (ThrowMoneyProtoResponse.ThrownTargetInfoAfterThrowProto targetUser in response.targetUserIds)
                {
                    Skill.HitTargetInfo hit = new Skill.HitTargetInfo();
                    // Every hit built here has attackerType 1, the current user as attacker, and
                    // showDamage on. User targets always come back as targetType 1, even if they
                    // were sent as type 4.
                    hit.attackerType = 1;
                    hit.attackerId = UserData.getId();
                    hit.targetType = 1;
                    hit.targetId = targetUser.targetId;
                    // diffMoney is cast to int for damage. User and boss entries carry miss and
                    // critical flags, while enemy entries carry die and loot instead.
                    hit.damage = (int)targetUser.diffMoney;
                    hit.showDamage = true;
                    hit.miss = targetUser.miss;
                    hit.critical = targetUser.critical;

					hitList.Add(hit);
                }

				foreach (ThrowMoneyProtoResponse.ThrownTargetInfoAfterThrowProto targetWorldBoss in response.targetWorldBoss)
				{
					Skill.HitTargetInfo hit = new Skill.HitTargetInfo();
					hit.attackerType = 1;
					hit.attackerId = UserData.getId();
					hit.targetType = 2;
                    hit.targetId = targetWorldBoss.targetId;
					hit.damage = (int)targetWorldBoss.diffMoney;
					hit.showDamage = true;
					hit.miss = targetWorldBoss.miss;
					hit.critical = targetWorldBoss.critical;

					hitList.Add(hit);
				}

                foreach (EnemyInfoProto enemy in response.targetEnemy)
                {
                    Skill.HitTargetInfo hit = new Skill.HitTargetInfo();
                    hit.attackerType = 1;
                    hit.attackerId = UserData.getId();
                    hit.targetType = 3;
                    hit.targetId = enemy.enemyId;
                    hit.damage = enemy.damage;
                    hit.showDamage = true;
                    // An enemy's farmed flag becomes die, and its reward props become loot through
                    // savePropList.
                    hit.die = enemy.farmed;
                    hit.loot = savePropList(enemy.reward);

                    hitList.Add(hit);
                }

                callbackParams["hurtList"] = hitList;

                // A non-null propReward becomes an "incident" table of propId and propCnt.
                // Otherwise "incident" is set to null.
                if (response.propReward != null)
                {
                    Hashtable incident = new Hashtable();
                    incident["propId"] = response.propReward.propId;
                    incident["propCnt"] = response.propReward.propCount;

                    callbackParams["incident"] = incident;
                }
                else
                    callbackParams["incident"] = null;

                // Balances, level and experience are passed on exactly as the response gives them.
                // This handler writes none of them into UserData.
                callbackParams["coin"] = response.money;
                callbackParams["cube"] = response.cube;
                callbackParams["diamond"] = response.diamond;
                callbackParams["level"] = response.level;
                callbackParams["exp"] = response.exp;
                callbackParams["deltaExp"] = response.deltaExp;
                callbackParams["inventoryInfo"] = savePropList(response.userProp);

                Debug.LogFormat("SocketManager=> curLevel={0}, curExp={1}", response.level, response.exp);

                return callbackParams;
            }, (errCode) =>
            {
                String errMsg = string.Empty;

                // Only NOT_ENOUGH_MONEY has a localized message. Other codes give an empty string.
                switch ((ThrowMoneyProtoResponse.ResponseCode)errCode)
                {
                    case ThrowMoneyProtoResponse.ResponseCode.NOT_ENOUGH_MONEY:
                        errMsg = Localization.Get("notEnoughCoin");
                        break;
                    default:
                        break;
                }

                return errMsg;
            }
        );
    }

    public void commitDying(Action<Hashtable> success, Action<Hashtable> failure)
    {
        // Reports the current user's death to the server. The reply carries the next revive due
        // time.
        IAmDyingProtoRequest request = new IAmDyingProtoRequest();
        request.userId = UserData.getId();

        this.sendMsg<IAmDyingProtoRequest>(HmmSocketMessage.MessageType.IAmDyingRequest, request, success, failure);
    }

    private void didCommitDying(byte[] buffer, string requestId)
    {
        this.protoDeserialize<IAmDyingProtoResponse>(
            buffer, requestId, (response) =>
            {
                Hashtable callbackParams = new Hashtable();
                // The due time is handed to the caller but not stored here. didFetchMyInfo is the
                // handler in this file that sets UserData.resilience.reviveDueTime.
                callbackParams["reviveDueTime"] = response.nextReviveDueTime;

                return callbackParams;
            }, (errCode) =>
            {
                string errMsg = string.Empty;
                // The switch has only a default branch, so every error code returns an empty
                // string.
                switch ((IAmDyingProtoResponse.ResponseCode)errCode)
                {
                    default:
                        break;
                }
                return errMsg;
            });
    }

    public void commitRevive(Action<Hashtable> success, Action<Hashtable> failure)
    {
        ReviveProtoRequest request = new ReviveProtoRequest();
        request.userId = UserData.getId();

        this.sendMsg<ReviveProtoRequest>(HmmSocketMessage.MessageType.ReviveRequest, request, success, failure);
    }

    private void didRevive(byte[] buffer, string requestId)
    {
        this.protoDeserialize<ReviveProtoResponse>(
            buffer, requestId, (response) =>
            {
                Hashtable callbackParams = new Hashtable();
                // The reply's diamond balance is returned under "diamond". NOT_ENOUGH_DIAMOND is
                // the only code with a message.
                callbackParams["diamond"] = response.userDiamond;

                return callbackParams;
            }, (errCode) =>
            {
                string errMsg = string.Empty;
                switch ((ReviveProtoResponse.ResponseCode)errCode)
                {
                    case ReviveProtoResponse.ResponseCode.NOT_ENOUGH_DIAMOND:
                        errMsg = Localization.Get("notEnoughDiamond");
                        break;
                    default:
                        break;
                }
                return errMsg;
            });
    }

    public void refreshUserDailyData(Action<Hashtable> success, Action<Hashtable> failure)
    {
        RefreshUserDailyDataProtoRequest request = new RefreshUserDailyDataProtoRequest();
        request.userId = UserData.getId();

        this.sendMsg<RefreshUserDailyDataProtoRequest>(HmmSocketMessage.MessageType.RefreshUserDailyDataRequest, request, success, failure);
    }

    private void didRefreshUserDailyData(byte[] buffer, string requestId)
    {
        this.protoDeserialize<RefreshUserDailyDataProtoResponse>(
            buffer, requestId, (response) =>
            {
                // Unlike didFetchMyInfo, these UserData writes are made directly inside the lambda
                // rather than queued through Loom, and serialize is not called afterwards.
                UserData userData = UserData.sharedData();
                userData.completedQuestCnt = response.completedQuestCnt;
                userData.guildCanGetDailyReward = response.guildCanGetDailyReward;

                // Daily quests are cleared and rebuilt from the response, while ongoing quests are
                // left untouched. An empty table is returned.
                userData.dailyQuests.Clear();
                foreach (QuestInfoProto questProto in response.dailyQuest)
                {
                    Quest quest = saveQuestInfo(questProto);
                    userData.dailyQuests.Add(quest);
                }

                Hashtable callbackParams = new Hashtable();

                return callbackParams;
            }, (errCode) =>
            {
                string errMsg = string.Empty;
                switch ((RefreshUserDailyDataProtoResponse.ResponseCode)errCode)
                {
                    default:
                        break;
                }

                return errMsg;
            }
        );
    }

    public void changeUserNickname(string nickName, Action<Hashtable> success, Action<Hashtable> failure)
    {
        ChangeUserNameProtoRequest request = new ChangeUserNameProtoRequest();
        request.userId = UserData.getId();
        request.newName = nickName;

        this.sendMsg<ChangeUserNameProtoRequest>(HmmSocketMessage.MessageType.ChangeUserNameRequest, request, success, failure);
    }

    private void didChangeUserNickname(byte[] buffer, string requestId)
    {
        this.protoDeserialize<ChangeUserNameProtoResponse>(
            buffer, requestId, (response) =>
            {
                Hashtable callbackParams = new Hashtable();
                // The accepted name and the user's diamond balance from the response are both
                // handed to the caller.
                callbackParams["nickName"] = response.newName;
                callbackParams["diamond"] = response.userDiamond;

                return callbackParams;
            }, (errCode) =>
            {
                string errMsg = string.Empty;
                // Three codes map to localized messages, and the two name keys match those used in
                // didCreateCharacter.
                switch ((ChangeUserNameProtoResponse.ResponseCode)errCode)
                {
                    case ChangeUserNameProtoResponse.ResponseCode.NOT_ENOUGH_DIAMOND:
                        errMsg = Localization.Get("notEnoughDiamond");
                        break;
                    case ChangeUserNameProtoResponse.ResponseCode.NAME_ALREADY_EXIST:
                        errMsg = Localization.Get("nickNameExist");
                        break;
                    case ChangeUserNameProtoResponse.ResponseCode.NAME_IN_BLACK_LIST:
                        errMsg = Localization.Get("invalidNickName");
                        break;
                    default:
                        break;
                }

                return errMsg;
            }
        );
    }

    public void combinePetMedal(PetInfo petInfo, Action<Hashtable> success, Action<Hashtable> failure)
    {
        CombinePetMedalProtoRequest request = new CombinePetMedalProtoRequest();
        request.userId = UserData.getId();
        // Only the pet's id and level are sent. No other PetInfo fields are part of the request.
        request.petInfo = new PetInfoProto();
        request.petInfo.petId = petInfo.petId;
        request.petInfo.petLevel = petInfo.petLevel;

        this.sendMsg<CombinePetMedalProtoRequest>(HmmSocketMessage.MessageType.CombinePetMedalRequest, request, success, failure);
    }

    private void didCombinePetMedal(byte[] buffer, string requestId)
    {
        this.protoDeserialize<CombinePetMedalProtoResponse>(
            buffer, requestId, (response) =>
            {
                Hashtable callbackParams = new Hashtable();
                // The updated inventory arrives in response.userProto and is converted with
                // savePropList. PIECE_IS_NOT_ENOUGH is the one mapped error.
                callbackParams["inventoryInfo"] = savePropList(response.userProto);

                return callbackParams;
            }, (errCode) =>
            {
                string errMsg = string.Empty;
                switch ((CombinePetMedalProtoResponse.ResponseCode)errCode)
                {
                    case CombinePetMedalProtoResponse.ResponseCode.PIECE_IS_NOT_ENOUGH:
                        errMsg = Localization.Get("notEnoughPetPiece");
                        break;
                    default:
                        break;
                }

                return errMsg;
            }
        );
    }

    public void commitChangePet(PetInfo petInfo, Action<Hashtable> success, Action<Hashtable> failure)
    {
        ChangeUserPetProtoRequest request = new ChangeUserPetProtoRequest();
        request.userId = UserData.getId();
        // The request has the same shape as in combinePetMedal: a fresh PetInfoProto with id and
        // level only.
        request.petInfo = new PetInfoProto();
        request.petInfo.petId = petInfo.petId;
        request.petInfo.petLevel = petInfo.petLevel;

        this.sendMsg<ChangeUserPetProtoRequest>(HmmSocketMessage.MessageType.ChangeUserPetRequest, request, success, failure);
    }

    private void didCommitChangePet(byte[] buffer, string requestId)
    {
        this.protoDeserialize<ChangeUserPetProtoResponse>(
            buffer, requestId, (response) =>
            {
                // Success carries no data. Two codes have messages: a pet that is not enabled, and
                // choosing the current pet.
                Hashtable callbackParams = new Hashtable();

                return callbackParams;
            }, (errCode) =>
            {
                string errMsg = string.Empty;
                switch ((ChangeUserPetProtoResponse.ResponseCode)errCode)
                {
                    case ChangeUserPetProtoResponse.ResponseCode.REQUIRED_PET_NOT_ENABLED:
                        errMsg = Localization.Get("petNotEnable");
                        break;
                    case ChangeUserPetProtoResponse.ResponseCode.CAN_NOT_CHANGE_TO_CURRENT_PET:
                        errMsg = Localization.Get("cannotChangeSamePet");
                        break;
                    default:
                        break;
                }

                return errMsg;
            }
        );
    }

    public void fetchInviteInfo(Action<Hashtable> success, Action<Hashtable> failure)
    {
        // Requests the current user's invitation data with the same request-and-callback pattern
        // as the other calls.
        QueryUserInvitationProtoRequest request = new QueryUserInvitationProtoRequest();
        request.userId = UserData.getId();

        this.sendMsg<QueryUserInvitationProtoRequest>(HmmSocketMessage.MessageType.QueryUserInvitationRequest, request, success, failure);
    }
}
