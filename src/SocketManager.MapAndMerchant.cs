/*
 * Sends map, invitation and merchant requests to the server and turns the typed replies into
 * Hashtables for callers. Each public method fills a protobuf request, mostly stamped with
 * UserData.getId(), and hands it to sendMsg along with the caller's success and failure callbacks.
 * The matching did… handler gets the raw reply buffer and request id and passes protoDeserialize a
 * converter that builds the Hashtable from the typed response. Where given, it also passes an
 * error translator that maps the response's error code to a localized message. Some requests read
 * the region from LocationManager.current, and didRefreshUserFarmedMapPoint writes its result into
 * UserData's shared lists instead of the returned table.
 */
using UnityEngine;
using System;
using System.Collections;
using System.Collections.Generic;

public sealed partial class SocketManager {
    //读取邀请信息
    void didFetchInviteInfo(byte[] buffer, string requestId) {
        // The converter returns "inviteCode" and "inviteList". The error translator returns an
        // empty string for every code, so no localized text is produced for invitation query
        // failures.
        protoDeserialize<ZalteNo.QueryUserInvitationProtoResponse>(buffer, requestId, delegate (ZalteNo.QueryUserInvitationProtoResponse response) {
            Hashtable table = new Hashtable();
            table["inviteCode"] = response.invitationCode;
            List<InviteInfo> infoList = new List<InviteInfo>();
            // When the response has no invitee list, "inviteList" still holds an empty list rather
            // than null, so callers can iterate it without a null check.
            if (response.invitee != null) {
                for (int i = 0; i < response.invitee.Count; i++) {
                    var inviteeInfo = response.invitee[i];
                    // Each invitee maps enoughLevel to levelCondition, bindPhone to
                    // mobileCondition and rewarded to alreadyReward, kept in the order the server
                    // sent them.
                    InviteInfo info = new InviteInfo();
                    info.playerId = inviteeInfo.userId;
                    info.levelCondition = inviteeInfo.enoughLevel;
                    info.mobileCondition = inviteeInfo.bindPhone;
                    info.alreadyReward = inviteeInfo.rewarded;
                    infoList.Add(info);
                }
            }
            table["inviteList"] = infoList;
            return table;
        },                      delegate (int errCode) {
            string errMessage = string.Empty;
            return errMessage;
        });
    }

    //提交邀请的奖励
    public void commitObtainInviteReward(string playerId, Action<Hashtable> success, Action<Hashtable> failure) {
        ZalteNo.RewardInvitationProtoRequest request = new ZalteNo.RewardInvitationProtoRequest();
        // The request names two players: the claimer, which is the current user, and the invitee
        // whose reward is claimed, which is the playerId argument.
        request.userId = UserData.getId();
        request.invitee = playerId ;
        sendMsg(ZalteNo.HmmSocketMessage.MessageType.RewardInvitationRequest, request, success, failure);
    }
    void didObtainInviteReward(byte[] buffer, string requestId) {
        protoDeserialize<ZalteNo.RewardInvitationProtoResponse>(buffer,requestId, delegate (ZalteNo.RewardInvitationProtoResponse response) {
            Hashtable table = new Hashtable();
            // "diamond" is the user's diamond total taken from userDiamond, while "rewardDiamond"
            // is the amount granted by this claim.
            table["diamond"] = response.userDiamond;
            table["rewardDiamond"] = response.rewardDiamond;
            return table;
        }, delegate (int errCode) {
            var errorMessage = string.Empty;
            // The level and phone-binding codes share one message, because both mean the invitee
            // has not met the reward condition. Any code not listed here leaves the message empty.
            switch ((ZalteNo.RewardInvitationProtoResponse.ResponseCode)errCode) {
                case ZalteNo.RewardInvitationProtoResponse.ResponseCode.NOT_ENOUGH_USER_LEVEL:
                case ZalteNo.RewardInvitationProtoResponse.ResponseCode.NOT_BIND_PHONE_TO_UPGRADE:
                    errorMessage = Localization.Get("inviteeNotReachRewardCondition");
                    break;
                case ZalteNo.RewardInvitationProtoResponse.ResponseCode.ALREADY_REWARD_ERROR:
                    errorMessage = Localization.Get("alreadyReward");
                    break;
            }
            return errorMessage;
        });
    }

