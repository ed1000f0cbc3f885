/*
 * Sends game-server requests about buildings, the tutorial and guilds, and turns the replies into
 * string-keyed Hashtables for the UI. Each public request method builds a protobuf request and
 * stamps it with the current user id. Building requests usually also carry the target's position
 * (region index, block id, brick X and Z taken from a UniquePos). The request goes to sendMsg with
 * a message type and the caller's success and failure callbacks. Each did* handler receives raw
 * reply bytes plus a request id and calls protoDeserialize with two lambdas: one copies response
 * fields into a Hashtable, the other maps a numeric error code to a localized message. A few
 * handlers also write results into the shared UserData object rather than only returning them.
 */
using System;
using System.Net.Sockets;
using UnityEngine;
using System.Security.Cryptography;
using System.Collections.Generic;
using System.Collections;
using System.IO.Compression;


public sealed partial class SocketManager
{
    //==建筑
    //批量放置建筑
    void didUploadBuildingBoxes(byte[] buffer, string requestId)
    {
        // The reply carries nothing the client reads, so the success lambda returns an empty
        // table. Null is passed as the error mapper, so no error code is translated into a message
        // here.
        this.protoDeserialize<ZalteNo.RearrangeUserHomeExteriorProtoResponse>(buffer, requestId, (response) =>
            {
                var dict0 = new Hashtable();
                return dict0;
            }, null
        );
    }


    /// <summary>
    ///  询问建筑销售商品
    /// </summary>
    public void fetchBuildingSellingList(BuildingInfo buildingInfo, Action<Hashtable> success, Action<Hashtable> failure)
    {

        // The shop on sale is identified by building type plus its full grid position. All four
        // position fields and the type are copied from the BuildingInfo, so the BuildingInfo must
        // already have a filled uniquePos.
        var request = new ZalteNo.QueryOnSaleProductionProtoRequest();
        request.userId = UserData.getId();
        request.buildingType = buildingInfo.estateType;
        var pos = buildingInfo.uniquePos;
        request.regionIndex = pos.regionId;
        request.blockId = pos.blockId;
        request.brickX = pos.brickX;
        request.brickZ = pos.brickZ;

        // The caller's callbacks are handed on unchanged; their Hashtable argument is the one
        // built by the matching reply lambda.
        this.sendMsg<ZalteNo.QueryOnSaleProductionProtoRequest>(ZalteNo.HmmSocketMessage.MessageType.QueryOnSaleProductionRequest, request, success, failure);
    }
    void didFetchBuildingSellingList(byte[] buffer, string requestId)
    {
        // Builds the "sellList" entry from the reply's slots, in the order the server sends them.
        this.protoDeserialize<ZalteNo.QueryOnSaleProductionProtoResponse>(buffer, requestId, (response) =>
            {
                var dict0 = new Hashtable();
                var list = new List<ShopSlotInfo>();
                // An empty slot list still yields a "sellList" entry holding an empty
                // List<ShopSlotInfo>, never null.
                foreach (var info in response.slot)
                {
                    // Each slot's prop goes through savePropInfo before it is wrapped, so the list
                    // holds client-side prop objects, not raw protobuf messages. The second
                    // constructor argument is always passed as 0 here.
                    list.Add(new ShopSlotInfo(info.slotId, 0, this.savePropInfo(info.slotProp)));
                }
                dict0["sellList"] = list;
                return dict0;
            }, null
        );
    }
    /// <summary>
    /// The failure callback is optional, so a caller can pass only a success handler.
    /// </summary>
    public void commitUnlockBuildingNum(Action<Hashtable> success, Action<Hashtable> failure = null)
    {
        var request = new ZalteNo.UnlockBuildingProtoRequest();
        request.userId = UserData.getId();
        // The region comes from LocationManager's current location, not from any building. The
        // unlock therefore applies to whichever region the player is in when this is called.
        int regionId = LocationManager.current.regionId;
        request.regionIndex = regionId;
        this.sendMsg<ZalteNo.UnlockBuildingProtoRequest>(ZalteNo.HmmSocketMessage.MessageType.UnlockBuildingRequest, request, success, failure);
    }

