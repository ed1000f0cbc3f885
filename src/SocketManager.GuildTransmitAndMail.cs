/*
 * Guild membership and management, teleporting ("transmit"), location reporting, walking-distance
 * rewards and mail, all as socket requests. Each public method builds a proto request, stamps it
 * with the current user's id from UserData.getId() and hands it to sendMsg with a message type and
 * the caller's success and failure callbacks. Each private did* handler takes the raw reply buffer
 * and request id and calls protoDeserialize with two lambdas: one turns the response into a
 * Hashtable, the other maps an error code to a localized message. Some handlers pass null in place
 * of either lambda. didTransmit also writes the returned wing resource into UserData before
 * returning its result.
 */
using ZalteNo;
using System;
using System.Collections;
using System.Collections.Generic;

public sealed partial class SocketManager {

	#region Apply For Guild
	/// <summary>
	/// No response field is read here: success yields an empty Hashtable and every error code
	/// yields an empty message.
	/// </summary>
	private void didApplyGuild(byte[] buffer, string requestId) {
		this.protoDeserialize<ApplyForGuildProtoResponse>(buffer, requestId, response => {
			var result = new Hashtable() { };
			return result;
		}, errCode => {
			var errorMessage = string.Empty;
			return errorMessage;
		});
	}
	#endregion

	#region Accept Guild Apply
	/// <summary>
	/// The current user is the acting userId and applicant is the targetUserId, so the server
	/// decides whether that user may approve for guildId.
	/// </summary>
	public void acceptGuildApply(string applicant, string guildId, Action<Hashtable> success, Action<Hashtable> failure) {
		var request = new ApproveGuildApplicationProtoRequest();
		request.userId = UserData.getId();
		request.guild = guildId;
		request.targetUserId = applicant;
		this.sendMsg<ApproveGuildApplicationProtoRequest>(HmmSocketMessage.MessageType.ApproveGuildApplicationRequest, request, success, failure);
	}
	
	private void didAcceptGuildApply(byte[] buffer, string requestId){
		this.protoDeserialize<ApproveGuildApplicationProtoResponse>(buffer, requestId,response => {
			var result = new Hashtable() { };
			return result;
		}, errCode => {
			var errorMessage = string.Empty;
			// errCode is cast to this response's own enum; any code other than the two listed
			// leaves errorMessage as string.Empty.
			switch ((ApproveGuildApplicationProtoResponse.ResponseCode)errCode) {
			case ApproveGuildApplicationProtoResponse.ResponseCode.ALREADY_IN_ONE_GUILD:
				errorMessage = Localization.Get("playerHasGuild");
					break;
			case ApproveGuildApplicationProtoResponse.ResponseCode.EXCEED_GUILD_MEMBER_COUNT_MAX:
				errorMessage = Localization.Get("guildMemberFull");
					break;
			}
			return errorMessage;
		});
	}
	#endregion

	#region Reject Guild Apply
	/// <summary>
	/// Same three fields as acceptGuildApply; only the request type and message type differ.
	/// </summary>
	public void rejectGuildApply(string applicant, string guildId, Action<Hashtable> success, Action<Hashtable> failure) {
		var request = new RejectGuildApplicationProtoRequest();
		request.userId = UserData.getId();
		request.guild = guildId;
		request.targetUserId = applicant;
		this.sendMsg<RejectGuildApplicationProtoRequest>(HmmSocketMessage.MessageType.RejectGuildApplicationRequest, request, success, failure);
	}
	
	private void didRejectGuildApply(byte[] buffer, string requestId){
		// The reply is read as ApproveGuildApplicationProtoResponse, and only an empty result or
		// an empty message is produced from it.
		this.protoDeserialize<ApproveGuildApplicationProtoResponse>(buffer, requestId,response => {
			var result = new Hashtable() { };
			return result;
		}, errCode => {
			var errorMessage = string.Empty;
			return errorMessage;
		});
	}
	#endregion