    //获取地图上的玩家
    public void fetchMapPlayers(double startLo, double startLa,double endLo, double endLa, Action<Hashtable> success, Action<Hashtable> failure) {
        ZalteNo.QueryOtherUserListInOneBlockRequest request = new ZalteNo.QueryOtherUserListInOneBlockRequest();
        request.userid = UserData.getId();
        // The four coordinates are passed through as given, and nothing checks that start is less
        // than end. The caller decides which corners of the block form the start and the end.
        request.startlo = startLo;
        request.startla = startLa;
        request.endlo = endLo;
        request.endla = endLa;
        Debug.LogFormat( "SocketManager=> 正在获取玩家列表, startCo = ({0},{1}), endCo = ({2},{3})", request.startlo, request.startla, request.endlo, request.endla);
        sendMsg(ZalteNo.HmmSocketMessage.MessageType.QueryOtherUserListInOneBlockRequest, request, success, failure);
    }
    void didFetchMapPlayers(byte[] buffer, string requestId) {
        protoDeserialize<ZalteNo.QueryOtherUserListInOneBlockResponse>(buffer, requestId, delegate (ZalteNo.QueryOtherUserListInOneBlockResponse response) {
            // The response's useridlist object is stored directly under "userList". A null error
            // translator is passed, so no localized text is produced for failures.
            List<string> userList = response.useridlist;
            Hashtable table = new Hashtable();
            table["userList"] = userList;
            return table;
        }, null);
    }
    //获取地图上的Npc
    public void fetchMapNpcList(List<int> blockIdList,int regionId,Action<Hashtable> success, Action<Hashtable> failure) {
        ZalteNo.QueryNpcProtoRequest request = new ZalteNo.QueryNpcProtoRequest();
        request.userId = UserData.getId();
        request.regionIndex = regionId;
        // Block ids are appended to the request's blockId collection. An empty blockIdList sends a
        // request that names no blocks, only the region.
        request.blockId.AddRange(blockIdList);
        sendMsg(ZalteNo.HmmSocketMessage.MessageType.QueryNpcRequest, request, success, failure);
    }
    void didFetchMapNpcList(byte[] buffer, string requestId) {
        protoDeserialize<ZalteNo.QueryNpcProtoResponse>(buffer, requestId, delegate (ZalteNo.QueryNpcProtoResponse response) {
            Hashtable table = new Hashtable();
            // "userNpc" is handed over exactly as the response holds it, while worldNpc entries
            // are converted into id and position pairs below.
            table["userNpc"] = response.userNpc;
            //储存NPC的Id和Pos
            var NpcCollection = new List<KeyValuePair<int, UniquePos>>();
            for (int i = 0; i < response.worldNpc.Count; i++) {
                var worldNpc = response.worldNpc[i];
                int npcId = worldNpc.npcId;
                // For example, npc 7 in region 1, block 20 at brick (3, 4) becomes the pair (7,
                // UniquePos(1, 20, 3, 4)). Because a list of pairs is used rather than a
                // dictionary, a repeated npcId keeps every position.
                UniquePos pos = new UniquePos(worldNpc.regionIndex, worldNpc.blockId, worldNpc.brickX, worldNpc.brickZ);
                var result = new KeyValuePair<int, UniquePos>(npcId, pos);
                NpcCollection.Add(result);
            }
            table["worldNpc"] = NpcCollection;
            return table;
        }, null);
    }