    void didUnlockBuildingNum(byte[] buffer, string requestId)
    {
        // On success the table holds the player's new diamond total plus the building cap and the
        // price and reputation for the next unlock. Callers can refresh both the wallet and the
        // unlock button from one reply.
        this.protoDeserialize<ZalteNo.UnlockBuildingProtoResponse>(buffer, requestId, (response) =>
            {
                var dict0 = new Hashtable();
                dict0["diamond"] = response.userDiamond;
                dict0["buildingNumMax"] = response.buildingNumMax;
                dict0["buildingNumUnlockPrice"] = response.buildingNumUnlockPrice;
                dict0["buildingNumUnlockReputation"] = response.buildingNumUnlockReputation;
                return dict0;
            },errCode=>
        {
            var errStr = string.Empty;
                    // The raw integer code is cast to this response's own enum before the switch,
                    // because each response type defines its own code list.
                    var errorCode = (ZalteNo.UnlockBuildingProtoResponse.ResponseCode)errCode;
                    // Only the diamond and reputation shortages get a localized message. Any other
                    // code leaves errStr as string.Empty.
                    switch (errorCode)
                    {
                        case ZalteNo.UnlockBuildingProtoResponse.ResponseCode.NOT_ENOUGH_DIAMOND:
                          errStr = Localization.Get("notEnoughDiamond");
                            break;
                        case ZalteNo.UnlockBuildingProtoResponse.ResponseCode.NOT_ENOUGH_REPUTATION:
                            errStr = Localization.Get("notEnoughReputation");
                            break;
                    }
                    return errStr;
        }
        );
    }

    public void renameBuilding(string buildingName, BuildingInfo buildingInfo, Action<Hashtable> success, Action<Hashtable> failure)
    {
        // A rename targets the building only by region, block and brick coordinates; no building
        // type is sent.
        var request = new ZalteNo.RenameBuildingProtoRequest();
        request.userId = UserData.getId();
        request.blockId = buildingInfo.uniquePos.blockId;
        request.brickX = buildingInfo.uniquePos.brickX;
        // The request's brickY field is filled from the position's brickZ value.
        request.brickY = buildingInfo.uniquePos.brickZ;
        request.regionIndex = buildingInfo.uniquePos.regionId;
        // The name string is passed as given; no trimming or length check happens on this side.
        request.name = buildingName;
        this.sendMsg<ZalteNo.RenameBuildingProtoRequest>(ZalteNo.HmmSocketMessage.MessageType.RenameBuildingRequest, request, success, failure);
    }


    void didRenameBuilding(byte[] buffer, string requestId)
    {
        // Both lambdas return empty values: a successful rename adds no keys to the table, and
        // every error code maps to an empty message.
        this.protoDeserialize<ZalteNo.RenameBuildingProtoResponse>(buffer, requestId, (response) =>
             {
                 var dict0 = new Hashtable();
                 return dict0;
             }, errCode =>
             {
                 var errStr = string.Empty;
                 return errStr;
             }
        );
    }

    public void changeBuildingPlate(BuildingInfo buildingInfo, int plateId, Action<Hashtable> success, Action<Hashtable> failure)
    {
        // Unlike rename, the plate change also sends the building type alongside the position,
        // then the plate id chosen by the caller.
        var request = new ZalteNo.ChangeBuildingPlateProtoRequest();
        request.userId = UserData.getId();
        request.buildingType = buildingInfo.estateType;
        request.blockId = buildingInfo.uniquePos.blockId;
        request.brickX = buildingInfo.uniquePos.brickX;
        request.brickZ = buildingInfo.uniquePos.brickZ;
        request.regionIndex = buildingInfo.uniquePos.regionId;
        request.plate = plateId;
        this.sendMsg<ZalteNo.ChangeBuildingPlateProtoRequest>(ZalteNo.HmmSocketMessage.MessageType.ChangeBuildingPlateRequest, request,success,failure);
    }