	#region Edit Guild Notice
	/// <summary>
	/// The notice text goes out exactly as given, with no trimming or empty check on this side.
	/// </summary>
	public void commitEditGuildNotice(string guildId, string notice, Action<Hashtable> success, Action<Hashtable> failure) {
		var request = new UpdateGuildNoticeProtoRequest();
		request.userId = UserData.getId();
		request.guild = guildId;
		request.notice = notice;
		this.sendMsg<UpdateGuildNoticeProtoRequest>(HmmSocketMessage.MessageType.UpdateGuildNoticeRequest, request, success, failure);
	}
	
	private void didEditGuildNotice(byte[] buffer, string requestId){
		this.protoDeserialize<UpdateGuildNoticeProtoResponse>(buffer, requestId,response => {
			var result = new Hashtable() { };
			return result;
		}, errCode => {
			var errorMessage = string.Empty;
			return errorMessage;
		});
	}
	#endregion

	#region Kick Guild Member
	/// <summary>
	/// The current user is the acting userId and playerId is the member to remove.
	/// </summary>
	public void commitKickGuildMember(string guildId, string playerId, Action<Hashtable> success, Action<Hashtable> failure) {
		var request = new KickGuildProtoRequest();
		request.userId = UserData.getId();
		request.guild = guildId;
		request.targetUserId = playerId;
		this.sendMsg<KickGuildProtoRequest>(HmmSocketMessage.MessageType.KickGuildRequest, request, success, failure);
	}
	
	/// <summary>
	/// Quitting reuses the kick request with the current user as both the acting user and the
	/// target. It goes out as the same KickGuildRequest, so its reply is read the same way as a
	/// kick's.
	/// </summary>
	public void commitQuitGuild(string guildId, Action<Hashtable> success, Action<Hashtable> failure) {
		var request = new KickGuildProtoRequest();
		request.userId = UserData.getId();
		request.guild = guildId;
		request.targetUserId = UserData.getId();
		this.sendMsg<KickGuildProtoRequest>(HmmSocketMessage.MessageType.KickGuildRequest, request, success, failure);
	}
	
	private void didKickGuildMember(byte[] buffer, string requestId){
		this.protoDeserialize<KickGuildProtoResponse>(buffer, requestId,response => {
			var result = new Hashtable() { };
			return result;
		}, errCode => {
			var errorMessage = string.Empty;
			return errorMessage;
		});
	}
	#endregion
	
	#region Guild Daily Reward
	/// <summary>
	/// Only the user and guild are sent; which reward is granted is left to the server.
	/// </summary>
	public void collectGuildDailyReward(string guildId, Action<Hashtable> success, Action<Hashtable> failure) {
		var request = new CollectGuildDailyRewardProtoRequest();
		request.userId = UserData.getId();
		request.guild = guildId;
		this.sendMsg<CollectGuildDailyRewardProtoRequest>(HmmSocketMessage.MessageType.CollectGuildDailyRewardRequest, request, success, failure);
	}
	
	private void didCollectGuildDailyReward(byte[] buffer, string requestId){
		this.protoDeserialize<CollectGuildDailyRewardProtoResponse>(buffer, requestId, response => {
			// Proto fields are renamed for callers: userMoney is exposed as "coin" and
			// collectMoney keeps its name.
			var result = new Hashtable() {
				{"coin", response.userMoney},
				{"collectMoney", response.collectMoney},
			};
			return result;
		}, errCode => {
			var errorMessage = string.Empty;
			// Unlisted error codes produce an empty message.
			switch ((CollectGuildDailyRewardProtoResponse.ResponseCode)errCode) {
			case CollectGuildDailyRewardProtoResponse.ResponseCode.GUILD_INFO_ERROR:
				errorMessage = Localization.Get("guildInfoError");
			break;
			case CollectGuildDailyRewardProtoResponse.ResponseCode.ALREADY_COLLECT_ERROR:
				errorMessage = Localization.Get("alreadyReward");
			break;
			}
			return errorMessage;
		});
	}
	#endregion