    //获取某个块的建筑
    public void fetchBlockBuildings(int blockId, int regionId,Action<Hashtable> success,Action<Hashtable> failure) {
        ZalteNo.QueryBuildingCollectionProtoRequest request = new ZalteNo.QueryBuildingCollectionProtoRequest();
        request.userId = UserData.getId();
        request.blockId = blockId;
        request.regionIndex = regionId;
        sendMsg(ZalteNo.HmmSocketMessage.MessageType.QueryBuildingCollectionInOneBlockRequest, request, success, failure);
    }
    void didFetchBlockBuildings(byte[] buffer, string requestId) {
        protoDeserialize<ZalteNo.QueryBuildingCollectionProtoResponse>(buffer,requestId, delegate (ZalteNo.QueryBuildingCollectionProtoResponse response) {
            List<BuildingInfo> buildingInfoList = new List<BuildingInfo>();
            // Each building proto goes through saveBuildingInfo, and the list keeps the server's
            // order.
            foreach (var buildingProto in response.buildingList) {
                var buildingInfo = saveBuildingInfo(buildingProto);
                buildingInfoList.Add(buildingInfo);
            }
            Hashtable table = new Hashtable();
            table["buildingList"] = buildingInfoList;
            return table;
        }, null);
    }
    //获取单个建筑信息
    public void fetchBuildingInfo(UniquePos buildingPos, Action<Hashtable> success, Action<Hashtable> failure) {
        Debug.LogFormat("Socketmanager=> 正在获取建筑-{0}-{1}-{2} 的信息...",buildingPos.blockId, buildingPos.brickX, buildingPos.brickZ);
        ZalteNo.QueryOneBuildingProtoRequest request = new ZalteNo.QueryOneBuildingProtoRequest();
        request.userId = UserData.getId();
        request.blockId = buildingPos.blockId;
        request.brickX = buildingPos.brickX;
        // The position's brickZ value is sent in the request field named brickY.
        request.brickY = buildingPos.brickZ;
        request.regionIndex = buildingPos.regionId;
        sendMsg(ZalteNo.HmmSocketMessage.MessageType.QueryOneBuildingRequest, request, success, failure);
    }
    void didFetchBuildingInfo(byte[] buffer, string requestId) {
        protoDeserialize<ZalteNo.QueryOneBuildingProtoResponse>(buffer, requestId, delegate (ZalteNo.QueryOneBuildingProtoResponse response) {
            Hashtable table = new Hashtable();
            table["buildingInfo"] = saveBuildingInfo(response.building);
            // The server's currentDbTime is returned next to the building under "serverTime".
            table["serverTime"] = response.currentDbTime;
            return table;
        }, delegate (int errCode) {
            string errorMsg = string.Empty;
            // Only BUILDING_NOT_FOUND gets localized text; every other code yields an empty
            // message.
            switch ((ZalteNo.QueryOneBuildingProtoResponse.ResponseCode) errCode) {
                case ZalteNo.QueryOneBuildingProtoResponse.ResponseCode.BUILDING_NOT_FOUND:
                   errorMsg = Localization.Get("buildingNotFound");
                break;
            }
            return errorMsg;
        });
    }


    //获取世界Boss
    public void fetchWorldBossList(List<int> blockIdList, int regionId, Action<Hashtable> success, Action<Hashtable> failure) {
        ZalteNo.QueryWorldBossListProtoRequest request = new ZalteNo.QueryWorldBossListProtoRequest();
        request.userId = UserData.getId();
        request.regionIndex = regionId;
        // This mirrors fetchMapNpcList: the region goes in regionIndex and every requested block
        // id is appended to blockId.
        request.blockId.AddRange(blockIdList);
        sendMsg(ZalteNo.HmmSocketMessage.MessageType.QueryWorldBossListRequest, request, success, failure);
    }
    void didFetchWorldBossList(byte[] buffer,string requestId) {
        protoDeserialize<ZalteNo.QueryWorldBossListProtoResponse>(buffer,requestId , delegate (ZalteNo.QueryWorldBossListProtoResponse response) {
            List<WorldBossInfo> bossList = new List<WorldBossInfo>();
            // Each boss proto goes through saveBossInfo, and the result keeps the server's order
            // under "bossList".
            foreach (var bossProto in response.worldBoss) {
                var bossInfo = saveBossInfo(bossProto);
                bossList.Add(bossInfo);
            }
            var table = new Hashtable();
            table["bossList"] = bossList;
            return table;
        },                      null);
    }

    //获取一个BOSS的信息
    public void fetchWorldBossInfo(string bossId, Action<Hashtable> success, Action<Hashtable> failure = null) {
        // Unlike the other requests here, no user id is set; only the boss id is sent. Failure
        // defaults to null, and sendMsg receives that null.
        ZalteNo.RefreshWorldBossInfoProtoRequest request = new ZalteNo.RefreshWorldBossInfoProtoRequest();
        request.bossId = bossId;
        sendMsg(ZalteNo.HmmSocketMessage.MessageType.RefreshWorldBossInfoRequest, request, success, failure);
    }
    void didFetchWorldBossInfo(byte[] buffer,string requestId) {
        protoDeserialize<ZalteNo.RefreshWorldBossInfoProtoResponse>(buffer,requestId , delegate (ZalteNo.RefreshWorldBossInfoProtoResponse response) {
            var table = new Hashtable();
            // The single refreshed boss goes through the same saveBossInfo conversion as the list
            // query, so callers get the same WorldBossInfo shape from both.
            table["bossInfo"] = saveBossInfo(response.worldBoss);
            return table;
        },                      null);
    }