    void didChangeBuildingPlate(byte[] buffer, string requestId)
    {
        // A plate change can cost diamonds, so the reply's updated diamond total is the only value
        // passed back on success.
        protoDeserialize<ZalteNo.ChangeBuildingPlateProtoResponse>(buffer, requestId, (response) =>
              {
                  var dict0 = new Hashtable();
                  dict0["diamond"] = response.userDiamond;
                  return dict0;
              }
            , errCode =>
              {
                  var errStr = string.Empty;
                  var errorCode = (ZalteNo.ChangeBuildingPlateProtoResponse.ResponseCode)errCode;
                  // Three codes are translated: not enough diamonds, choosing the plate already in
                  // use, and a plate id that does not exist. Any other code yields an empty
                  // message.
                  switch (errorCode)
                  {
                      case ZalteNo.ChangeBuildingPlateProtoResponse.ResponseCode.NOT_ENOUGH_DIAMOND:
                          errStr = Localization.Get("notEnoughDiamond");
                          break;
                      case ZalteNo.ChangeBuildingPlateProtoResponse.ResponseCode.CHANGE_TO_SAME_PLATE:
                          errStr = Localization.Get("cannotChangeSamebuildingPlate");
                          break;
                      case ZalteNo.ChangeBuildingPlateProtoResponse.ResponseCode.TARGET_PLATE_NOT_EXIST:
                          errStr = Localization.Get("buildingPlateNotExist");
                          break;
                  }
                  return errStr;
              }
            );
    }

    /// <summary>
    /// Both buildings are described by block, brick X, brick Z and type. The request carries a
    /// single region index, and it is taken from the first building only.
    /// </summary>
    public void moveBuilding(BuildingInfo buildingInfo1, BuildingInfo buildingInfo2, Action<Hashtable> success, Action<Hashtable> failure)
    {
        var request = new ZalteNo.MoveBuildingProtoRequest();
        request.userId = UserData.getId();
        request.regionIndex = buildingInfo1.uniquePos.regionId;
        request.buildingOneBlockId = buildingInfo1.uniquePos.blockId;
        request.buildingOneBrickX = buildingInfo1.uniquePos.brickX;
        request.buildingOneBrickZ = buildingInfo1.uniquePos.brickZ;
        request.buildingOneType = buildingInfo1.estateType;
        request.buildingTwoBlockId = buildingInfo2.uniquePos.blockId;
        request.buildingTwoBrickX = buildingInfo2.uniquePos.brickX;
        request.buildingTwoBrickZ = buildingInfo2.uniquePos.brickZ;
        request.buildingTwoType = buildingInfo2.estateType;
        this.sendMsg<ZalteNo.MoveBuildingProtoRequest>(ZalteNo.HmmSocketMessage.MessageType.MoveBuildingRequest, request,success,failure);
    }

    void didMoveBuilding(byte[] buffer, string requestId)
    {
        // Moving costs diamonds, so success reports the new diamond total under "diamond", the
        // same key the unlock and plate-change replies use.
        protoDeserialize<ZalteNo.MoveBuildingProtoResponse>(buffer, requestId, response =>
         {
             var dict0 = new Hashtable();
             dict0["diamond"] = response.userDiamond;
             return dict0;
         }
            , errCode =>
            {
                var errStr = string.Empty;
                var errorCode = (ZalteNo.MoveBuildingProtoResponse.ResponseCode)errCode;
                // NOT_ENOUGH_PRICE is shown with the same "notEnoughDiamond" text as the diamond
                // errors elsewhere.
                switch (errorCode)
                {
                    case ZalteNo.MoveBuildingProtoResponse.ResponseCode.NOT_ENOUGH_PRICE:
                        errStr = Localization.Get("notEnoughDiamond");
                        break;
                    // A building whose merchant slot still holds a shopkeeper gets the
                    // "cleanShopKeeper" message; this code is shared with demolition.
                    case ZalteNo.MoveBuildingProtoResponse.ResponseCode.CLEAN_MERCHANT_SLOT_FIRST:
                        errStr = Localization.Get("cleanShopKeeper");
                        break;
                }
                return errStr;
            }
            );
    }


