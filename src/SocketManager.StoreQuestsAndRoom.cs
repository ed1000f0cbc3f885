/*
 * Client-side socket calls for the shop, in-app purchases, treasure opening, quests, tower stages
 * and room interiors. Each public method fills a protocol request object, usually stamped with the
 * current user's id, and hands it to sendMsg with its message type and the caller's success and
 * failure callbacks. Each did* method takes a received byte buffer and request id and calls
 * protoDeserialize with two mappers. The first copies fields from the decoded response into a
 * Hashtable under string keys, passing prop lists through savePropList. The second, where one is
 * given, turns a numeric error code into a localized message. The only outside state read is
 * UserData's id and LocationManager.current's region.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using System;
using ZalteNo;

public sealed partial class SocketManager 
{
    /// <summary>
    /// Handles a hand-in reward reply. The success mapper returns the updated coin, cube, diamond
    /// and heart totals, the user's whole inventory under "inventoryInfo" and the props just
    /// granted under "rewards", both converted through savePropList.
    /// </summary>
    void didObtainHandInReward(byte[] buffer,string requestId)
    {
        protoDeserialize<RewardHandInGoodProtoResponse>(buffer, requestId, response =>
        {
            Hashtable item = new Hashtable();
            item["coin"] = response.userMoney;
            item["cube"] = response.userCube;
            item["diamond"] = response.userDiamond;
            item["heart"] = response.userHeart;
            item["inventoryInfo"] = savePropList(response.userProp);
            item["rewards"] = savePropList(response.rewards);
            return item;
        }, errCode =>
        {
            // Starts as an empty string rather than null, so any response code outside the two
            // cases below yields an empty message.
            string errMsg = string.Empty;
            // The raw int error code is cast to the response's own enum. Only the unfinished
            // hand-in and already-rewarded codes get localized text.
            switch((RewardHandInGoodProtoResponse.ResponseCode)errCode)
            {
            case RewardHandInGoodProtoResponse.ResponseCode.HAND_IN_NOT_FINISHED:
                errMsg = Localization.Get("cannotRewardYet");
                break;
            case RewardHandInGoodProtoResponse.ResponseCode.ALREADY_REWARDED:
                errMsg = Localization.Get("alreadyReward");
                break;
            }
            return errMsg;
        });
    }
}

public sealed partial class SocketManager 
{
    /// <summary>
    /// Sends an App Store purchase for checking. The receipt and transaction id are copied
    /// unchanged next to the current user's id, under the InAppPurchaseRequest message type.
    /// </summary>
    public void buyDiamondIos(string receipt, string transactionId, Action<Hashtable> success, Action<Hashtable> failure) {
        InAppPurchaseProtoRequest request = new InAppPurchaseProtoRequest();
        request.userId = UserData.getId();
        request.transactionId = transactionId;
        request.receipt = receipt;

        sendMsg<InAppPurchaseProtoRequest>(HmmSocketMessage.MessageType.InAppPurchaseRequest, request, success, failure);
    }

    /// <summary>
    /// On success the result holds only the new diamond balance, under "diamond".
    /// </summary>
    void didBuyDiamond(byte[] buffer,string requestId) {
        protoDeserialize<InAppPurchaseProtoResponse>(buffer, requestId, response =>
        {
            Hashtable item = new Hashtable();
            item["diamond"] = response.userDiamond;
            return item;
        }, errCode =>
        {
            // Starts as null, unlike the hand-in handler, so an unlisted code returns null instead
            // of an empty string.
            string errMsg = null;
            switch((InAppPurchaseProtoResponse.ResponseCode)errCode)
            {
            // Duplicate and mismatched transactions share the generic "iapFailed" text with the
            // receipt failure below. Only an unknown product id gets its own key.
            case InAppPurchaseProtoResponse.ResponseCode.DUPLICATED_TRANSACTION:
            case InAppPurchaseProtoResponse.ResponseCode.TRANSACTION_ID_MISMATCH:
                errMsg = Localization.Get("iapFailed");
                break;

            case InAppPurchaseProtoResponse.ResponseCode.FAIL_TO_VERIFY_RECEIPT:
                errMsg = Localization.Get("iapFailed");
                break;

            case InAppPurchaseProtoResponse.ResponseCode.UNKNOWN_PRODUCT_ID:
                errMsg = Localization.Get("unknownProductId");
                break;
            }
            return errMsg;
        });
    }

    /// <summary>
    /// Google Play counterpart of buyDiamondIos. The product id, purchase token, raw purchase JSON
    /// and its signature are all forwarded unchanged with the current user's id.
    /// </summary>
    public void buyDiamondGooglePlay(string productId, string token, string originalJson, string signature, Action<Hashtable> success, Action<Hashtable> failure) {
        GooglePlayIapProtoRequest request = new GooglePlayIapProtoRequest();
        request.userId = UserData.getId();
        request.productId = productId;
        request.token = token;
        request.originalJson = originalJson;
        request.signature = signature;

        sendMsg<GooglePlayIapProtoRequest>(HmmSocketMessage.MessageType.GooglePlayIapRequest, request, success, failure);
    }

    /// <summary>
    /// Has the same result shape as didBuyDiamond: only the diamond balance under "diamond".
    /// </summary>
    void didGooglePlayIap(byte[] buffer,string requestId) {
        protoDeserialize<GooglePlayIapProtoResponse>(buffer, requestId, response =>
        {
            Hashtable item = new Hashtable();
            item["diamond"] = response.userDiamond;
            return item;
        }, errCode =>
        {
            string errMsg = null;
            switch((GooglePlayIapProtoResponse.ResponseCode)errCode)
            {
            // Token, signature and purchase-data failures all map to "iapFailed". Any code not
            // listed leaves errMsg null.
            case GooglePlayIapProtoResponse.ResponseCode.TOKEN_VERIFICATION_ERROR:
            case GooglePlayIapProtoResponse.ResponseCode.SIGNATURE_VERIFICATION_ERROR:
            case GooglePlayIapProtoResponse.ResponseCode.PURCHASE_DATA_MISMATCH:
                errMsg = Localization.Get("iapFailed");
                break;

            case GooglePlayIapProtoResponse.ResponseCode.UNKNOWN_PRODUCT_ID:
                errMsg = Localization.Get("unknownProductId");
                break;
            }
            return errMsg;
        });
    }

    /// <summary>
    /// treasureType is sent as a plain int, and no range check is made on it here.
    /// </summary>
    public void openTreasure(int treasureType, Action<Hashtable> success, Action<Hashtable> failure) {
        OpenTreasureProtoRequest request = new OpenTreasureProtoRequest();
        request.userId = UserData.getId();
        request.treasureType = treasureType;

        sendMsg<OpenTreasureProtoRequest>(HmmSocketMessage.MessageType.OpenTreasureRequest, request, success, failure);
    }

    /// <summary>
    /// The error mapper is null, so this handler turns no response code into a message. The success
    /// result holds the granted props under "propReward", the coin, cube and diamond totals, and
    /// the inventory under "inventoryInfo".
    /// </summary>
    void didOpenTreasure(byte[] buffer, string requestId) {
        protoDeserialize<OpenTreasureProtoResponse>(buffer, requestId, response =>
        {
            Hashtable item = new Hashtable();
            item["propReward"] = savePropList(response.propReward);
            item["coin"] = response.userMoney;
            item["cube"] = response.userCube;
            item["diamond"] = response.userDiamond;
            item["inventoryInfo"] = savePropList(response.userProp);
            return item;
        }, null);
    }

    /// <summary>
    /// Only the commodityId from the CommodityInfo goes into the request. Its price and price type
    /// are not sent.
    /// </summary>
    public void buyCommodityProp(CommodityInfo commodityInfo, Action<Hashtable> success, Action<Hashtable> failure) {
        BuyCommodityPropV2ProtoRequest request = new BuyCommodityPropV2ProtoRequest();
        request.userId = UserData.getId();
        request.commodity = commodityInfo.commodityId;

        sendMsg<BuyCommodityPropV2ProtoRequest>(HmmSocketMessage.MessageType.BuyCommodityPropV2Request, request, success, failure);
    }

    /// <summary>
    /// Returns the updated balances, the inventory, the bought props under "propList" and the
    /// server's "nextPrice" value for the same commodity.
    /// </summary>
    void didBuyCommodityProp(byte[] buffer,string requestId) {
        protoDeserialize<BuyCommodityPropV2ProtoResponse>(buffer, requestId, response =>
        {
            Hashtable item = new Hashtable();
            item["coin"] = response.userMoney;
            item["cube"] = response.userCube;
            item["diamond"] = response.userDiamond;
            item["heart"] = response.userHeart;
            item["inventoryInfo"] = savePropList(response.userProp);
            item["propList"] = savePropList(response.propReward);
            item["nextPrice"] = response.nextPrice;
            return item;
        }, errCode =>
        {
            // An unknown commodity id reuses the "unknownProductId" text. A shortage of diamonds
            // or hearts gets its own key, and any other code gives null.
            string errMsg = null;
            switch((BuyCommodityPropV2ProtoResponse.ResponseCode)errCode)
            {
            case BuyCommodityPropV2ProtoResponse.ResponseCode.UNKNOWN_COMMODITY_ID:
                errMsg = Localization.Get("unknownProductId");
                break;

            case BuyCommodityPropV2ProtoResponse.ResponseCode.NOT_ENOUGH_DIAMOND:
                errMsg = Localization.Get("notEnoughDiamond");
                break;

            case BuyCommodityPropV2ProtoResponse.ResponseCode.NOT_ENOUGH_HEART:
                errMsg = Localization.Get("notEnoughHeart");
                break;
            }
            return errMsg;
        });
    }

    /// <summary>
    /// The request carries only the current user's id, with no filter or paging fields.
    /// </summary>
    public void fetchCommodityList(Action<Hashtable> success, Action<Hashtable> failure) {
        FetchCommodityPropListV3ProtoRequest request = new FetchCommodityPropListV3ProtoRequest();
        request.userId = UserData.getId();

        sendMsg<FetchCommodityPropListV3ProtoRequest>(HmmSocketMessage.MessageType.FetchCommodityPropListV3Request, request, success, failure);
    }

    /// <summary>
    /// Converts each wire commodity into a CommodityInfo in reply order and stores the list under
    /// "commodityList". A reply with no commodities gives an empty list. The error mapper is null.
    /// </summary>
    void didFetchCommodityList(byte[] buffer,string requestId) {
        protoDeserialize<FetchCommodityPropListV2ProtoResponse>(buffer, requestId, response =>
        {
            Hashtable item = new Hashtable();

            List<CommodityInfo> commodityList = new List<CommodityInfo>();
            foreach(var commodity in response.commodity) {
                CommodityInfo commodityInfo = new CommodityInfo();
                commodityInfo.commodityId = commodity.commodity;
                // The price currency is chosen from the commodity's propId. A propId of 5 gives
                // heart, and any other value gives diamond. For example, propId 5 with price 30
                // becomes priceType heart and price 30, while propId 2 with price 30 becomes
                // diamond and 30.
                if(commodity.propId == 5) {
                    commodityInfo.priceType = kMoneyType.heart;
                }
                else {
                    commodityInfo.priceType = kMoneyType.diamond;
                }
                commodityInfo.price = commodity.price;
                // The commodity's props are converted through savePropList, the same way as the
                // inventory lists in the other handlers.
                commodityInfo.props = savePropList(commodity.prop);
                commodityList.Add(commodityInfo);
            }
            item["commodityList"] = commodityList;
            return item;
        }, null);
    }

    public void fetchIapList(Action<Hashtable> success, Action<Hashtable> failure) {
        QueryUserIapShopListProtoRequest request = new QueryUserIapShopListProtoRequest();
        request.userId = UserData.getId();

        sendMsg<QueryUserIapShopListProtoRequest>(HmmSocketMessage.MessageType.QueryUserIapShopListRequest, request, success, failure);
    }

    /// <summary>
    /// Builds one IapInfo per server entry, holding its id, discount and due time. The "iapList"
    /// key is always set, and the list is empty when userIapItem is null or has no items.
    /// </summary>
    void didFetchIapList(byte[] buffer,string requestId) {
        protoDeserialize<QueryUserIapShopListProtoResponse>(buffer, requestId, response =>
        {
            Hashtable item = new Hashtable();

            List<IapInfo> iapList = new List<IapInfo>();
            if(response.userIapItem != null) {
                // Index order is kept, so iapList[i] matches userIapItem[i].
                for(int i=0; i<response.userIapItem.Count; ++i) {
                    var userIapItem = response.userIapItem[i];
                    IapInfo iap = new IapInfo();
                    iap.iapId = userIapItem.iapId;
                    iap.discount = userIapItem.discount;
                    iap.dueTime = userIapItem.duetime;
                    iapList.Add(iap);
                }
            }

            item["iapList"] = iapList;
            return item;
        }, null);
    }

    /// <summary>
    /// The block ids are appended to the request's blockId collection, and regionId is sent in the
    /// regionIndex field.
    /// </summary>
    public void fetchAcceptableQuests(List<int> blockIdList, int regionId, Action<Hashtable> success, Action<Hashtable> failure) {
        FetchAcceptableQuestsProtoRequest request = new FetchAcceptableQuestsProtoRequest();
        request.userId = UserData.getId();
        request.blockId.AddRange(blockIdList);
        request.regionIndex = regionId;

        sendMsg<FetchAcceptableQuestsProtoRequest>(HmmSocketMessage.MessageType.FetchAcceptableQuestsRequest, request, success, failure);
    }

    /// <summary>
    /// Stores the response's questId collection under "questList" as is, without building a new
    /// list or converting it.
    /// </summary>
    void didFetchAcceptableQuests(byte[] buffer,string requestId) {
        protoDeserialize<FetchAcceptableQuestsProtoResponse>(buffer, requestId, response =>
        {
            Hashtable item = new Hashtable();
            item["questList"] = response.questId;
            return item;
        }, null);
    }

    /// <summary>
    /// The quest id, npc id and extra string are forwarded unchanged. The reply's extra field is
    /// returned under "queryExtra".
    /// </summary>
    public void acceptQuest(int questId, int npcId, string extra, Action<Hashtable> success, Action<Hashtable> failure) {
        AcceptQuestProtoRequest request = new AcceptQuestProtoRequest();
        request.userId = UserData.getId();
        request.questId = questId;
        request.npcId = npcId;
        request.extra = extra;

        sendMsg<AcceptQuestProtoRequest>(HmmSocketMessage.MessageType.AcceptQuestRequest, request, success, failure);
    }

    void didAcceptQuest(byte[] buffer,string requestId) {
        protoDeserialize<AcceptQuestProtoResponse>(buffer, requestId, response =>
        {
            Hashtable item = new Hashtable();
            item["queryExtra"] = response.extra;
            return item;
        }, null);
    }

    /// <summary>
    /// Unlike acceptQuest, this also sends a region index, read from LocationManager.current at the
    /// moment of the call rather than passed in by the caller.
    /// </summary>
    public void completeQuest(int questId, int npcId, string extra, Action<Hashtable> success, Action<Hashtable> failure) {
        CompleteQuestProtoRequest request = new CompleteQuestProtoRequest();
        request.userId = UserData.getId();
        request.regionIndex = LocationManager.current.regionId;
        request.questId = questId;
        request.npcId = npcId;
        request.extra = extra;

        sendMsg<CompleteQuestProtoRequest>(HmmSocketMessage.MessageType.CompleteQuestRequest, request, success, failure);
    }

    /// <summary>
    /// Returns the coin, cube and diamond balances, level, experience, inventory, the next quest id
    /// and the completed quest count.
    /// </summary>
    void didCompleteQuest(byte[] buffer,string requestId) {
        protoDeserialize<CompleteQuestProtoResponse>(buffer, requestId, response =>
        {
            Hashtable item = new Hashtable();
            item["coin"] = response.userMoney;
            item["cube"] = response.userCube;
            item["diamond"] = response.userDiamond;
            item["level"] = response.userLevel;
            item["exp"] = response.userExp;
            item["inventoryInfo"] = savePropList(response.userProp);
            item["nextQuestId"] = response.nextQuestId;
            item["completedQuestCnt"] = response.completedQuestCnt;
            return item;
        }, errCode =>
        {
            // The error code is not inspected, so every failure maps to an empty message.
            string errMsg = string.Empty;
            return errMsg;
        });
    }

    /// <summary>
    /// Takes a whole Quest but sends only its questId, along with the current region from
    /// LocationManager.
    /// </summary>
    public void giveUpQuest(Quest quest, Action<Hashtable> success, Action<Hashtable> failure) {
        CancelQuestProtoRequest request = new CancelQuestProtoRequest();
        request.userId = UserData.getId();
        request.regionIndex = LocationManager.current.regionId;
        request.questId = quest.questId;

        sendMsg<CancelQuestProtoRequest>(HmmSocketMessage.MessageType.CancelQuestRequest, request, success, failure);
    }

    /// <summary>
    /// After a cancel, the only value returned is "nextQuestId". Errors map to an empty message as
    /// in didCompleteQuest.
    /// </summary>
    void didGiveUpQuest(byte[] buffer,string requestId) {
        protoDeserialize<CancelQuestProtoResponse>(buffer, requestId, response =>
        {
            Hashtable item = new Hashtable();
            item["nextQuestId"] = response.nextQuestId;
            return item;
        }, errCode =>
        {
            string errMsg = string.Empty;
            return errMsg;
        });
    }

    /// <summary>
    /// Sends only the user id and quest id. The reply's queryExtra comes back under "queryExtra",
    /// the same key didAcceptQuest fills.
    /// </summary>
    public void fetchQuestQueryExtra(int questId, Action<Hashtable> success, Action<Hashtable> failure) {
        UpdateQuestQueryExtraProtoRequest request = new UpdateQuestQueryExtraProtoRequest();
        request.userId = UserData.getId();
        request.questId = questId;

        sendMsg<UpdateQuestQueryExtraProtoRequest>(HmmSocketMessage.MessageType.UpdateQuestQueryExtraRequest, request, success, failure);
    }

    void didFetchQuestQueryExtra(byte[] buffer,string requestId) {
        protoDeserialize<UpdateQuestQueryExtraProtoResponse>(buffer, requestId, response =>
        {
            Hashtable item = new Hashtable();
            item["queryExtra"] = response.queryExtra;
            return item;
        }, errCode =>
        {
            string errMsg = string.Empty;
            return errMsg;
        });
    }

    public void fetchTowerInfo(Action<Hashtable> success, Action<Hashtable> failure) {
        QueryUserTowerInfoProtoRequest request = new QueryUserTowerInfoProtoRequest();
        request.userId = UserData.getId();

        sendMsg<QueryUserTowerInfoProtoRequest>(HmmSocketMessage.MessageType.QueryUserTowerInfoRequest, request, success, failure);
    }

    /// <summary>
    /// Returns the current main stage, sub stage and completion flag, plus "stageList" built from
    /// the per-stage demand and reward data.
    /// </summary>
    void didFetchTowerInfo(byte[] buffer,string requestId) {
        protoDeserialize<QueryUserTowerInfoProtoResponse>(buffer, requestId, response =>
        {
            Hashtable item = new Hashtable();
            item["curMainStage"] = response.mainStage;
            item["curSubStage"] = response.subStage;
            item["completed"] = response.complete;

            List<TowerStageInfo> stageList = new List<TowerStageInfo>();
            if(response.towerStageInfo != null) {
                for(int i=0; i<response.towerStageInfo.Count; ++i) {
                    var towerStageInfo = response.towerStageInfo[i];
                    TowerStageInfo stageInfo = new TowerStageInfo();
                    // Every stage takes the response's single mainStage, and each sub stage number
                    // comes from its position, starting at 1. For example, three entries with
                    // mainStage 4 give stages 4-1, 4-2 and 4-3. A null towerStageInfo leaves the
                    // list empty.
                    stageInfo.mainStage = response.mainStage;
                    stageInfo.subStage = i + 1;
                    stageInfo.demandList = savePropList(towerStageInfo.demand);
                    stageInfo.rewardList = savePropList(towerStageInfo.reward);
                    stageList.Add(stageInfo);
                }
            }

            item["stageList"] = stageList;
            return item;
        }, errCode =>
        {
            string errMsg = string.Empty;
            return errMsg;
        });
    }

    /// <summary>
    /// Sends the stage's mainStage and subStage, which match the numbering didFetchTowerInfo
    /// assigns.
    /// </summary>
    public void completeTowerStage(TowerStageInfo stageInfo, Action<Hashtable> success, Action<Hashtable> failure) {
        CompleteUserTowerProtoRequest request = new CompleteUserTowerProtoRequest();
        request.userId = UserData.getId();
        request.mainStage = stageInfo.mainStage;
        request.subStage = stageInfo.subStage;

        sendMsg<CompleteUserTowerProtoRequest>(HmmSocketMessage.MessageType.CompleteUserTowerRequest, request, success, failure);
    }

    void didCompleteTowerStage(byte[] buffer,string requestId) {
        protoDeserialize<CompleteUserTowerProtoResponse>(buffer, requestId, response =>
        {
            Hashtable item = new Hashtable();
            item["coin"] = response.userMoney;
            item["cube"] = response.userCube;
            item["diamond"] = response.userDiamond;
            item["inventoryInfo"] = savePropList(response.userProp);
            return item;
        }, errCode =>
        {
            // A shortage of props maps to "notEnoughProp", and an already-completed stage reuses
            // the "alreadyReward" text. Any other code gives an empty string.
            string errMsg = string.Empty;
            switch((CompleteUserTowerProtoResponse.ResponseCode)errCode)
            {
            case CompleteUserTowerProtoResponse.ResponseCode.NOT_ENOUGH_PROP:
                errMsg = Localization.Get("notEnoughProp");
                break;
            case CompleteUserTowerProtoResponse.ResponseCode.ALREADY_COMPLETE:
                errMsg = Localization.Get("alreadyReward");
                break;
            }

            return errMsg;
        });
    }

    /// <summary>
    /// The owner string is sent as userId in place of UserData.getId(), so any user's room can be
    /// requested. When buildingPos is null, the region, block and brick fields are not set.
    /// </summary>
    public void fetchRoom(int estateType, string owner, UniquePos buildingPos, Action<Hashtable> success, Action<Hashtable> failure) {
        QueryUserRoomProtoRequest request = new QueryUserRoomProtoRequest();
        request.userId = owner;
        request.buildingType = estateType;

        if(buildingPos != null) {
            request.regionIndex = buildingPos.regionId;
            request.blockId = buildingPos.blockId;
            request.brickX = buildingPos.brickX;
            request.brickZ = buildingPos.brickZ;
        }

        sendMsg<QueryUserRoomProtoRequest>(HmmSocketMessage.MessageType.QueryUserRoomRequest, request, success, failure);
    }

    /// <summary>
    /// Flattens the room interior into plain values and Hashtables. Level, floor, wall and luxury
    /// are stored directly, followed by three lists whose entries each hold id, x, z and r.
    /// </summary>
    void didFetchRoom(byte[] buffer,string requestId) {
        protoDeserialize<QueryUserRoomProtoResponse>(buffer, requestId, response =>
        {
            Hashtable item = new Hashtable();

            item["level"] = response.userRoomInterior.level;
            item["floor"] = response.userRoomInterior.floor;
            item["wall"] = response.userRoomInterior.wall;
            item["roomLuxury"] = response.userRoomInterior.luxury;

            // Each list is set even when the matching proto collection is null, in which case it
            // stays empty.
            List<Hashtable> functionalItemList = new List<Hashtable>();
            if(response.userRoomInterior.functionalItems != null) {
                foreach(var furniture in response.userRoomInterior.functionalItems) {
                    var functionalItem = new Hashtable();
                    functionalItem["id"] = furniture.id;
                    functionalItem["x"] = furniture.x;
                    functionalItem["z"] = furniture.z;
                    functionalItem["r"] = furniture.r;
                    functionalItemList.Add(functionalItem);
                }
            }
            item["functionalItems"] = functionalItemList;

            // Decorations use the same four-key shape as functional items, so both lists can be
            // read the same way.
            List<Hashtable> decorationList = new List<Hashtable>();
            if(response.userRoomInterior.decorations != null) {
                foreach(var furniture in response.userRoomInterior.decorations) {
                    var decorationItem = new Hashtable();
                    decorationItem["id"] = furniture.id;
                    decorationItem["x"] = furniture.x;
                    decorationItem["z"] = furniture.z;
                    decorationItem["r"] = furniture.r;
                    decorationList.Add(decorationItem);
                }
            }
            item["decorations"] = decorationList;

            // NPC placements use the same id, x, z and r keys and are stored under "npcInfos".
            List<Hashtable> npcInfoList = new List<Hashtable>();
            if(response.userRoomInterior.npc != null) {
                foreach(var npcInfo in response.userRoomInterior.npc) {
                    var item1 = new Hashtable();
                    item1["id"] = npcInfo.id;
                    item1["x"] = npcInfo.x;
                    item1["z"] = npcInfo.z;
                    item1["r"] = npcInfo.r;
                    npcInfoList.Add(item1);
                }
            }
            item["npcInfos"] = npcInfoList;

            return item;
        }, null);
    }

    /// <summary>
    /// Reads the room description from a Hashtable by ModelKey. The second argument to each
    /// valueForKey call is the fallback: 0 for estate type and luxury, 1 for level, floor and wall.
    /// </summary>
    public void uploadMyRoom(Hashtable roomInfo, Action<Hashtable> success, Action<Hashtable> failure) {
        UpdateUserRoomProtoRequest request = new UpdateUserRoomProtoRequest();
        request.userId = UserData.getId();
        request.buildingType = roomInfo.valueForKey<int>(ModelKey.ESTATE_TYPE, 0);

        // As in fetchRoom, the position fields are filled only when a building position is
        // present.
        UniquePos buildingPos = roomInfo.valueForKey<UniquePos>(ModelKey.BUILDING_POS, null);
        if(buildingPos != null) {
            request.regionIndex = buildingPos.regionId;
            request.blockId = buildingPos.blockId;
            request.brickX = buildingPos.brickX;
            request.brickZ = buildingPos.brickZ;
        }

        request.userRoomInterior = new UserRoomInteriorProto();
        request.userRoomInterior.level = roomInfo.valueForKey<int>(ModelKey.LEVEL, 1);
        request.userRoomInterior.floor = roomInfo.valueForKey<int>(ModelKey.FLOOR, 1);
        request.userRoomInterior.wall = roomInfo.valueForKey<int>(ModelKey.WALL, 1);
        request.userRoomInterior.luxury = roomInfo.valueForKey<int>(ModelKey.ROOM_LUXURY, 0);

        // Each furniture piece becomes one interior part. It goes to the functional-item list or
        // the decoration list depending on its functional flag, which are the same two lists
        // didFetchRoom reads back.
        List<Furniture> furnitures = roomInfo.valueForKey<List<Furniture>>(ModelKey.FURNITURES, null);
        foreach(var furniture in furnitures) {
            UserRoomInteriorProto.InteriorPartProto interiorPartProto = new UserRoomInteriorProto.InteriorPartProto();
            interiorPartProto.id = furniture.furnitureId;

            Vector3Int furniturePos = new Vector3Int(furniture.transform.position);
            // The world x and z positions and the local y rotation are each rounded to the nearest
            // int, and height is dropped. For example, position (3.6, 0.5, -1.2) with rotation
            // 89.7 is sent as x 4, z -1, r 90.
            interiorPartProto.x = Mathf.RoundToInt(furniture.transform.position.x);
            interiorPartProto.z = Mathf.RoundToInt(furniture.transform.position.z);
            interiorPartProto.r = Mathf.RoundToInt(furniture.transform.localEulerAngles.y);

            if(furniture.functional) {
                request.userRoomInterior.functionalItems.Add(interiorPartProto);
            }
            else {
                request.userRoomInterior.decorations.Add(interiorPartProto);
            }
        }

        sendMsg<UpdateUserRoomProtoRequest>(HmmSocketMessage.MessageType.UpdateUserRoomRequest, request, success, failure);
    }

    /// <summary>
    /// A successful upload returns an empty Hashtable, and no error mapper is given.
    /// </summary>
    void didUploadMyRoom(byte[] buffer,string requestId) {
        protoDeserialize<UpdateUserRoomProtoResponse>(buffer, requestId, response =>
        {
            Hashtable item = new Hashtable();
            return item;
        }, null);
    }
}