	#region Fetch Guild Upgrade Energy
	/// <summary>
	/// failure defaults to null, so callers may pass only guildId and success.
	/// </summary>
	public void fetchGuildUpgradeEnergy(string guildId, Action<Hashtable> success, Action<Hashtable> failure = null) {
		var request = new QueryGuildEnergyProtoRequest();
		request.userId = UserData.getId();
		request.guild = guildId;
		this.sendMsg<QueryGuildEnergyProtoRequest>(HmmSocketMessage.MessageType.QueryGuildEnergyRequest, request, success, failure);
	}
	private void didFetchGuildUpgradeEnergy(byte[] buffer, string requestId) {
		this.protoDeserialize<QueryGuildEnergyProtoResponse>(buffer, requestId, response => {
			// The response's id field is exposed under the key "propId", next to the current and
			// maximum energy.
			var result = new Hashtable() {
				{"propId", response.id},
				{"energy", response.energy},
				{"energyMax", response.energyMax},
			};
			return result;
		}, errCode => {
			var errorMessage = string.Empty;
			return errorMessage;
		});
	}
	#endregion

	#region Collect Guild Upgrade Energy
	public void collectGuildUpgradeEnergy(string guildId, Action<Hashtable> success, Action<Hashtable> failure) {
		var request = new CollectGuildEnergyProtoRequest();
		request.userId = UserData.getId();
		request.guild = guildId;
		this.sendMsg<CollectGuildEnergyProtoRequest>(HmmSocketMessage.MessageType.CollectGuildEnergyRequest, request, success, failure);
	}
	private void didCollectGuildUpgradeEnergy(byte[] buffer, string requestId) {
		this.protoDeserialize<CollectGuildEnergyProtoResponse>(buffer, requestId, response => {
			// savePropList converts both prop lists: userProp becomes "inventoryInfo" and
			// deltaProp, the collected props, becomes "collectProp".
			var result = new Hashtable() {
				{"inventoryInfo", savePropList(response.userProp)},
				{"collectProp", savePropList(response.deltaProp)},
			};
			return result;
		}, errCode => {
			var errorMessage = string.Empty;
			// GUILD_INFO_ERROR maps to the same localized key as in the daily reward handler.
			switch ((CollectGuildEnergyProtoResponse.ResponseCode)errCode) {
			case CollectGuildEnergyProtoResponse.ResponseCode.GUILD_INFO_ERROR:
				errorMessage = Localization.Get("guildInfoError");
				break;
			case CollectGuildEnergyProtoResponse.ResponseCode.CANT_COLLECT_ENERGY:
				errorMessage = Localization.Get("cannotCollectYet");
				break;
			}
			return errorMessage;
		});
	}
	#endregion

	#region Fetch Guild Captain By Rank
	public void fetchGuildCaptainByRank(int rank, Action<Hashtable> success, Action<Hashtable> failure) {
		var request = new QueryGuildCaptainRankingListProtoRequest();
		request.userId = UserData.getId();
		// The region comes from LocationManager.current, not from a parameter.
		request.regionIndex = LocationManager.current.regionId;
		// rank is assigned only when positive, so 0 or a negative value sends the request with
		// rank left unassigned.
		if (rank > 0) {
			request.rank = rank;
		}
		this.sendMsg<QueryGuildCaptainRankingListProtoRequest>(HmmSocketMessage.MessageType.QueryGuildCaptainRankingListRequest, request, success, failure);
	}
	private void didFetchGuildCaptainByRank(byte[] buffer, string requestId) {
		// The error lambda is null here, unlike most handlers in this class.
		this.protoDeserialize<QueryGuildCaptainRankingListProtoResponse>(buffer, requestId, response => {
			var result = new Hashtable() {
			};
			// conver UserRankingProtoInfo to PlayerIdList
			if (response.userRanking != null) {
				var userIdList = new List<string>();
				foreach (var rankInfo in response.userRanking) {
					userIdList.Add(rankInfo.userId);
				}
				result["playerIdList"] = userIdList;
			}
			return result;
		}, null);
	}
	#endregion
	