    public void demolishBuilding(BuildingInfo buildingInfo, Action<Hashtable> success, Action<Hashtable> failure)
    {
        // Demolition sends the same position fields and building type as a plate change, with no
        // extra payload.
        var request = new ZalteNo.DestroyBuildingProtoRequest();
        request.userId = UserData.getId();
        request.blockId = buildingInfo.uniquePos.blockId;
        request.brickX = buildingInfo.uniquePos.brickX;
        request.brickZ = buildingInfo.uniquePos.brickZ;
        request.regionIndex = buildingInfo.uniquePos.regionId;
        request.buildingType = buildingInfo.estateType;
        this.sendMsg<ZalteNo.DestroyBuildingProtoRequest>(ZalteNo.HmmSocketMessage.MessageType.DestroyBuildingRequest, request, success, failure);
    }


    void didDemolishBuilding(byte[] buffer, string requestId)
    {
        // The success table carries both the new diamond total and "reputation", so the UI can
        // update reputation alongside currency after a building is removed.
        protoDeserialize<ZalteNo.DestroyBuildingProtoResponse>(buffer, requestId, response =>
            {
                var dict0 = new Hashtable();
                dict0["diamond"] = response.userDiamond;
                dict0["reputation"] = response.reputation;
                return dict0;
            }
            ,errCode =>
             {
                 var errStr = string.Empty;
                 var errorCode = (ZalteNo.DestroyBuildingProtoResponse.ResponseCode)errCode;
                 // This uses the same two-case mapping as the move reply; other codes give an
                 // empty message.
                 switch (errorCode)
                 {
                     case ZalteNo.DestroyBuildingProtoResponse.ResponseCode.NOT_ENOUGH_PRICE:
                         errStr = Localization.Get("notEnoughDiamond");
                         break;
                     case ZalteNo.DestroyBuildingProtoResponse.ResponseCode.CLEAN_MERCHANT_SLOT_FIRST:
                         errStr = Localization.Get("cleanShopKeeper");
                         break;
                 }
                 return errStr;
             }
            );
    }
    /// <summary>
    /// Takes a bare UniquePos rather than a BuildingInfo, so no building type is sent.
    /// </summary>
    public void fetchCommunalOccupyInfo(UniquePos buildingPos,Action<Hashtable> success, Action<Hashtable> failure)
    {
        var request = new ZalteNo.FetchCommunalOccupyInfoProtoRequest();
        request.userId = UserData.getId();
        // The guild id is added only when the user belongs to a guild. For a guildless user the
        // field keeps its default and the request is still sent.
        if (UserData.sharedData().hasGuild())
        {
            request.guild = UserData.sharedData().guild.id;
        }
        request.blockId = buildingPos.blockId;
        request.brickX = buildingPos.brickX;
        request.brickZ = buildingPos.brickZ;
        request.regionIndex = buildingPos.regionId;
        this.sendMsg<ZalteNo.FetchCommunalOccupyInfoProtoRequest>(ZalteNo.HmmSocketMessage.MessageType.FetchCommunalOccupyInfoRequest, request, success, failure);
    }
    void didFetchCommunalOccupyInfo(byte[] buffer, string requestId)
    {
        // The table keys differ from the proto field names: canOccupy is stored as "canSendPower",
        // threshold as "powerThreshold" and topGuild* as "highGuild*". Readers must use the table
        // keys.
        protoDeserialize<ZalteNo.FetchCommunalOccupyInfoProtoResponse>(buffer, requestId, response =>
            {
                var dict0 = new Hashtable();
                dict0["occupying"] = response.occupying;
                dict0["canSendPower"] = response.canOccupy;
                dict0["dueTime"] = response.occupiedDueTime;

                dict0["powerThreshold"] = response.threshold;
                dict0["highGuildId"] = response.topGuildId;
                dict0["highGuildName"] = response.topGuildName;
                dict0["highGuildPower"] = response.topGuildPower;
                dict0["myGuildPower"] = response.myGuildPower;
                dict0["occupyStage"] = response.occupyStage;
                var times = response.occupyStartEndTime;
                // The six start/end keys are written only when exactly three time windows arrive.
                // With any other count, "startTime1" through "endTime3" are absent from the table,
                // and readers must handle missing keys.
                if (times.Count == 3)
                {
                    // Index 0 becomes "startTime1"/"endTime1", index 1 the second pair and index 2
                    // the third, keeping the order the server sent.
                    dict0["startTime1"] = times[0].occupyStartTime;
                    dict0["endTime1"] = times[0].occupyEndTime;
                    dict0["startTime2"] = times[1].occupyStartTime;
                    dict0["endTime2"] = times[1].occupyEndTime;
                    dict0["startTime3"] = times[2].occupyStartTime;
                    dict0["endTime3"] = times[2].occupyEndTime;
                }
                return dict0;
            },errCode =>
        {
            var errStr = string.Empty;
                   // The code is cast, but no case is matched, so every failure yields an empty
                   // message.
                   var errno = (ZalteNo.FetchCommunalOccupyInfoProtoResponse.ResponseCode)errCode;
                    return errStr;
        }
        );
    }