    //采集地图资源
    public void collectMapResource(string resourceId, int resourceType, Action<Hashtable> success, Action<Hashtable> failure) {
        ZalteNo.CollectMapResourceProtoRequest request = new ZalteNo.CollectMapResourceProtoRequest();
        request.userId = UserData.getId();
        // The region is read from LocationManager.current when the request is built, not taken as
        // a parameter, so collecting depends on the player's current region.
        request.regionIndex = LocationManager.current.regionId;
        request.type = resourceType;
        request.resPointId = resourceId;
        sendMsg(ZalteNo.HmmSocketMessage.MessageType.CollectMapResourceRequest, request, success, failure);
    }
    void didCollectMapResource(byte[] buffer,string requestId) {
        protoDeserialize<ZalteNo.CollectMapResourceProtoResponse>(buffer,requestId , delegate (ZalteNo.CollectMapResourceProtoResponse response) {
            var table = new Hashtable();
            // "reward" is the single collected prop converted by savePropInfo. "inventoryInfo" is
            // the whole inventory converted by savePropList.
            table["reward"] = savePropInfo(response.propReward);
            table["inventoryInfo"] = savePropList(response.userInventory);
            return table;
        }, delegate (int errCode) {
            var errMsg = string.Empty;
            switch ((ZalteNo.CollectMapResourceProtoResponse.ResponseCode)errCode) {
                // Only EXCEED_COLLECT_LIMIT gets localized text, and the default branch leaves the
                // message empty.
                case ZalteNo.CollectMapResourceProtoResponse.ResponseCode.EXCEED_COLLECT_LIMIT:
                    errMsg = Localization.Get("exceedCollectLimit");
                    break;
                default:
                    break;
            }
            return errMsg;
        });
    }

    //请求用户采集过的点
    public void refreshUserFarmedMapPoint(Action<Hashtable> success, Action<Hashtable> failure) {
        ZalteNo.QueryUserMapPointListProtoRequest request = new ZalteNo.QueryUserMapPointListProtoRequest();
        request.userId = UserData.getId();
        // Like collecting, this uses the current location's region, so the returned point lists
        // belong to that region.
        request.regionIndex = LocationManager.current.regionId;
        sendMsg(ZalteNo.HmmSocketMessage.MessageType.QueryUserMapPointListRequest, request, success, failure);
    }
    void didRefreshUserFarmedMapPoint(byte[] buffer, string requestId) {
        protoDeserialize<ZalteNo.QueryUserMapPointListProtoResponse>(buffer,requestId , delegate (ZalteNo.QueryUserMapPointListProtoResponse response) {
            // The shared lists in UserData are cleared and then refilled, so points from an
            // earlier call or another region do not linger. The returned table is empty, so
            // callers must read these lists from UserData after success.
            var resourcePointIdList = UserData.sharedData().collectedResourcePointList;
            resourcePointIdList.Clear();
            resourcePointIdList.AddRange(response.resourcePointId);
            var enemyPointIdList = UserData.sharedData().farmedEnemyPointList;
            enemyPointIdList.Clear();
            enemyPointIdList.AddRange(response.enemyPointId);
            var table = new Hashtable();
            return table;
        }, null);
    }

    //向商人集市请求商品列表
    public void fetchMerchantList(kMerchantType type,Action<Hashtable> success,Action<Hashtable> failure) {
        ZalteNo.QueryMerchantProtoRequest request = new ZalteNo.QueryMerchantProtoRequest();
        request.userId = UserData.getId();
        // The local kMerchantType is cast to the protobuf MerchantType by its underlying integer,
        // so the two enums' values must stay aligned.
        request.merchantType = (ZalteNo.MerchantType)type;
        sendMsg(ZalteNo.HmmSocketMessage.MessageType.QueryMerchantRequest, request, success, failure);
    }
    void didFetchMerchantList(byte[] buffer,string requestId) {
        protoDeserialize<ZalteNo.QueryMerchantProtoResponse>(buffer,requestId, delegate (ZalteNo.QueryMerchantProtoResponse response) {
            var table = new Hashtable();
            // The table holds the goods list converted by savePropList, plus refreshDueTime and
            // refreshPrice exactly as the server sent them.
            table["propList"] = savePropList(response.merchant);
            table["refreshDueTime"] = response.refreshDueTime;
            table["refreshPrice"] = response.refreshPrice;
            return table;
        }, null);
    }

