/*
 * Builds the table that pairs each server message type with its handler, and implements the
 * trade-to-system and hand-in request and reply pairs. Each public method fills a protobuf request
 * stamped with UserData.getId() and passes it to sendMsg with the caller's success and failure
 * callbacks. Each did* handler takes the raw buffer and requestId for its type and gives them to
 * protoDeserialize with a converter that turns the typed response into a Hashtable under string
 * keys such as "coin" and "inventoryInfo". The hand-in methods cover listing the slots, handing in
 * a prop for one slot, and requesting the reward.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using ZalteNo;

public sealed partial class SocketManager
{
    /// <summary>
    /// Replaces responseDict with a freshly built table. A message type with no entry added here
    /// has no entry in responseDict, so a new response type needs both a handler method and a line
    /// in this list.
    /// </summary>
    private void initResponseDict()
    {
        // The table is filled in a local and assigned only at the end, so responseDict never holds
        // a half-built map. Dictionary.Add throws ArgumentException on a repeated key; the
        // assignment is then skipped and responseDict keeps whatever it held before.
        Dictionary<HmmSocketMessage.MessageType, ResponseHandler> tmpDict = new Dictionary<HmmSocketMessage.MessageType, ResponseHandler>();
        // Two distinct response types share didBindUser. Sharing a handler is allowed; only adding
        // the same key twice fails.
        tmpDict.Add(HmmSocketMessage.MessageType.ReportClientUserIdResponse, didBindUser);
        tmpDict.Add(HmmSocketMessage.MessageType.ReportChatClientUserIdResponse, didBindUser);
        tmpDict.Add(HmmSocketMessage.MessageType.HeartbeatResponse, didSendHeartbeat);
        tmpDict.Add(HmmSocketMessage.MessageType.RandomNewCharaterNameResponse, didCreateRandomNickName);
        tmpDict.Add(HmmSocketMessage.MessageType.CreateUserProfileResponse, didCreateCharacter);
        tmpDict.Add(HmmSocketMessage.MessageType.QueryUserProfileResponse, didFetchMyInfo);
        tmpDict.Add(HmmSocketMessage.MessageType.QueryUserLoLaResponse, didFetchUserLola);
        tmpDict.Add(HmmSocketMessage.MessageType.UniquePosToLolaResponse, didFetchLolaWithUniquePos);
        tmpDict.Add(HmmSocketMessage.MessageType.ReportUserBlocksLoLaResponse, didCommitMapLola);
        tmpDict.Add(HmmSocketMessage.MessageType.QueryOtherUserListInOneBlockResponse, didFetchMapPlayers);
        tmpDict.Add(HmmSocketMessage.MessageType.QueryOtherUserProfileResponse, didFetchPlayerInfo);
        tmpDict.Add(HmmSocketMessage.MessageType.QueryOtherUserProfileListResponse,didFetchPlayerInfoList);
        tmpDict.Add(HmmSocketMessage.MessageType.QueryNpcResponse, didFetchMapNpcList);
        tmpDict.Add(HmmSocketMessage.MessageType.QueryWorldBossListResponse,didFetchWorldBossList);
        tmpDict.Add(HmmSocketMessage.MessageType.RefreshWorldBossInfoResponse,didFetchWorldBossInfo);
        tmpDict.Add(HmmSocketMessage.MessageType.QueryBuildingCollectionInOneBlockResponse, didFetchBlockBuildings);
        tmpDict.Add(HmmSocketMessage.MessageType.QueryOneBuildingResponse,didFetchBuildingInfo);
        tmpDict.Add(HmmSocketMessage.MessageType.FetchAcceptableQuestsResponse, didFetchAcceptableQuests);
        tmpDict.Add(HmmSocketMessage.MessageType.ThrowMoneyResponse, didShootMoney);
        tmpDict.Add(HmmSocketMessage.MessageType.IAmDyingResponse, didCommitDying);
        tmpDict.Add(HmmSocketMessage.MessageType.ReviveResponse, didRevive);
        tmpDict.Add(HmmSocketMessage.MessageType.QueryAuctionCollectionResponse, didFetchEstateAuctions);
        tmpDict.Add(HmmSocketMessage.MessageType.QueryUserBuildingCollectionResponse, didFetchUserEstates);
        tmpDict.Add(HmmSocketMessage.MessageType.BidPriceInAuctionResponse,didCommitBid);
        tmpDict.Add(HmmSocketMessage.MessageType.GetBackUserAuctionMoneyResponse,didTakeBackMoney);
        tmpDict.Add(HmmSocketMessage.MessageType.QueryOneAuctionProtoResponse,didFetchAuctionInfo);
        tmpDict.Add(HmmSocketMessage.MessageType.DoBuildResponse, didStartBuilding);
        tmpDict.Add(HmmSocketMessage.MessageType.FinishBuildResponse, didFinishBuilding);
        tmpDict.Add(HmmSocketMessage.MessageType.UpdateUserLoLaResponse, didCommitMyGps);
        tmpDict.Add(HmmSocketMessage.MessageType.QueryUserRoomResponse, didFetchRoom);
        tmpDict.Add(HmmSocketMessage.MessageType.QueryRoomPartTimeResponse, didFetchRoomInteractionList);
        tmpDict.Add(HmmSocketMessage.MessageType.WorkForRoomPartTimeResponse, didStartFurnitureInteraction);
        tmpDict.Add(HmmSocketMessage.MessageType.QueryUserPartTimeResponse, didFetchUserInteraction);
        tmpDict.Add(HmmSocketMessage.MessageType.RewardUserPartTimeResponse, didCompleteUserInteraction);
        tmpDict.Add(HmmSocketMessage.MessageType.UpdateUserRoomResponse, didUploadMyRoom);
        tmpDict.Add(HmmSocketMessage.MessageType.DeleteFurnitureResponse, didDeleteFurniture);
        tmpDict.Add(HmmSocketMessage.MessageType.PutFurnitureProtoResponse, didPutFurniture);
        tmpDict.Add(HmmSocketMessage.MessageType.BuyUserRoomFloorResponse, didChangeFloor);
        tmpDict.Add(HmmSocketMessage.MessageType.BuyUserRoomWallResponse, didChangeWall);
        tmpDict.Add(HmmSocketMessage.MessageType.UpgradeFuntionalItemResponse, didUpgradeFunctionalFurniture);
        tmpDict.Add(HmmSocketMessage.MessageType.QueryMoneyCatResponse, didFetchLuckyCat);
        tmpDict.Add(HmmSocketMessage.MessageType.CollectMoneyResponse, didCollectLuckyCatMoney);
        tmpDict.Add(HmmSocketMessage.MessageType.BuyUserHomeExteriorResponse, didBuyBuildingBox);
        tmpDict.Add(HmmSocketMessage.MessageType.DeleteUserHomeExteriorResponse, didDeleteBuildingBox);
        tmpDict.Add(HmmSocketMessage.MessageType.ChangeUserHomeDoorExteriorResponse, didBuyBuildingDoor);
        tmpDict.Add(HmmSocketMessage.MessageType.RearrangeUserHomeExteriorResponse, didUploadBuildingBoxes);
        tmpDict.Add(HmmSocketMessage.MessageType.ChangeUserCareerResponse, didSelectCareer);
        tmpDict.Add(HmmSocketMessage.MessageType.ChangeUserMountResponse, didSelectMount);
        // Like the BroadcastChatNodeServerPush and GuildChatNodeServerPush entries, this one is
        // keyed by a ServerPush type rather than a Response type, so the table covers more than
        // replies to this class's requests.
        tmpDict.Add(HmmSocketMessage.MessageType.UserActionServerPush,didRecvPlayerActionBroadcast);
        tmpDict.Add(HmmSocketMessage.MessageType.BroadcastUserActionResponse,didBroadcastMyAction);
        tmpDict.Add(HmmSocketMessage.MessageType.FlyResponse, didTransmit);
        tmpDict.Add(HmmSocketMessage.MessageType.CancelFlyResponse,didCancelTransmit);
        tmpDict.Add(HmmSocketMessage.MessageType.QueryUserInventoryResponse,didFetchInventory);
        tmpDict.Add(HmmSocketMessage.MessageType.AddUserFriendResponse, didAddFriend);
        tmpDict.Add(HmmSocketMessage.MessageType.RemoveUserFriendResponse, didDeleteFriend);
        tmpDict.Add(HmmSocketMessage.MessageType.QueryUserFriendsListResponse,didFetchFriendList);
        tmpDict.Add(HmmSocketMessage.MessageType.BroadcastChatNodeServerPush, didWorldChat);
        tmpDict.Add(HmmSocketMessage.MessageType.GuildChatNodeServerPush,guildChatPush);
        tmpDict.Add(HmmSocketMessage.MessageType.GuildChatResponse,didGuildChat);
        tmpDict.Add(HmmSocketMessage.MessageType.QueryWorldUserRankingListResponse, didFetchWorldPlayerList);
        tmpDict.Add(HmmSocketMessage.MessageType.QueryRegionUserRankingListResponse, didFetchCityPlayerList);
        // BroadcastChatResponse is routed to CallWorldChatCostPush, not to didWorldChat, which
        // handles BroadcastChatNodeServerPush. Editing either handler does not affect the other
        // chat type.
        tmpDict.Add(HmmSocketMessage.MessageType.BroadcastChatResponse, CallWorldChatCostPush);
        tmpDict.Add(HmmSocketMessage.MessageType.QueryMiniMapResponse,didFetchMiniMap);
        tmpDict.Add(HmmSocketMessage.MessageType.AcceptQuestResponse, didAcceptQuest);
        tmpDict.Add(HmmSocketMessage.MessageType.CompleteQuestResponse, didCompleteQuest);
        tmpDict.Add(HmmSocketMessage.MessageType.CancelQuestResponse,didGiveUpQuest);
        tmpDict.Add(HmmSocketMessage.MessageType.UpdateQuestQueryExtraResponse,didFetchQuestQueryExtra);
        tmpDict.Add(HmmSocketMessage.MessageType.CollectMapResourceResponse,didCollectMapResource);
        tmpDict.Add(HmmSocketMessage.MessageType.QueryWorkbenchResponse, didFetchWorkbenchInfo);
        tmpDict.Add(HmmSocketMessage.MessageType.ProduceInManufactureResponse, didStartWorkbenchProduce);
        tmpDict.Add(HmmSocketMessage.MessageType.CollectProductionInManufactureResponse, didFinishWorkbenchProduce);
        tmpDict.Add(HmmSocketMessage.MessageType.UpgradeWorkbenchResponse, didStartWorkbenchUpgrade);
        tmpDict.Add(HmmSocketMessage.MessageType.FinishUpgradeWorkbenchResponse, didFinishWorkbenchUpgrade);
        tmpDict.Add(HmmSocketMessage.MessageType.QueryManufactureShopkeeperResponse, didFetchManufactureShopkeeperInfo);
        tmpDict.Add(HmmSocketMessage.MessageType.UnlockManufactureShopSlotResponse, didunlockManufactureShopSlot);
        tmpDict.Add(HmmSocketMessage.MessageType.AddStockResponse, didAddStockProto);
        tmpDict.Add(HmmSocketMessage.MessageType.CancelStockResponse, didCancelStock);
        tmpDict.Add(HmmSocketMessage.MessageType.BuyProductionInManufactureShopResponse, didBuyProduction);
        tmpDict.Add(HmmSocketMessage.MessageType.CollectShopkeeperMoneyResponse, didCollectShopkeeperMoney);
        tmpDict.Add(HmmSocketMessage.MessageType.QueryOnSaleProductionResponse,didFetchBuildingSellingList);
        tmpDict.Add(HmmSocketMessage.MessageType.QueryMailMessageListResponse, didFetchMailList);
        tmpDict.Add(HmmSocketMessage.MessageType.ReadMailMessageResponse, didRecvMail);
        tmpDict.Add(HmmSocketMessage.MessageType.SendMailMessageResponse, didSendMail);
		tmpDict.Add(HmmSocketMessage.MessageType.TradeUserInventoryResponse, didTradeItemToSystem);
		tmpDict.Add(HmmSocketMessage.MessageType.OpenTreasureResponse, didOpenTreasure);
		tmpDict.Add(HmmSocketMessage.MessageType.UploadUserGuideFlagResponse,didUploadUserGuideFlag);
		tmpDict.Add(HmmSocketMessage.MessageType.UploadUserGuideStepResponse, didUploadUserGuideStep);
        tmpDict.Add(HmmSocketMessage.MessageType.SponsorResponse, didSponsorPlayer);
        tmpDict.Add(HmmSocketMessage.MessageType.UploadPersonalResourceResponse, didUploadResourse);
        tmpDict.Add(HmmSocketMessage.MessageType.RefreshUserDailyDataResponse, didRefreshUserDailyData);
        tmpDict.Add(HmmSocketMessage.MessageType.QueryMerchantResponse, didFetchMerchantList);
        tmpDict.Add(HmmSocketMessage.MessageType.BuyGoodsFromMerchantResponse,didBuyMerchantItem);
        tmpDict.Add(HmmSocketMessage.MessageType.RefreshMerchantResponse, didRefreshMerchantList);
        tmpDict.Add(HmmSocketMessage.MessageType.InAppPurchaseResponse, didBuyDiamond);
        tmpDict.Add(HmmSocketMessage.MessageType.UnlockBuildingResponse, didUnlockBuildingNum);
        tmpDict.Add(HmmSocketMessage.MessageType.RenameBuildingResponse, didRenameBuilding);
        tmpDict.Add(HmmSocketMessage.MessageType.MoveBuildingResponse, didMoveBuilding);
        tmpDict.Add(HmmSocketMessage.MessageType.DestroyBuildingResponse, didDemolishBuilding);
        tmpDict.Add(HmmSocketMessage.MessageType.QueryUserMapPointListResponse, didRefreshUserFarmedMapPoint);
        tmpDict.Add(HmmSocketMessage.MessageType.QueryGuildResponse,didFetchGuildInfo);
        tmpDict.Add(HmmSocketMessage.MessageType.QueryUserGuildInfoResponse,didRefreshMyGuildInfo);
        tmpDict.Add(HmmSocketMessage.MessageType.CreateGuildResponse,didRegisterGuild);
        tmpDict.Add(HmmSocketMessage.MessageType.QueryGuildListResponse,didFetchGuildList);
        tmpDict.Add(HmmSocketMessage.MessageType.QueryGuildMemberListResponse,didFetchGuildMemberList);
        tmpDict.Add(HmmSocketMessage.MessageType.QueryGuildApplicationListResponse,didFetchGuildApplyList);
        tmpDict.Add(HmmSocketMessage.MessageType.ApplyForGuildResponse,didApplyGuild);
        tmpDict.Add(HmmSocketMessage.MessageType.ApproveGuildApplicationResponse,didAcceptGuildApply);
        tmpDict.Add(HmmSocketMessage.MessageType.RejectGuildApplicationResponse,didRejectGuildApply);
        tmpDict.Add(HmmSocketMessage.MessageType.UpdateGuildNoticeResponse,didEditGuildNotice);
        tmpDict.Add(HmmSocketMessage.MessageType.KickGuildResponse,didKickGuildMember);
        tmpDict.Add(HmmSocketMessage.MessageType.CollectGuildDailyRewardResponse,didCollectGuildDailyReward);
        tmpDict.Add(HmmSocketMessage.MessageType.QueryGuildEnergyResponse,didFetchGuildUpgradeEnergy);
        tmpDict.Add(HmmSocketMessage.MessageType.CollectGuildEnergyResponse,didCollectGuildUpgradeEnergy);
        tmpDict.Add(HmmSocketMessage.MessageType.QueryGuildCaptainRankingListResponse,didFetchGuildCaptainByRank);
        tmpDict.Add(HmmSocketMessage.MessageType.FetchCommunalOccupyInfoResponse,didFetchCommunalOccupyInfo);
        tmpDict.Add(HmmSocketMessage.MessageType.OccupyCommunalityResponse,didSendCommunalOccupyPower);
        tmpDict.Add(HmmSocketMessage.MessageType.QueryUserGoDistanceResponse,didFetchGoDistance);
        tmpDict.Add(HmmSocketMessage.MessageType.FinishUserGoDistanceResponse,didFinishGo);
        tmpDict.Add(HmmSocketMessage.MessageType.QueryUserHandInNpcGoodListResponse,didFetchHandInGoodList);
        tmpDict.Add(HmmSocketMessage.MessageType.HandInGoodResponse,didHandInGoods);
        tmpDict.Add(HmmSocketMessage.MessageType.RewardHandInGoodResponse,didObtainHandInReward);
        tmpDict.Add(HmmSocketMessage.MessageType.QueryUserIapShopListResponse,didFetchIapList);
        tmpDict.Add(HmmSocketMessage.MessageType.FetchCommodityPropListV3Response,didFetchCommodityList);
        tmpDict.Add(HmmSocketMessage.MessageType.BuyCommodityPropV2Response,didBuyCommodityProp);
        tmpDict.Add(HmmSocketMessage.MessageType.GooglePlayIapResponse,didGooglePlayIap);
        tmpDict.Add(HmmSocketMessage.MessageType.ChangeBuildingPlateResponse, didChangeBuildingPlate);
        tmpDict.Add(HmmSocketMessage.MessageType.QueryTopBuildingCollectionResponse,didFetchHotEstates);
        tmpDict.Add(HmmSocketMessage.MessageType.ChangeUserNameResponse, didChangeUserNickname);
        tmpDict.Add(HmmSocketMessage.MessageType.ChangeUserPetResponse, didCommitChangePet);
        tmpDict.Add(HmmSocketMessage.MessageType.CombinePetMedalResponse, didCombinePetMedal);
        tmpDict.Add(HmmSocketMessage.MessageType.QueryMessageBoardResponse, didFetchMsgBoard);
        tmpDict.Add(HmmSocketMessage.MessageType.SendMessageBoardResponse, didPostOnMsgBoard);
        tmpDict.Add(HmmSocketMessage.MessageType.DeleteMessageBoardResponse, didDeleteOnMsgBoard);
        tmpDict.Add(HmmSocketMessage.MessageType.QueryUserInvitationResponse, didFetchInviteInfo);
        tmpDict.Add(HmmSocketMessage.MessageType.RewardInvitationResponse, didObtainInviteReward);
        tmpDict.Add(HmmSocketMessage.MessageType.QueryUserTowerInfoResponse, didFetchTowerInfo);
        tmpDict.Add(HmmSocketMessage.MessageType.CompleteUserTowerResponse, didCompleteTowerStage);
        responseDict = tmpDict;
    }
    #region response trade item

    /// <summary>
    /// Asks the server to trade itemCount units of itemID to the system. No local check is made on
    /// either value before sending. Example: tradeItemToSystem(5, 3, ok, fail) sends goods with
    /// propId 5 and propCount 3 as a TradeUserInventoryRequest. Per the table, the
    /// TradeUserInventoryResponse reply is handled by didTradeItemToSystem.
    /// </summary>
    public void tradeItemToSystem(int itemID, int itemCount, Action<Hashtable> success,
        Action<Hashtable> failure)
    {
        // All four requests built in this file set userId the same way, from UserData.getId().
        TradeUserInventoryProtoRequest req = new TradeUserInventoryProtoRequest();
        req.userId = UserData.getId();

        PropInfoProto goods = new PropInfoProto();
        goods.propId = itemID;
        goods.propCount = itemCount;
        req.goods = goods;
        // success and failure are handed to sendMsg unchanged. This method never calls them
        // itself.
        sendMsg(HmmSocketMessage.MessageType.TradeUserInventoryRequest, req, success,
            failure);
    }

    private void didTradeItemToSystem(byte[] buffer, string requestId)
    {
        // The converter's Hashtable is what the success side receives. The fourth argument is
        // null, so unlike didHandInGoods no response-code-to-text mapping is supplied.
        protoDeserialize<TradeUserInventoryProtoResponse>(buffer, requestId,
            (TradeUserInventoryProtoResponse response) =>
            {
                Hashtable hash = new Hashtable();
                // "coin" holds response.userMoney, the same key and source field that
                // didHandInGoods uses.
                hash["coin"] = response.userMoney;

                // response.userProp is a single prop. It is wrapped in a one-element list because
                // savePropList takes a list, so the same call serves both this single prop and the
                // userProto passed in didHandInGoods.
                List<PropInfoProto> userPropList = new List<PropInfoProto>();
                userPropList.Add(response.userProp);
                hash["inventoryInfo"] = savePropList(userPropList);
                return hash;
            }, null);
    }

    #endregion

    #region HandInGoods

    /// <summary>
    /// Requests the player's hand-in slots. Only the user id is sent; the reply goes to
    /// didFetchHandInGoodList.
    /// </summary>
    public void fetchHandInGoodList(Action<Hashtable> success, Action<Hashtable> failure)
    {
        QueryUserHandInNpcGoodListProtoRequest req = new QueryUserHandInNpcGoodListProtoRequest();
        req.userId = UserData.getId();
        sendMsg(HmmSocketMessage.MessageType.QueryUserHandInNpcGoodListRequest, req, success, failure);
    }

    /// <summary>
    /// Converts each server entry into a HandInInfo. Example: an entry with slot 2, resId 10,
    /// resCount 4 and resCountMax 20 becomes handInID 2, prop PropInfo(10, 4) and handInMax 20, and
    /// it is added to the list in the order the server sent it.
    /// </summary>
    private void didFetchHandInGoodList(byte[] buffer, string requestId)
    {
        protoDeserialize<QueryUserHandInNpcGoodListProtoResponse>(buffer, requestId,
            (QueryUserHandInNpcGoodListProtoResponse response) =>
            {
                Hashtable hash = new Hashtable();
                // A new list is built on every reply. An empty handInGoods yields an empty list
                // under "handInGoods", not a missing key.
                List<HandInInfo> handInGoodList = new List<HandInInfo>();
                foreach (var handInGood in response.handInGoods)
                {
                    HandInInfo handInInfo = new HandInInfo();
                    // The server's slot becomes handInID. handInGoods later sends that value back
                    // as the request's slot, so the two must stay in step.
                    handInInfo.handInID = handInGood.slot;
                    handInInfo.prop = new PropInfo(handInGood.resId, handInGood.resCount);
                    // resCountMax is kept separately as handInMax, while resCount goes into prop
                    // together with resId.
                    handInInfo.handInMax = handInGood.resCountMax;
                    handInGoodList.Add(handInInfo);
                }
                hash["handInGoods"] = handInGoodList;
                // "alreadyRewarded" copies response.rewarded unchanged. Nothing in this file reads
                // it before commitObtainHandInReward is called.
                hash["alreadyRewarded"] = response.rewarded;
                return hash;
            }, null);
    }

    /// <summary>
    /// Hands in prop propID for slot handinID. No count field is set, so the request carries only
    /// the user id, the slot and the prop id.
    /// </summary>
    public void handInGoods(int handinID, int propID, Action<Hashtable> success, Action<Hashtable> failure)
    {
        var req = new HandInGoodProtoRequest();
        req.userId = UserData.getId();
        // handinID is expected to be a handInID taken from didFetchHandInGoodList, which copied it
        // from the server's slot field.
        req.slot = handinID;
        req.resId = propID;
        sendMsg(HmmSocketMessage.MessageType.HandInGoodRequest, req, success, failure);
    }

    /// <summary>
    /// On success, returns the updated inventory and money. On failure, the second lambda turns the
    /// response code into localized text.
    /// </summary>
    private void didHandInGoods(byte[] buffer, string requestId)
    {
        protoDeserialize<HandInGoodProtoResponse>(buffer, requestId, (HandInGoodProtoResponse response) =>
        {
            Hashtable hash = new Hashtable();
            // response.userProto goes to savePropList as-is, with no wrapping, unlike the single
            // userProp in didTradeItemToSystem.
            hash["inventoryInfo"] = savePropList(response.userProto);
            hash["coin"] = response.userMoney;
            return hash;
        }, (int errCode) =>
        {
            // tips starts empty, so any code outside the three cases below yields string.Empty
            // instead of a message.
            string tips = string.Empty;

            // Casting an int to the enum never throws, so an unknown number simply matches no
            // case. Example: an errCode whose enum value is NOT_ENOUGH_PROP returns
            // Localization.Get("notEnoughProp").
            switch ((HandInGoodProtoResponse.ResponseCode) errCode)
            {
                case HandInGoodProtoResponse.ResponseCode.EXCEED_HANDIN_COUNT_MAX:
                    tips = Localization.Get("cannotSubmitMore");
                    break;

                case HandInGoodProtoResponse.ResponseCode.HANDIN_RESID_MISMATCH:
                    tips = Localization.Get("propMismatch");
                    break;

                case HandInGoodProtoResponse.ResponseCode.NOT_ENOUGH_PROP:
                    tips = Localization.Get("notEnoughProp");
                    break;
            }
            // This string is the lambda's result, handed back to protoDeserialize for the failed
            // response.
            return tips;
        });
    }

    /// <summary>
    /// Requests the hand-in reward. Per the table, the RewardHandInGoodResponse reply is routed to
    /// didObtainHandInReward. This method does not consult the "alreadyRewarded" flag from
    /// didFetchHandInGoodList before sending.
    /// </summary>
    public void commitObtainHandInReward(Action<Hashtable> success, Action<Hashtable> failure)
    {
        RewardHandInGoodProtoRequest req = new RewardHandInGoodProtoRequest();
        req.userId = UserData.getId();
        sendMsg(HmmSocketMessage.MessageType.RewardHandInGoodRequest, req, success, failure);
    }

    #endregion
}