    /// <summary>
    /// Sends a list of follower props as the power committed to a communal building, along with the
    /// user's guild and the building's position and type.
    /// </summary>
    public void sendCommunalOccupyPower(List<PropInfo> followers, BuildingInfo buildingInfo, Action<Hashtable> success, Action<Hashtable> failure)
    {
        var request = new ZalteNo.OccupyCommunalityProtoRequest();
        request.userId = UserData.sharedData().userId;
        // The guild id is read here without a hasGuild check. The user must already belong to a
        // guild before this is called.
        request.guild = UserData.sharedData().guild.id;
        request.blockId = buildingInfo.uniquePos.blockId;
        request.brickX = buildingInfo.uniquePos.brickX;
        request.brickZ = buildingInfo.uniquePos.brickZ;
        request.regionIndex = buildingInfo.uniquePos.regionId;
        request.buildingType = buildingInfo.estateType;
        // Each PropInfo becomes one PropInfoProto carrying only its id and count. An empty list
        // sends a request with no partners.
        foreach (var follower in followers)
        {
            var partner = new ZalteNo.PropInfoProto();
            partner.propCount = follower.number;
            partner.propId = follower.propId;
            request.parters.Add(partner);
        }
        this.sendMsg<ZalteNo.OccupyCommunalityProtoRequest>(ZalteNo.HmmSocketMessage.MessageType.OccupyCommunalityRequest, request, success, failure);
    }

    void didSendCommunalOccupyPower(byte[] buffer, string requestId)
    {
        // Success returns the user's updated partner inventory, converted through savePropList,
        // and the new guild donation total, so the UI can show what was used up.
        protoDeserialize<ZalteNo.OccupyCommunalityProtoResponse>(buffer, requestId, response =>
            {
                var dict0 = new Hashtable();
                dict0["inventoryInfo"] = this.savePropList(response.userParters);
                dict0["GuildDonation"] = response.userGuildDonation;
                return dict0;
            },errCode =>
        {
            var errStr = string.Empty;
                   var errno = (ZalteNo.OccupyCommunalityProtoResponse.ResponseCode)errCode;
                    // The guild-mismatch and not-enough-followers codes are localized; all others
                    // leave the message empty.
                    switch (errno)
                    {
                        case ZalteNo.OccupyCommunalityProtoResponse.ResponseCode.EMPTY_USER_GUILD_OR_GUILD_MISMATCH:
                            errStr = Localization.Get("guildMismatch");
                            break;
                        case ZalteNo.OccupyCommunalityProtoResponse.ResponseCode.PARTER_RESOURCE_IS_NOT_ENOUGH:
                            errStr = Localization.Get("notEnoughFollower");
                            break;
                    }
                    return errStr;
        }
        );
    }

    public void  uploadUserGuideFlag(Action<Hashtable> success, Action<Hashtable> failure)
    {
        var request = new ZalteNo.UploadUserGuideFlagProtoRequest();
        request.userId = UserData.getId();
        // The flag value comes from GuideController.current at the moment of the call, not from a
        // parameter. The caller must update the controller before uploading.
        request.guideFlag = GuideController.current.guideFlag;
        this.sendMsg<ZalteNo.UploadUserGuideFlagProtoRequest>(ZalteNo.HmmSocketMessage.MessageType.UploadUserGuideFlagRequest, request, success, failure);
    }

