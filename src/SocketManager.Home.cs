/*
 * Client-side request builders and reply decoders for home features: placing and removing
 * furniture, buying room walls and floors, upgrading functional items, part-time room
 * interactions, a message board, a money-collecting cat, and career and mount choices, plus
 * helpers that turn protobuf reply objects into game-side info types. Most public methods fill a
 * request object, stamp it with the current user's id from UserData.getId(), and pass it to
 * sendMsg with a message type and the caller's success and failure callbacks. The private did*
 * method whose response type matches that request takes a raw buffer and request id. It hands
 * protoDeserialize two delegates: one copies chosen reply fields into a Hashtable under string
 * keys, and the other maps a server error code to a localized message, or is null. Room-scoped
 * requests share one pattern: a building type plus an optional UniquePos that fills the region,
 * block and brick fields only when present.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Net.Sockets;
using UnityEngine;

using ZalteNo;

public sealed partial class SocketManager
{
    #region FURNITURE

    /// <summary>
    /// Asks the server to remove a placed furniture item, sending its furnitureId, the room's
    /// building type and its current transform as whole numbers.
    /// </summary>
    public void deleteFurniture(Furniture furniture, Action<Hashtable> success, Action<Hashtable> failure)
    {
        var req = new DeleteFurnitureProtoRequest();
        req.userId = UserData.getId();
        // sceneController and its buildingInfo are dereferenced without checks, so the furniture
        // must still belong to a scene controller with building info, or this line throws
        // NullReferenceException.
        req.buildingType = furniture.sceneController.buildingInfo.estateType;
        req.id = furniture.furnitureId;
        // Mathf.RoundToInt sends halfway values to the even integer: a piece at x = 2.5 is sent as
        // 2, and one at 3.5 is sent as 4.
        req.x = Mathf.RoundToInt(furniture.transform.position.x);
        req.z = Mathf.RoundToInt(furniture.transform.position.z);
        // localEulerAngles.y is the yaw relative to the parent, which Unity reports between 0 and
        // 360, so a heading of 89.6 degrees is sent as 90.
        req.r = Mathf.RoundToInt(furniture.transform.localEulerAngles.y);

        UniquePos uniquePos = furniture.sceneController.buildingInfo.uniquePos;
        // Without a UniquePos the region, block and brick fields stay unset. The request then
        // carries only user, building type, item id and transform.
        if (uniquePos != null)
        {
            req.regionIndex = uniquePos.regionId;
            req.blockId = uniquePos.blockId;
            req.brickX = uniquePos.brickX;
            req.brickZ = uniquePos.brickZ;
        }

        sendMsg(HmmSocketMessage.MessageType.DeleteFurnitureRequest, req, success, failure);
    }

    private void didDeleteFurniture(byte[] buffer, string requestId)
    {
        // On success the updated luxury goes under roomLuxury and the reputation under reputation.
        // Null is passed for the error delegate, so no error code of this request is turned into a
        // localized message here.
        protoDeserialize<DeleteFurnitureProtoResponse>(
            buffer,
            requestId,
            delegate (DeleteFurnitureProtoResponse response)
            {
                Hashtable result = new Hashtable();
                result["roomLuxury"] = response.luxury;
                result["reputation"] = response.reputation;
                return result;
            },
            null
        );
    }

    /// <summary>
    /// Places furniture with the same fields and rounding as deleteFurniture, but in a
    /// PutFurnitureProtoRequest. For example, x = 3.5 and a yaw of 179.5 are sent as 4 and 180.
    /// </summary>
    public void putFurniture(Furniture furniture, Action<Hashtable> success, Action<Hashtable> failure)
    {
        var req = new PutFurnitureProtoRequest();
        req.userId = UserData.getId();
        req.id = furniture.furnitureId;
        req.x = Mathf.RoundToInt(furniture.transform.position.x);
        req.z = Mathf.RoundToInt(furniture.transform.position.z);
        req.r = Mathf.RoundToInt(furniture.transform.localEulerAngles.y);

        req.buildingType = furniture.sceneController.buildingInfo.estateType;

        UniquePos uniquePos = furniture.sceneController.buildingInfo.uniquePos;
        if (uniquePos != null)
        {
            req.regionIndex = uniquePos.regionId;
            req.blockId = uniquePos.blockId;
            req.brickX = uniquePos.brickX;
            req.brickZ = uniquePos.brickZ;
        }

        sendMsg(HmmSocketMessage.MessageType.PutFurnitureProtoRequest, req, success, failure);
    }

    private void didPutFurniture(byte[] buffer, string requestId)
    {
        protoDeserialize<PutFurnitureProtoResponse>(
            buffer,
            requestId,
            delegate (PutFurnitureProtoResponse response)
            {
                Hashtable result = new Hashtable();
                // The reply's userProp list goes through savePropList and is returned under
                // inventoryInfo, next to luxury and reputation.
                result["inventoryInfo"] = savePropList(response.userProp);
                result["roomLuxury"] = response.luxury;
                result["reputation"] = response.reputation;
                return result;
            },
            delegate (int errCode)
            {
                // Only two codes get text: an unsupported building type and too few props. Any
                // other code leaves localizedErrMsg null, whereas the other error handlers in this
                // file start from string.Empty.
                string localizedErrMsg = null;
                switch ((PutFurnitureProtoResponse.ResponseCode)errCode)
                {
                    case PutFurnitureProtoResponse.ResponseCode.UNSUPPORTED_BUILDING_TYPE:
                        localizedErrMsg = Localization.Get("cannotPutInThisRoom");
                        break;
                    case PutFurnitureProtoResponse.ResponseCode.USER_PROP_NOT_ENOUGH:
                        localizedErrMsg = Localization.Get("notEnoughProp");
                        break;
                }
                return localizedErrMsg;
            }
        );
    }

    #endregion

    #region ROOM WALL AND FLOOR

    /// <summary>
    /// Buys a wall style for the room that owns the given RoomWallFloor. The style number goes into
    /// req.id, and the building type and optional UniquePos locate the room the same way as for
    /// furniture.
    /// </summary>
    public void changeWall(RoomWallFloor wall, Action<Hashtable> success, Action<Hashtable> failure)
    {
        var req = new BuyUserRoomWallProtoRequest();
        req.userId = UserData.getId();
        req.id = wall.style;
        req.buildingType = wall.sceneController.buildingInfo.estateType;

        UniquePos uniquePos = wall.sceneController.buildingInfo.uniquePos;
        if (uniquePos != null)
        {
            req.regionIndex = uniquePos.regionId;
            req.blockId = uniquePos.blockId;
            req.brickX = uniquePos.brickX;
            req.brickZ = uniquePos.brickZ;
        }

        sendMsg(HmmSocketMessage.MessageType.BuyUserRoomWallRequest, req, success, failure);
    }

    private void didChangeWall(byte[] buffer, string requestId)
    {
        protoDeserialize<BuyUserRoomWallProtoResponse>(
            buffer,
            requestId,
            delegate (BuyUserRoomWallProtoResponse response)
            {
                Hashtable result = new Hashtable();
                // The reply carries the prop list, luxury and reputation under the same three keys
                // that didPutFurniture uses.
                result["inventoryInfo"] = savePropList(response.userProp);
                result["roomLuxury"] = response.luxury;
                result["reputation"] = response.reputation;
                return result;
            },
            delegate (int errCode)
            {
                // Starting from string.Empty means any code other than CAN_NOT_CHANGE_SAME_WALL
                // returns an empty message, not null.
                string localizedErrMsg = string.Empty;
                switch ((BuyUserRoomWallProtoResponse.ResponseCode)errCode)
                {
                    case BuyUserRoomWallProtoResponse.ResponseCode.CAN_NOT_CHANGE_SAME_WALL:
                        localizedErrMsg = Localization.Get("cannotChangeSameWall");
                        break;
                }
                return localizedErrMsg;
            }
        );
    }

    /// <summary>
    /// Floor counterpart of changeWall: it maps the same fields into a
    /// BuyUserRoomFloorProtoRequest, and its reply is decoded into the same three keys.
    /// </summary>
    public void changeFloor(RoomWallFloor floor, Action<Hashtable> success, Action<Hashtable> failure)
    {
        var req = new BuyUserRoomFloorProtoRequest();
        req.userId = UserData.getId();
        req.id = floor.style;
        req.buildingType = floor.sceneController.buildingInfo.estateType;

        UniquePos uniquePos = floor.sceneController.buildingInfo.uniquePos;
        if (uniquePos != null)
        {
            req.regionIndex = uniquePos.regionId;
            req.blockId = uniquePos.blockId;
            req.brickX = uniquePos.brickX;
            req.brickZ = uniquePos.brickZ;
        }

        sendMsg(HmmSocketMessage.MessageType.BuyUserRoomFloorRequest, req, success, failure);
    }

    private void didChangeFloor(byte[] buffer, string requestId)
    {
        protoDeserialize<BuyUserRoomFloorProtoResponse>(
            buffer,
            requestId,
            delegate (BuyUserRoomFloorProtoResponse response)
            {
                Hashtable result = new Hashtable();
                result["inventoryInfo"] = savePropList(response.userProp);
                result["roomLuxury"] = response.luxury;
                result["reputation"] = response.reputation;
                return result;
            },
            delegate (int errCode)
            {
                // Only CAN_NOT_CHANGE_SAME_FLOOR maps to text; every other code returns an empty
                // string.
                string localizedErrMsg = string.Empty;
                switch ((BuyUserRoomFloorProtoResponse.ResponseCode)errCode)
                {
                    case BuyUserRoomFloorProtoResponse.ResponseCode.CAN_NOT_CHANGE_SAME_FLOOR:
                        localizedErrMsg = Localization.Get("cannotChangeSameFloor");
                        break;
                }
                return localizedErrMsg;
            }
        );
    }

    #endregion ROOM WALL AND FLOOR

    #region PAINTING
    /// <summary>
    /// Upgrades a functional furniture item given by raw id and type. Unlike the room requests, it
    /// sends no building type and no UniquePos.
    /// </summary>
    public void upgradeFunctionalFurniture(int furnitureId, int functionalType, Action<Hashtable> success, Action<Hashtable> failure)
    {
        var req = new UpgradeFunctionalItemProtoRequest();
        req.userId = UserData.getId();
        req.id = furnitureId;
        req.type = functionalType;

        sendMsg(HmmSocketMessage.MessageType.UpgradeFuntionalItemRequest, req, success, failure);
    }

    private void didUpgradeFunctionalFurniture(byte[] buffer, string requestId)
    {
        protoDeserialize<UpgradeFunctionalItemProtoResponse>(
            buffer,
            requestId,
            delegate (UpgradeFunctionalItemProtoResponse response)
            {
                // The reply's cube count is returned under cube, alongside roomLuxury and
                // reputation.
                Hashtable result = new Hashtable();
                result["cube"] = response.cube;
                result["roomLuxury"] = response.luxury;
                result["reputation"] = response.reputation;
                return result;
            },
            delegate (int errCode)
            {
                var localizedErrMsg = string.Empty;
                // Two codes map to text: too few cubes, and a home level below what the upgrade
                // needs. Other codes give an empty string.
                switch ((UpgradeFunctionalItemProtoResponse.ResponseCode)errCode)
                {
                    case UpgradeFunctionalItemProtoResponse.ResponseCode.NOT_ENOUGH_CUBE:
                        localizedErrMsg = Localization.Get("notEnoughCube");
                        break;
                    case UpgradeFunctionalItemProtoResponse.ResponseCode.NOT_ENOUGH_HOME_LEVEL:
                        localizedErrMsg = Localization.Get("notEnoughVillaLevel");
                        break;
                }
                return localizedErrMsg;
            }
        );
    }
    #endregion PAINTING

    #region PARTTIME

    /// <summary>
    /// Queries the part-time interactions in the room of owner. The caller supplies the building
    /// type and position directly, and a null buildingPos leaves the region fields unset. failure
    /// defaults to null, so callers may leave it out.
    /// </summary>
    public void fetchRoomInteractionList(int estateType, string owner, UniquePos buildingPos, Action<Hashtable> success, Action<Hashtable> failure = null)
    {
        var req = new QueryRoomPartTimeProtoRequest();
        req.userId = UserData.getId();
        req.buildingType = estateType;
        req.roomOwnerId = owner;

        if (buildingPos != null)
        {
            req.regionIndex = buildingPos.regionId;
            req.blockId = buildingPos.blockId;
            req.brickX = buildingPos.brickX;
            req.brickZ = buildingPos.brickZ;
        }

        sendMsg(HmmSocketMessage.MessageType.QueryRoomPartTimeRequest, req, success, failure);
    }

    private void didFetchRoomInteractionList(byte[] buffer, string requestId)
    {
        protoDeserialize<QueryRoomPartTimeProtoResponse>(
            buffer,
            requestId,
            delegate (QueryRoomPartTimeProtoResponse response)
            {
                Hashtable result = new Hashtable();
                // saveFurnitureInteractionList walks response.job with foreach, so a null job list
                // throws here. An empty list yields an empty List<Hashtable> under
                // interactionList.
                result["interactionList"] = saveFurnitureInteractionList(response.job);
                return result;
            },
            null
        );
    }

    /// <summary>
    /// Starts a part-time interaction on the furniture classify in the given room, located like
    /// fetchRoomInteractionList. The reply gives only the job's due time.
    /// </summary>
    public void startFurnitureInteraction(int classify, int estateType, string owner, UniquePos buildingPos, Action<Hashtable> success, Action<Hashtable> failure)
    {
        var req = new WorkForRoomPartTimeProtoRequest();
        req.userId = UserData.getId();
        req.furnitureClassify = classify;
        req.buildingType = estateType;
        req.roomOwnerId = owner;

        if (buildingPos != null)
        {
            req.regionIndex = buildingPos.regionId;
            req.blockId = buildingPos.blockId;
            req.brickX = buildingPos.brickX;
            req.brickZ = buildingPos.brickZ;
        }

        sendMsg(HmmSocketMessage.MessageType.WorkForRoomPartTimeRequest, req, success, failure);
    }

    private void didStartFurnitureInteraction(byte[] buffer, string requestId)
    {
        protoDeserialize<WorkForRoomPartTimeProtoResponse>(
            buffer,
            requestId,
            delegate (WorkForRoomPartTimeProtoResponse response)
            {
                Hashtable result = new Hashtable();
                result["dueTime"] = response.partTimeJobDueTime;
                return result;
            },
            delegate (int errCode)
            {
                var localizedErrMsg = string.Empty;
                // Three codes map to two texts. ROOM_LAST_PARTTIME_NOT_FINISH gives
                // otherPlayerWorking. The two user-side codes share alreadyWorking through stacked
                // case labels.
                switch ((WorkForRoomPartTimeProtoResponse.ResponseCode)errCode)
                {
                    case WorkForRoomPartTimeProtoResponse.ResponseCode.ROOM_LAST_PARTTIME_NOT_FINISH:
                        localizedErrMsg = Localization.Get("otherPlayerWorking");
                        break;
                    case WorkForRoomPartTimeProtoResponse.ResponseCode.USER_LAST_PARTTIME_NOT_FINISH:
                    case WorkForRoomPartTimeProtoResponse.ResponseCode.USER_STILL_IN_WORKING:
                        localizedErrMsg = Localization.Get("alreadyWorking");
                        break;
                }
                return localizedErrMsg;
            }
        );
    }

    /// <summary>
    /// Asks for the current user's own part-time state, so only userId is sent.
    /// </summary>
    public void fetchUserInteraction(Action<Hashtable> success, Action<Hashtable> failure)
    {
        var req = new QueryUserPartTimeProtoRequest();
        req.userId = UserData.getId();

        sendMsg(HmmSocketMessage.MessageType.QueryUserPartTimeRequest, req, success, failure);
    }

    private void didFetchUserInteraction(byte[] buffer, string requestId)
    {
        protoDeserialize<QueryUserPartTimeProtoResponse>(
            buffer,
            requestId,
            delegate (QueryUserPartTimeProtoResponse response)
            {
                Hashtable result = new Hashtable();

                // The reply's working flag is exposed as isInteracting. partTimeDueTime and
                // targetRoomLevel are copied under dueTime and targetRoomLevel.
                result["isInteracting"] = response.working;
                result["dueTime"] = response.partTimeDueTime;
                result["targetRoomLevel"] = response.targetRoomLevel;

                return result;
            },
            null
        );
    }

    /// <summary>
    /// Requests the reward for the user's part-time work; like fetchUserInteraction, it sends only
    /// userId.
    /// </summary>
    public void completeUserInteraction(Action<Hashtable> success, Action<Hashtable> failure)
    {
        var req = new RewardUserPartTimeProtoRequest();
        req.userId = UserData.getId();

        sendMsg(HmmSocketMessage.MessageType.RewardUserPartTimeRequest, req, success, failure);
    }

    private void didCompleteUserInteraction(byte[] buffer, string requestId)
    {
        protoDeserialize<RewardUserPartTimeProtoResponse>(
            buffer,
            requestId,
            delegate (RewardUserPartTimeProtoResponse response)
            {
                Hashtable result = new Hashtable();

                // propReward is dereferenced without a check, so a reply without it throws
                // NullReferenceException. The prop id and count are returned with userMoney,
                // userCube and userDiamond under coin, cube and diamond, plus the decoded prop
                // list.
                result["propId"] = response.propReward.propId;
                result["propCnt"] = response.propReward.propCount;
                result["coin"] = response.userMoney;
                result["cube"] = response.userCube;
                result["diamond"] = response.userDiamond;
                result["inventoryInfo"] = savePropList(response.userProp);

                return result;
            },
            delegate (int errCode)
            {
                var localizedErrMsg = string.Empty;
                switch ((RewardUserPartTimeProtoResponse.ResponseCode)errCode)
                {
                    // NOT_IN_WORKING_STATUS maps to the alreadyReward text; other codes give an
                    // empty string.
                    case RewardUserPartTimeProtoResponse.ResponseCode.NOT_IN_WORKING_STATUS:
                        localizedErrMsg = Localization.Get("alreadyReward");
                        break;
                }
                return localizedErrMsg;
            }
        );
    }

    #endregion

    #region COUNTER

    public void collectCounterMoney(RoomSceneController room, int counterId, Action<Hashtable> success, Action<Hashtable> failure)
    {
    }

    private void didCollectCounterMoney(byte[] buffer, string requestId)
    {
    }

    #endregion

    #region MESSAGEBOARD

    /// <summary>
    /// Reads the message board that belongs to boardOwner. failure may be left out.
    /// </summary>
    public void fetchMsgBoard(string boardOwner, Action<Hashtable> success, Action<Hashtable> failure = null)
    {
        var req = new QueryMessageBoardProtoRequest();
        req.userId = UserData.getId();
        req.boardOwner = boardOwner;

        sendMsg(HmmSocketMessage.MessageType.QueryMessageBoardRequest, req, success, failure);
    }

    private void didFetchMsgBoard(byte[] buffer, string requestId)
    {
        protoDeserialize<QueryMessageBoardProtoResponse>(
            buffer,
            requestId, 
            delegate (QueryMessageBoardProtoResponse response)
            {
                var msgList = new List<MsgBoardItemInfo>();
                // A null message list yields an empty msgList, not null, so the success Hashtable
                // always holds a list.
                if (response.message != null)
                {
                    for (int i = 0; i < response.message.Count; i++)
                    {
                        // Each MessageBoardItem is copied field by field, with sender becoming
                        // posterId and replyTo becoming replyPlayerId.
                        MessageBoardItem item = response.message[i];
                        MsgBoardItemInfo info = new MsgBoardItemInfo();
                        info.msgId = item.id;
                        info.posterId = item.sender;
                        info.replyPlayerId = item.replyTo;
                        info.content = item.content;
                        msgList.Add(info);
                    }
                }

                Hashtable result = new Hashtable();
                result["msgList"] = msgList;
                return result;
            },
            delegate(int errCode)
            {
                string localizedErrMsg = string.Empty;
                switch ((QueryMessageBoardProtoResponse.ResponseCode)errCode)
                {
                    case QueryMessageBoardProtoResponse.ResponseCode.SEND_MESSAGE_TIMEOUT:
                        break;
                }
                return localizedErrMsg;
            });
    }

    /// <summary>
    /// Posts text to the board of boardOwner, optionally as a reply to another player.
    /// </summary>
    public void commitPostOnMsgBoard(string boardOwner, string text, string replyPlayerId, Action<Hashtable> success, Action<Hashtable> failure)
    {
        var req = new SendMessageBoardProtoRequest();
        req.userId = UserData.getId();
        req.boardOwner = boardOwner;
        // Null and an empty string are both replaced with PlayerInfo.kPlayerIdNone, so either form
        // of missing reply target is sent as that single value.
        if (string.IsNullOrEmpty(replyPlayerId))
        {
            req.replyTo = PlayerInfo.kPlayerIdNone;
        }
        else
        {
            req.replyTo = replyPlayerId;
        }
        req.content = text;

        sendMsg(HmmSocketMessage.MessageType.SendMessageBoardRequest, req, success, failure);
    }

    private void didPostOnMsgBoard(byte[] buffer, string requestId)
    {
        protoDeserialize<SendMessageBoardProtoResponse>(
            buffer,
            requestId,
            delegate (SendMessageBoardProtoResponse response)
            {
                Hashtable result = new Hashtable();
                // The id the server gave the new message is returned as msgId.
                result["msgId"] = response.id;
                return result;
            },
            delegate (int errCode)
            {
                string localizedErrMsg = string.Empty;
                switch ((SendMessageBoardProtoResponse.ResponseCode)errCode)
                {
                    case SendMessageBoardProtoResponse.ResponseCode.BOARD_MESSAGE_EXCEED_MAX_NUM:
                        break;
                    case SendMessageBoardProtoResponse.ResponseCode.BOARD_MESSAGE_SENT_TOO_FREQUENT:
                        break;
                }
                return localizedErrMsg;
            });
    }

    /// <summary>
    /// Deletes one board message by its numeric id. The request holds userId and that id.
    /// </summary>
    public void commitDeleteOnMsgBoard(string boardOwner, int msgId, Action<Hashtable> success, Action<Hashtable> failure)
    {
        var req = new DeleteMessageBoardProtoRequest();
        req.userId = UserData.getId();
        req.id = msgId;

        sendMsg(HmmSocketMessage.MessageType.DeleteMessageBoardRequest, req, success, failure);
    }

    private void didDeleteOnMsgBoard(byte[] buffer, string requestId)
    {
        protoDeserialize<DeleteMessageBoardProtoResponse>(
            buffer,
            requestId,
            delegate (DeleteMessageBoardProtoResponse response)
            {
                // A successful delete contributes no fields, so the result is an empty Hashtable.
                Hashtable result = new Hashtable();
                return result;
            },
            delegate (int errCode)
            {
                string localizedErrMsg = string.Empty;
                switch ((DeleteMessageBoardProtoResponse.ResponseCode)errCode)
                {
                    case DeleteMessageBoardProtoResponse.ResponseCode.BOARD_MESSAGE_NOT_EXIST:
                        break;
                }
                return localizedErrMsg;
            });
    }

    #endregion MESSAGEBOARD


    #region MoneyCat

    /// <summary>
    /// Queries the money cat in the home of owner. The reply's moneyInBubble is returned under the
    /// same key.
    /// </summary>
    public void fetchLuckyCat(string owner, Action<Hashtable> success, Action<Hashtable> failure)
    {
        var req = new QueryMoneyCatProtoRequest();
        req.userId = UserData.getId();
        req.homeOwnerId = owner;

        sendMsg(HmmSocketMessage.MessageType.QueryMoneyCatRequest, req, success, failure);
    }

    private void didFetchLuckyCat(byte[] buffer, string requestId)
    {
        protoDeserialize<QueryMoneyCatProtoResponse>(
            buffer,
            requestId,
            delegate (QueryMoneyCatProtoResponse response)
            {
                Hashtable result = new Hashtable();
                result["moneyInBubble"] = response.moneyInBubble;
                return result;
            },
            null
        );
    }

    /// <summary>
    /// Collects the money cat's money for the current user. The reply's collectMoney is returned
    /// under that key and userMoney under coin.
    /// </summary>
    public void collectLuckyCatMoney(Action<Hashtable> success, Action<Hashtable> failure)
    {
        var req = new CollectMoneyProtoRequest();
        req.userId = UserData.getId();

        sendMsg(HmmSocketMessage.MessageType.CollectMoneyRequest, req, success, failure);
    }

    private void didCollectLuckyCatMoney(byte[] buffer, string requestId)
    {
        protoDeserialize<CollectMoneyProtoResponse>(
            buffer,
            requestId,
            delegate (CollectMoneyProtoResponse response)
            {
                Hashtable result = new Hashtable();
                result["coin"] = response.userMoney;
                result["collectMoney"] = response.collectMoney;
                return result;
            },
            null
        );
    }

    #endregion

    #region CAREER

    /// <summary>
    /// Sends the chosen career's careerId and color.
    /// </summary>
    public void commitCareerSelection(CareerInfo career, Action<Hashtable> success, Action<Hashtable> failure)
    {
        var req = new ChangeUserCareerProtoRequest();
        req.userId = UserData.getId();
        req.career = career.careerId;
        req.careerColor = career.color;

        sendMsg(HmmSocketMessage.MessageType.ChangeUserCareerRequest, req, success, failure);
    }

    private void didSelectCareer(byte[] buffer, string requestId)
    {
        protoDeserialize<ChangeUserCareerProtoResponse>(
            buffer,
            requestId,
            delegate (ChangeUserCareerProtoResponse response)
            {
                // The reply adds no fields; success gets an empty Hashtable.
                Hashtable result = new Hashtable();
                return result;
            },
            null
        );
    }

    #endregion

    #region MOUNT

    public void commitMountSelection(MountInfo mount, Action<Hashtable> success, Action<Hashtable> failure)
    {
        var req = new ChangeUserMountProtoRequest();
        req.userId = UserData.getId();
        // When MountInfo.isValidMount rejects the given mount, the request falls back to mount id
        // 81000 with color 0 instead of sending the rejected values.
        if (MountInfo.isValidMount(mount))
        {
            req.mountId = mount.mountId;
            req.mountColor = mount.color;
        }
        else
        {
            req.mountId = 81000;
            req.mountColor = 0;
        }

        sendMsg(HmmSocketMessage.MessageType.ChangeUserMountRequest, req, success, failure);
    }

    private void didSelectMount(byte[] buffer, string requestId)
    {
        protoDeserialize<ChangeUserMountProtoResponse>(
            buffer,
            requestId,
            delegate (ChangeUserMountProtoResponse response)
            {
                // As with career selection, a successful reply yields an empty Hashtable.
                Hashtable result = new Hashtable();
                return result;
            },
            null
        );
    }

    #endregion


    #region AUCTION

    /// <summary>
    /// Copies an auction proto into an AuctionInfo field by field. fixedPrice becomes originPrice
    /// and userBidPrice becomes myPrice.
    /// </summary>
    private AuctionInfo saveAuctionInfo(ZalteNo.AuctionInfoProtoResponse auction)
    {
        AuctionInfo auctionInfo = new AuctionInfo();

        auctionInfo.auctionId = auction.auctionKey;
        // UniquePos gets regionIndex, blockId, brickX and brickY from the proto, in that argument
        // order.
        auctionInfo.uniquePos = new UniquePos(auction.regionIndex, auction.blockId, auction.brickX, auction.brickY);
        auctionInfo.rotation = auction.rotate;
        auctionInfo.rank = auction.rank;
        // size is converted with Convert.ToInt32 and cast to BuildingInfo.kSize. C# enum casts do
        // not validate, so a number outside the defined members gives an undefined kSize value,
        // not an error.
        auctionInfo.size = (BuildingInfo.kSize)Convert.ToInt32(auction.size);
        auctionInfo.name = auction.name;
        auctionInfo.curUserId = auction.curUserId;
        auctionInfo.curUserName = auction.curUserName;
        auctionInfo.startTime = auction.startTime;
        auctionInfo.dueTime = auction.dueTime;
        auctionInfo.myPrice = auction.userBidPrice;
        auctionInfo.curPrice = auction.curPrice;
        auctionInfo.stepPrice = auction.stepPrice;
        auctionInfo.originPrice = auction.fixedPrice;
        auctionInfo.auctionStatus = auction.auctionStatus;

        return auctionInfo;
    }

    #endregion

    #region PARSE BUILDING DATA

    /// <summary>
    /// Copies a building proto into a BuildingInfo, including its coordinates, ownership,
    /// construction state and the list of boxes that make up its model.
    /// </summary>
    private BuildingInfo saveBuildingInfo(ZalteNo.BuildingInfoProtoResponse building)
    {
        BuildingInfo buildingInfo = new BuildingInfo();

        buildingInfo.uniquePos = new UniquePos(building.regionIndex, building.blockId, building.brickX, building.brickY);
        // lo and la are passed to LBSCoordinate in that order.
        buildingInfo.lola = new LBSCoordinate(building.lo, building.la);
        buildingInfo.rotation = building.rotate;
        buildingInfo.owner = building.owner;
        buildingInfo.estateType = building.type;
        buildingInfo.rank = building.rank;
        // Same size conversion as in saveAuctionInfo: an undefined number passes through the enum
        // cast unchecked.
        buildingInfo.size = (BuildingInfo.kSize)Convert.ToInt32(building.size);
        buildingInfo.name = building.name;
        buildingInfo.level = building.level;

        buildingInfo.buildDueTime = building.buildDueTime;
        buildingInfo.constructing = building.constructing;

        buildingInfo.plateId = building.plateId;

        List<BuildingInfo.BoxInfo> boxList = new List<BuildingInfo.BoxInfo>();
        // building.component is walked with foreach, so it must not be null. An empty list gives
        // an empty boxList. Each brick's x, y and z become a Vector3Int, and its order is kept.
        foreach (ZalteNo.BuildingBrickProtoResponse brick in building.component)
        {
            BuildingInfo.BoxInfo box = new BuildingInfo.BoxInfo();
            box.place = new Vector3Int(brick.x, brick.y, brick.z);
            box.rotation = brick.r;
            box.modelId = brick.modelId;
            box.classify = brick.classify;
            boxList.Add(box);
        }
        buildingInfo.boxList = boxList;

        return buildingInfo;
    }

    #endregion

    #region PARSE FURNITURE INTERACTION DATA

    /// <summary>
    /// Flattens one part-time entry into a Hashtable with the keys classify, dueTime and occupier.
    /// </summary>
    private Hashtable saveFurnitureInteraction(QueryRoomPartTimeProtoResponse.PartTimeProtoInfo interaction)
    {
        Hashtable result = new Hashtable();
        result["classify"] = interaction.furnitureClassify;
        result["dueTime"] = interaction.partTimeJobDueTime;
        result["occupier"] = interaction.occupier;
        return result;
    }

    /// <summary>
    /// Builds one Hashtable per entry in server order. interactionList must not be null.
    /// </summary>
    private List<Hashtable> saveFurnitureInteractionList(List<QueryRoomPartTimeProtoResponse.PartTimeProtoInfo> interactionList)
    {
        List<Hashtable> result = new List<Hashtable>();
        foreach (QueryRoomPartTimeProtoResponse.PartTimeProtoInfo interaction in interactionList)
        {
            result.Add(saveFurnitureInteraction(interaction));
        }
        return result;
    }
    #endregion

    #region Parse Career Data

    /// <summary>
    /// Wraps careerId and careerColor in a new CareerInfo through its constructor.
    /// </summary>
    private CareerInfo saveCareerInfo(CareerInfoProto careerResponse)
    {
        CareerInfo careerInfo = new CareerInfo(careerResponse.careerId, careerResponse.careerColor);
        return careerInfo;
    }

    /// <summary>
    /// careers.Count is read directly, so a null list throws. The result keeps the server's order,
    /// one CareerInfo per entry.
    /// </summary>
    private List<CareerInfo> saveCareerInfoList(List<CareerInfoProto> careers)
    {
        var careerList = new List<CareerInfo>();
        for (int i = 0; i < careers.Count; i++)
        {
            ZalteNo.CareerInfoProto protoData = careers[i];
            CareerInfo career = saveCareerInfo(protoData);
            careerList.Add(career);
        }

        return careerList;
    }

    #endregion Parse Career Data

    #region Parse Mount Data

    /// <summary>
    /// A null proto yields a newly constructed MountInfo whose fields keep their initial values, so
    /// callers always get an object.
    /// </summary>
    private MountInfo saveMountInfo(MountInfoProto protoData)
    {
        MountInfo mountInfo = new MountInfo();
        if(protoData != null)
        {
            mountInfo.mountId = protoData.mount;
            mountInfo.color = protoData.mountColor;
        }

        return mountInfo;
    }

    #endregion Parse Mount Data

    #region Parse Pet Data

    /// <summary>
    /// Same null handling as saveMountInfo: a null proto gives a default PetInfo, and otherwise
    /// petId and petLevel are copied.
    /// </summary>
    private PetInfo savePetInfo(PetInfoProto protoData)
    {
        PetInfo petInfo = new PetInfo();
        if (protoData != null)
        {
            petInfo.petId = protoData.petId;
            petInfo.petLevel = protoData.petLevel;
        }

        return petInfo;
    }

    #endregion Parse Pet Data
}