	#region Request Map LoLa
	public void fetchUserLola(string userId, Action<Hashtable> success, Action<Hashtable> failure) {
		var request = new QueryUserLoLaProtoRequest();
		// userId is the asker and targetUserId is the player whose position is wanted.
		request.userId = UserData.getId();
		request.targetUserId = userId;
		this.sendMsg<QueryUserLoLaProtoRequest>(HmmSocketMessage.MessageType.QueryUserLoLaRequest, request, success, failure);
	}
	private void didFetchUserLola(byte[] buffer, string requestId) {
		this.protoDeserialize<QueryUserLoLaProtoResponse>(buffer, requestId, response => {
			// validDueTime is exposed as "dueTime" beside the raw lo and la values.
			var result = new Hashtable() {
				{"dueTime", response.validDueTime},
				{"lo", response.lo},
				{"la", response.la},
			};
			return result;
		}, errCode => {
			// Errors give a null message rather than string.Empty.
			return null;
		});
	}
	#endregion
    
	#region Request LoLa From UniquePos
	public void fetchLolaWithUniquePos(UniquePos uniquePos, Action<Hashtable> success, Action<Hashtable> failure) {
		var request = new UniquePosToLolaProtoRequest();
		request.userId = UserData.getId();
		// UniquePos fields map one to one, with brickZ sent as brickZ.
		request.regionIndex = uniquePos.regionId;
		request.blockId = uniquePos.blockId;
		request.brickX = uniquePos.brickX;
		request.brickZ = uniquePos.brickZ;
		this.sendMsg<UniquePosToLolaProtoRequest>(HmmSocketMessage.MessageType.UniquePosToLolaRequest, request, success, failure);
	}
	private void didFetchLolaWithUniquePos(byte[] buffer, string requestId) {
		this.protoDeserialize<UniquePosToLolaProtoResponse>(buffer, requestId, response => {
			var result = new Hashtable() {
				{"lola", new LBSCoordinate(response.lo, response.la)},
			};
			return result;
		}, errCode => {
			return null;
		});
	}
	#endregion

	/// <summary>
	/// Reports both the in-game coordinate and the device's coordinate in one request.
	/// </summary>
	public void commitMyGps(LBSCoordinate gameLola, LBSCoordinate deviceLola, string roadName, Action<Hashtable> success, Action<Hashtable> failure) {
		var request = new UpdateUserLoLaProtoRequest();
		request.userId = UserData.getId();
		request.lo = gameLola.lo;
		request.la = gameLola.la;
		request.deviceLo = deviceLola.lo;
		request.deviceLa = deviceLola.la;
		// A null or empty roadName is replaced with the localized "unknown" text, so the field is
		// never sent empty.
		if (string.IsNullOrEmpty(roadName)) {
			request.roadName = Localization.Get("unknown");
		}
		else {
			request.roadName = roadName;
		}
		this.sendMsg<UpdateUserLoLaProtoRequest>(HmmSocketMessage.MessageType.UpdateUserLoLaRequest, request, success, failure);
	}

	private void didCommitMyGps(byte[] buffer, string requestId) {
		// Both lambdas are null, so no result Hashtable or error message is built from this reply.
		this.protoDeserialize<UpdateUserLoLaProtoResponse>(buffer, requestId, null, null);
	}