    void didUploadUserGuideFlag(byte[] buffer, string requestId)
    {
        // The error mapper returns null rather than a string, so no message text is offered for
        // any failure of this call.
        protoDeserialize<ZalteNo.UploadUserGuideFlagProtoResponse>(buffer, requestId, response =>
             {
                 var dict0 = new Hashtable();
                 return dict0;
             },errCode =>
        {
            return null;
        }
        );
    }
    public void uploadUserGuideStep(Action<Hashtable> success, Action<Hashtable> failure)
    {
        var request = new ZalteNo.UploadUserGuideStepProtoRequest();
        request.userId = UserData.getId();
        // The step field is always sent as 0, whatever the tutorial's state.
        request.guideStep = 0;
        this.sendMsg<ZalteNo.UploadUserGuideStepProtoRequest>(ZalteNo.HmmSocketMessage.MessageType.UploadUserGuideStepRequest, request, success, failure);
    }

    void didUploadUserGuideStep(byte[] buffer, string requestId)
    {
        // Like the flag upload, success returns an empty table and the error mapper returns null.
        protoDeserialize<ZalteNo.UploadUserGuideStepProtoResponse>(buffer, requestId, response =>
            {
                var dict0 = new Hashtable();
                return dict0;
            },errCode =>
        {
            return null;
        }
        );
    }
    //==公会相关
    public void fetchGuildRecommendList(Action<Hashtable> success, Action<Hashtable> failure)
    {
        // The recommendation list is the general guild-list query with the RANDOM_SEARCH option.
        this.fetchGuildInfoList(ZalteNo.QueryGuildListProtoRequest.QueryGuildListOption.RANDOM_SEARCH,success,failure);
    }

    public void fetchGuildRankList(Action<Hashtable> success, Action<Hashtable> failure = null)
    {
        // The rank list uses the same query with the RANKING option. Its failure callback is
        // optional, unlike the recommend variant.
        this.fetchGuildInfoList(ZalteNo.QueryGuildListProtoRequest.QueryGuildListOption.RANKING, success, failure);
    }

    /// <summary>
    /// Both list views share this one request type and differ only in the option value. Their
    /// replies are shaped the same by didFetchGuildList.
    /// </summary>
    public void fetchGuildInfoList(ZalteNo.QueryGuildListProtoRequest.QueryGuildListOption option, Action<Hashtable> success, Action<Hashtable> failure)
    {
        var request = new ZalteNo.QueryGuildListProtoRequest();
        request.userId = UserData.getId();
        request.queryGuildListOption = option;
        this.sendMsg<ZalteNo.QueryGuildListProtoRequest>(ZalteNo.HmmSocketMessage.MessageType.QueryGuildListRequest, request, success, failure);
    }
    void didFetchGuildList(byte[] buffer, string requestId)
    {
        // Every guild in the reply goes through saveGuildInfo, and only non-null results are kept.
        // If the server sends 5 guilds and 1 converts to null, "guildList" holds 4.
        protoDeserialize<ZalteNo.QueryGuildListProtoResponse>(buffer, requestId, response =>
            {
                var dict0 = new Hashtable();
                var guilds = new List<GuildInfo>();
                foreach (var info in response.guilds)
                {
                    var guild = this.saveGuildInfo(info);
                    if (guild != null)
                        guilds.Add(guild);
                }
                dict0["guildList"] = guilds;
                return dict0;
            },errCode =>
           {
               var errStr = string.Empty;
               return errStr;
           }   
        );
    }

    /// <summary>
    /// The overload taking a guild id sets option GUILD_ID, so the server looks the guild up by id
    /// and the position fields stay unset.
    /// </summary>
    public void fetchGuildInfo(string guildId , Action<Hashtable> success, Action<Hashtable> failure)
    {
        var request = new ZalteNo.QueryGuildProtoRequest();
        request.userId = UserData.getId();
        request.option = ZalteNo.QueryGuildProtoRequest.QueryGuildOption.GUILD_ID;
        request.guildId = guildId;
        this.sendMsg<ZalteNo.QueryGuildProtoRequest>(ZalteNo.HmmSocketMessage.MessageType.QueryGuildRequest, request, success, failure);
    }