    //向商人集市购买物品
    public void buyMerchantItem(kMerchantType type,int slotId,Action<Hashtable> success,Action<Hashtable> failure) {
        ZalteNo.BuyGoodsFromMerchantProtoRequest request = new ZalteNo.BuyGoodsFromMerchantProtoRequest();
        request.userId = UserData.getId();
        // The purchase is identified only by merchant type and slot number, not by an item id.
        request.slot = slotId;
        request.merchantType = (ZalteNo.MerchantType)type;
        sendMsg(ZalteNo.HmmSocketMessage.MessageType.BuyGoodsFromMerchantRequest, request, success, failure);
    }
    void didBuyMerchantItem(byte[] buffer,string requestId) {
        protoDeserialize<ZalteNo.BuyGoodsFromMerchantProtoResponse>(buffer, requestId, delegate (ZalteNo.BuyGoodsFromMerchantProtoResponse response) {
            var table = new Hashtable();
            // After a purchase the table carries the full inventory and the new coin and diamond
            // totals. The error translator returns empty text for every code.
            table["inventoryInfo"] = savePropList(response.userProp);
            table["coin"] = response.userMoney;
            table["diamond"] = response.userDiamond;
            return table;
        },                      delegate (int errCode) {
            var errorMsg = string.Empty;
            return errorMsg;
        });
    }

    //刷新商人集市
    public void refreshMerchantList(Action<Hashtable> success, Action<Hashtable> failure) {
        ZalteNo.RefreshMerchantProtoRequest request = new ZalteNo.RefreshMerchantProtoRequest();
        request.userId = UserData.getId();
        sendMsg(ZalteNo.HmmSocketMessage.MessageType.RefreshMerchantRequest, request, success, failure);
    }
    void didRefreshMerchantList(byte[] buffer,string requestId) {
        protoDeserialize<ZalteNo.RefreshMerchantProtoResponse>(buffer, requestId, delegate (ZalteNo.RefreshMerchantProtoResponse response) {
            var table = new Hashtable();
            // This uses the same keys as didFetchMerchantList plus "diamond", so list handling can
            // be shared and the diamond total reflects the cost of the refresh.
            table["propList"] = savePropList(response.merchant);
            table["refreshDueTime"] = response.refreshDueTime;
            table["refreshPrice"] = response.refreshPrice;
            table["diamond"] = response.userDiamond;
            return table;
        }, null);
    }

    //请求小地图
    public void fetchMiniMap(Action<Hashtable> success,Action<Hashtable> failure) {
        ZalteNo.QueryMiniMapProtoRequest request = new ZalteNo.QueryMiniMapProtoRequest();
        // The mini map is requested for the region of the current location.
        request.regionIndex = LocationManager.current.regionId;
        request.userId = UserData.getId();
        sendMsg(ZalteNo.HmmSocketMessage.MessageType.QueryMiniMapRequest, request, success, failure);
    }
    void didFetchMiniMap(byte[] buffer,string requestId) {
        protoDeserialize<ZalteNo.QueryMiniMapProtoResponse>(buffer,requestId, delegate (ZalteNo.QueryMiniMapProtoResponse response) {
            var table = new Hashtable();
            // The start and end coordinates become the corners stored under "minLola" and
            // "maxLola", next to the image "url".
            table["minLola"] = new LBSCoordinate(response.startLo, response.startLa);
            table["maxLola"] = new LBSCoordinate(response.endLo, response.endLa);
            table["url"] = response.mapUrl;
            var miniPinList = new List<Hashtable>();
            // Each pin becomes its own Hashtable with "lola", "cbdName" and "bossType", and all
            // pins are collected under "pinInfos".
            foreach (var lolaInfo in response.miniMapPin) {
                var pinTable = new Hashtable();
                pinTable["lola"] = new LBSCoordinate(lolaInfo.lo, lolaInfo.la);
                pinTable["cbdName"] = lolaInfo.cbdName;
                pinTable["bossType"] = lolaInfo.bossType;
                miniPinList.Add(pinTable);
            }
            table["pinInfos"] = miniPinList;
            return table;
        },                      delegate (int errCode) {
            string errorMsg = string.Empty;
            switch ((ZalteNo.QueryMiniMapProtoResponse.ResponseCode) errCode) {
                // Only NULL_REGION_INFO gets localized text; every other code yields an empty
                // message.
                case ZalteNo.QueryMiniMapProtoResponse.ResponseCode.NULL_REGION_INFO:
                    errorMsg = Localization.Get("regionInfoError");
                break;
            }
            return errorMsg;
        });
    }
}