	/// <summary>
	/// start is sent as the left-bottom corner and end as the right-top corner; both callbacks are
	/// optional.
	/// </summary>
	public void commitMapLola(LBSCoordinate start, LBSCoordinate end, Action<Hashtable> success = null, Action<Hashtable> failure = null) {
		var request = new ReportUserBlocksLoLaRequest();
		request.userId = UserData.getId();
		request.regionIndex = LocationManager.current.regionId;
		request.leftBottomLo = start.lo;
		request.leftBottomla = start.la;
		request.rightTopLo = end.lo;
		request.rightTopla = end.la;
		this.sendMsg<ReportUserBlocksLoLaRequest>(HmmSocketMessage.MessageType.ReportUserBlocksLoLaRequest, request, success, failure);
	}

	private void didCommitMapLola(byte[] buffer, string requestId) {
		this.protoDeserialize<ReportUserBlocksLoLaResponse>(buffer, requestId, response => {
			var result = new Hashtable() { };
			return result;
		}, null);
	}

	#region Transmit
	/// <summary>
	/// Random flight within the current region: no target user, position or freeWing is set.
	/// </summary>
	public void commitTransmitToAnywhere(Action<Hashtable> success, Action<Hashtable> failure) {
		var request = new FlyProtoRequest();
		request.userId = UserData.getId();
		request.regionIndex = LocationManager.current.regionId;
		request.option = FlyProtoRequest.FlyOption.RANDOM_IN_SAME_REGION;
		this.sendMsg<FlyProtoRequest>(HmmSocketMessage.MessageType.FlyRequest, request, success, failure);
	}

	public void commitTransmitToPlayer(string playerId, Action<Hashtable> success, Action<Hashtable> failure) {
		var request = new FlyProtoRequest();
		request.userId = UserData.getId();
		request.regionIndex = LocationManager.current.regionId;
		request.option = FlyProtoRequest.FlyOption.TARGET_USER_POSITION;
		request.targetUserId = playerId;
		// freeWing is set only for super users; otherwise the field is left unassigned.
		if (UserData.sharedData().isSuper) {
			request.freeWing = true;
		}
		this.sendMsg<FlyProtoRequest>(HmmSocketMessage.MessageType.FlyRequest, request, success, failure);
	}

	public void commitTransmitToBuilding(BuildingInfo buildingInfo, Action<Hashtable> success, Action<Hashtable> failure) {
		// A null building returns before anything is sent, so neither callback is invoked.
		if (buildingInfo == null) {
			return;
		}

		// Flying to one's own building sets freeWing; the third argument, true, requests an
		// offset.
		var freeWing = buildingInfo.isMine();
		commitTransmitToUniquePos(buildingInfo.uniquePos, freeWing,true, success, failure);
	}

	public void commitTransmitToAuctionField(AuctionInfo auctionInfo, Action<Hashtable> success, Action<Hashtable> failure) {
		// A null auction returns without sending, so neither callback runs.
		if (auctionInfo == null) {
			return;
		}

		// freeWing is true only when the bid status is success; the flight uses no offset.
		var freeWing = AuctionInfo.kBidStatus.success == auctionInfo.getBidStatus();
		commitTransmitToUniquePos(auctionInfo.uniquePos, freeWing, false, success, failure);
	}

	/// <summary>
	/// Shared by the building and auction entry points. When uniquePos is null, the request carries
	/// only user, option, freeWing and offset.
	/// </summary>
	private void commitTransmitToUniquePos(UniquePos uniquePos, bool freeWing, bool needOffset, Action<Hashtable> success, Action<Hashtable> failure) {
		var request = new FlyProtoRequest();
		request.userId = UserData.getId();
		if (uniquePos != null) {
			request.regionIndex = uniquePos.regionId;
			request.blockId = uniquePos.blockId;
			request.brickX = uniquePos.brickX;
			// The position's brickZ is written into the request's brickY field.
			request.brickY = uniquePos.brickZ;
		}
		request.option = FlyProtoRequest.FlyOption.TARGET_UNIQUE_POS;
		// Super users override the caller's freeWing argument; for everyone else the passed value
		// is used as is.
		if (UserData.sharedData().isSuper) {
			freeWing = true;
		}
		request.freeWing = freeWing;
		request.offset = needOffset;
		this.sendMsg<FlyProtoRequest>(HmmSocketMessage.MessageType.FlyRequest, request, success, failure);
	}