    /// <summary>
    /// This overload sets option UNIQUE_POS and sends a building position instead of an id. It asks
    /// which guild is tied to that spot, with the same request type.
    /// </summary>
    public void fetchGuildInfo(UniquePos buildingPos,Action<Hashtable> success, Action<Hashtable> failure)
    {
        var request = new ZalteNo.QueryGuildProtoRequest();
        request.userId = UserData.getId();
        request.option = ZalteNo.QueryGuildProtoRequest.QueryGuildOption.UNIQUE_POS;
        request.regionIndex = buildingPos.regionId;
        request.blockId = buildingPos.blockId;
        request.brickX = buildingPos.brickX;
        request.brickZ = buildingPos.brickZ;
        this.sendMsg<ZalteNo.QueryGuildProtoRequest>(ZalteNo.HmmSocketMessage.MessageType.QueryGuildRequest, request, success, failure);
    }
    

    void didFetchGuildInfo(byte[] buffer, string requestId)
    {
        // Both fetchGuildInfo overloads produce a QueryGuildProtoRequest. This handler stores
        // whatever saveGuildInfo returns under "guild", which may be null.
        protoDeserialize<ZalteNo.QueryGuildProtoResponse>(buffer, requestId, response =>
            {
                var dict0 = new Hashtable();
                dict0["guild"] = this.saveGuildInfo(response.guild);
                return dict0;
            }, errCode =>
          {
              var errStr = string.Empty;
              return errStr;
          }   
        );
    }

    /// <summary>
    /// Both callbacks default to null, so the refresh can run fire-and-forget. Its real output
    /// lands in UserData rather than in the callback table.
    /// </summary>
    public void refreshMyGuildInfo(Action<Hashtable> success = null, Action<Hashtable> failure = null)
    {
        var request = new ZalteNo.QueryUserGuildInfoProtoRequest();
        request.userId = UserData.getId();
        this.sendMsg<ZalteNo.QueryUserGuildInfoProtoRequest>(ZalteNo.HmmSocketMessage.MessageType.QueryUserGuildInfoRequest, request,success,failure);
    }

    void didRefreshMyGuildInfo(byte[] buffer, string requestId)
    {
        // Unlike most handlers here, this one writes into the shared UserData: guild, donation,
        // official rank and daily-reward flag. It then returns an empty table, so callers must
        // read UserData after success.
        protoDeserialize< ZalteNo.QueryUserGuildInfoProtoResponse > (buffer, requestId, response =>
            {
                var data = UserData.sharedData();
                data.guild = this.saveGuildInfo(response.userGuild);//公会信息
                data.guildDonation = response.guildDonation;
                // The numeric guild rank from the reply is cast directly to GuildInfo.kOfficial,
                // so the client enum values must match the server's rank numbers.
                data.guildOfficial = (GuildInfo.kOfficial)response.guildRank;
                data.guildCanGetDailyReward = response.guildCanGetDailyReward;
                var dict0 = new Hashtable();
                return dict0;
            }, errCode =>
        {
            var errStr = string.Empty;
            return errStr;
        }
        );
    }
    /// <summary>
    /// The guild id comes from the caller, so a member list can be asked for any guild, not only
    /// the user's own.
    /// </summary>
    public void fetchGuildMemberList(string guildId, Action<Hashtable> success, Action<Hashtable> failure)
    {
        var request = new ZalteNo.QueryGuildMemberListProtoRequest();
        request.userId = UserData.getId();
        request.guild = guildId;
        this.sendMsg<ZalteNo.QueryGuildMemberListProtoRequest>(ZalteNo.HmmSocketMessage.MessageType.QueryGuildMemberListRequest, request, success, failure);
    }

    void didFetchGuildMemberList(byte[] buffer, string requestId)
    {
        protoDeserialize<ZalteNo.QueryGuildMemberListProtoResponse>(buffer, requestId, response =>
         {
             var dict0 = new Hashtable();
             // The member list is stored as the raw protobuf collection, not converted to client
             // types. Readers of "memberList" work with the proto member objects.
             dict0["memberList"] = response.guildMember;
             return dict0;
         },errCode =>
        {
            var errStr = string.Empty;
            return errStr;
        }
        );
    }


    public void fetchGuildApplyList(string guildId, Action<Hashtable> success, Action<Hashtable> failure)
    {
        // The application list uses the same guild-id pattern as the member list.
        var request = new ZalteNo.QueryGuildApplicationListProtoRequest();
        request.userId = UserData.getId();
        request.guild = guildId;
        this.sendMsg<ZalteNo.QueryGuildApplicationListProtoRequest>(ZalteNo.HmmSocketMessage.MessageType.QueryGuildApplicationListRequest, request,success,failure);
    }

    void didFetchGuildApplyList(byte[] buffer, string requestId)
    {
        protoDeserialize<ZalteNo.QueryGuildApplicationListProtoResponse>(buffer, requestId, response =>
            {
                var dict0 = new Hashtable();
                // The applicants are likewise passed through unconverted under "applicants"; an
                // empty guild queue gives an empty collection, not a missing key.
                dict0["applicants"] = response.applicants;
                return dict0;
            },errCode =>
        {
            var errStr = string.Empty;
            return errStr;
        }
        );
    }
    /// <summary>
    /// The guild name is sent as given; an empty name is left for the server to reject, which the
    /// handler maps to "emptyGuildName".
    /// </summary>
    public void registerGuild(string guildName, Action<Hashtable> success, Action<Hashtable> failure)
    {
        var request = new ZalteNo.CreateGuildProtoRequest();
        request.userId = UserData.getId();
        request.name = guildName;
        this.sendMsg<ZalteNo.CreateGuildProtoRequest>(ZalteNo.HmmSocketMessage.MessageType.CreateGuildRequest,request,success,failure);
    }
    void didRegisterGuild(byte[] buffer, string requestId)
    {
        this.protoDeserialize<ZalteNo.CreateGuildProtoResponse>(buffer, requestId, response=>
          {
              var dict0 = new Hashtable();
              // The new guild is saved onto the shared UserData before the table returns, so
              // hasGuild-style checks see it as soon as success fires. "coin" then reports the
              // user's money after the creation cost.
              UserData.sharedData().guild = this.saveGuildInfo(response.guild);
              dict0["coin"] = response.userMoney;
              return dict0;
          }, errCode =>
        {
            var errStr = string.Empty;
            var errorCode = (ZalteNo.CreateGuildProtoResponse.ResponseCode)errCode;
            // Five failure codes are localized: duplicate name, user already in a guild, not
            // enough money, level too low and empty name. Any other code yields an empty message.
            switch (errorCode)
            {
                case ZalteNo.CreateGuildProtoResponse.ResponseCode.GUILD_NAME_ALREADY_EXIST:
                    errStr = Localization.Get("guildNameExist");
                    break;
                case ZalteNo.CreateGuildProtoResponse.ResponseCode.USER_ALREADY_IN_ONE_GUILD:
                    errStr = Localization.Get("userHasGuild");
                    break;
                case ZalteNo.CreateGuildProtoResponse.ResponseCode.NOT_ENOUGH_PRICE:
                    errStr = Localization.Get("notEnoughCoin");
                    break;
                case ZalteNo.CreateGuildProtoResponse.ResponseCode.NOT_ENOUGH_USER_LEVEL:
                    errStr = Localization.Get("notEnoughUserLevel");
                    break;
                case ZalteNo.CreateGuildProtoResponse.ResponseCode.EMPTY_GUILD_NAME:
                    errStr = Localization.Get("emptyGuildName");
                    break;
            }
            return errStr;
        }
        );
    }

    /// <summary>
    /// Applying sends only the target guild id with the user id; no reply handling for this request
    /// type is defined above.
    /// </summary>
    public void applyGuild(string guildId, Action<Hashtable> success, Action<Hashtable> failure)
    {
        var request = new ZalteNo.ApplyForGuildProtoRequest();
        request.userId = UserData.getId();
        request.guild = guildId;
        this.sendMsg<ZalteNo.ApplyForGuildProtoRequest>(ZalteNo.HmmSocketMessage.MessageType.ApplyForGuildRequest, request,success,failure);
    }
    }