	public void commitTransmitToLola(LBSCoordinate lola, bool freeWing, Action<Hashtable> success, Action<Hashtable> failure) {
		var request = new FlyProtoRequest();
		request.userId = UserData.getId();
		// A null lola leaves lo and la unassigned while still sending a TARGET_LOLA flight.
		if (lola != null) {
			request.lo = lola.lo;
			request.la = lola.la;
		}
		request.option = FlyProtoRequest.FlyOption.TARGET_LOLA;
		if (UserData.sharedData().isSuper) {
			freeWing = true;
		}
		request.freeWing = freeWing;
		this.sendMsg<FlyProtoRequest>(HmmSocketMessage.MessageType.FlyRequest, request, success, failure);
	}
	#endregion

	#region Transmit Callback
	private void didTransmit(byte[] buffer, string requestId){
		this.protoDeserialize<FlyProtoResponse>(buffer, requestId, response=>{
			var result = new Hashtable() { };
			// The single wing resource is converted by savePropInfo and wrapped in a one-element
			// list under "inventoryInfo", the key the mail and energy handlers also use.
			var wingInfoListHastable = new List<PropInfo>();
			wingInfoListHastable.Add(savePropInfo(response.wingResource));
			result["inventoryInfo"] = wingInfoListHastable;
			// UserData is updated with this result and 1024ul before it is returned.
			UserData.sharedData().updateMyInfo(result, 1024ul);
			return result;
		}, errCode=>{
			var errorMessage = string.Empty;
			// Only NOT_ENOUGH_WING_RESOURCE gets a message; other codes give an empty string.
			switch ((FlyProtoResponse.ResponseCode)errCode) {
			case FlyProtoResponse.ResponseCode.NOT_ENOUGH_WING_RESOURCE:
				errorMessage = Localization.Get("notEnoughButterfly");
				break;
			}
			return errorMessage;
		});
	}
	#endregion
	
	/// <summary>
	/// Carries only the user id; nothing says which flight is cancelled.
	/// </summary>
	public void cancelTransmit(Action<Hashtable> success, Action<Hashtable> failure) {
		var request = new CancelFlyProtoRequest();
		request.userId = UserData.getId();
		this.sendMsg<CancelFlyProtoRequest>(HmmSocketMessage.MessageType.CancelFlyRequest, request, success, failure);
	}
	
	private void didCancelTransmit(byte[] buffer, string requestId){
		this.protoDeserialize<CancelFlyProtoResponse>(buffer, requestId, response=>{
			var result = new Hashtable() { };
			return result;
		}, errCode=>{
			// Errors give a null message.
			return null;
		});
	}

	public void fetchGoDistance(Action<Hashtable> success, Action<Hashtable> failure) {
		var request = new QueryUserGoDistanceProtoRequest();
		request.userId = UserData.getId();
		this.sendMsg<QueryUserGoDistanceProtoRequest>(HmmSocketMessage.MessageType.QueryUserGoDistanceRequest, request, success, failure);
	}
	
	private void didFetchGoDistance(byte[] buffer, string requestId){
		this.protoDeserialize<QueryUserGoDistanceProtoResponse>(buffer, requestId, response=>{
			// rewardCount is exposed as "awardCnt" and rewardPrice as "awardCubeList".
			var result = new Hashtable() { 
				{"distance", response.distance},
				{"distanceMax", response.distanceMax},
				{"awardCnt", response.rewardCount},
				{"awardCubeList", response.rewardPrice},
			};
			return result;
		}, errCode=> {
			return null;
		});
	}

	public void finishGo(Action<Hashtable> success, Action<Hashtable> failure) {
		var request = new FinishUserGoDistanceProtoRequest();
		request.userId = UserData.getId();
		this.sendMsg<FinishUserGoDistanceProtoRequest>(HmmSocketMessage.MessageType.FinishUserGoDistanceRequest, request, success, failure);
	}
	
	private void didFinishGo(byte[] buffer, string requestId){
		this.protoDeserialize<FinishUserGoDistanceProtoResponse>(buffer, requestId, response=>{
			// userCube is returned as "cube" and rewardCube as "awardCube".
			var result = new Hashtable() { 
				{"cube", response.userCube},
				{"awardCube", response.rewardCube},
			};
			return result;
		}, errCode=>{
			var errorMessage = string.Empty;
			// The two listed codes map to the localized keys "cannotRewardYet" and
			// "cannotRewardMore"; others give an empty message.
			switch ((FinishUserGoDistanceProtoResponse.ResponseCode)errCode) {
			case FinishUserGoDistanceProtoResponse.ResponseCode.NOT_ENOUGH_DISTANCE_TO_FINISH:
				errorMessage = Localization.Get("cannotRewardYet");
				break;
			case FinishUserGoDistanceProtoResponse.ResponseCode.EXCCED_REWARD_COUNT_MAX:
				errorMessage = Localization.Get("cannotRewardMore");
				break;
			}
			return errorMessage;
		});
	}

	#region Fetch Mail List
	public void fetchMailList(int lastMailId, Action<Hashtable> success, Action<Hashtable> failure) {
		var request = new QueryMailMessageListProtoRequest();
		request.userId = UserData.getId();
		// lastMailId is sent as the request's mailId.
		request.mailId = lastMailId;
		this.sendMsg<QueryMailMessageListProtoRequest>(HmmSocketMessage.MessageType.QueryMailMessageListRequest, request, success, failure);
	}
	private void didFetchMailList(byte[] buffer, string requestId) {
		this.protoDeserialize<QueryMailMessageListProtoResponse>(buffer, requestId, response => {
			var result = new Hashtable() { };
			var mailList = new List<Mail>();
			// Each mail proto is converted by saveMailInfo and kept in the order received, so an
			// empty mailMessage gives an empty "mailList".
			foreach (var proto in response.mailMessage) {
				var mailInfo = saveMailInfo(proto);
				mailList.Add(mailInfo);
			}
			result["mailList"] = mailList;
			return result;
		}, errCode => {
			return null;
		});
	}
	#endregion
	
	#region Receive Mail
	public void recvMail(Mail mail, bool operation, Action<Hashtable> success, Action<Hashtable> failure) {
		var request = new ReadMailMessageProtoRequest();
		request.userId = UserData.getId();
		request.mailId = mail.mailId;
		// operation is sent as the accept flag, and the mail's own content is sent back with it.
		request.accept = operation;
		request.content = mail.content;
		this.sendMsg<ReadMailMessageProtoRequest>(HmmSocketMessage.MessageType.ReadMailMessageRequest, request, success, failure);
	}
	private void didRecvMail(byte[] buffer, string requestId) {
		this.protoDeserialize<ReadMailMessageProtoResponse>(buffer, requestId, response => {
			var result = new Hashtable() { };
			// Resource keys are added only when userProp is non-null, so a reply without props
			// yields an empty result even if money values are present.
			if (response.userProp != null) {
				result["inventoryInfo"] = savePropList(response.userProp);
					// Each currency key is added only when its value is non-zero. For example,
					// userMoney 0 and userCube 5 give "inventoryInfo" and "cube" but no "coin", so
					// a zero balance looks the same as an absent one.
					if (response.userMoney != 0) {
					result["coin"] = response.userMoney;
					}
					if (response.userCube != 0) {
					result["cube"] = response.userCube;
					}
					if (response.userDiamond != 0) {
					result["diamond"] = response.userDiamond;
					}
					if (response.userHeart != 0) {
					result["heart"] = response.userHeart;
					}
			}
			return result;
		}, errCode => {
			return null;
		});
	}
	#endregion
}
