/*
 * Decodes socket replies and routes them to per-message handlers, and builds the outgoing requests
 * for binding, heartbeats, player broadcasts, auctions, buildings and home exteriors. Each public
 * method fills a protobuf request and hands it, with its callbacks, to sendMsg. The reply arrives
 * in explainSocketHandler, which checks the envelope and calls the handler registered in
 * responseDict for its messageType. Callbacks run through runSuccessAction and runFailureAction.
 * These find the request by requestId in the shared requests list under its lock, remove it, and
 * queue the callback through Loom.QueueOnMainThread, so a reply settles a waiting request at most
 * once.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using LitJson;
using ProtoBuf;
using System.IO;
using UnityEngine;
using ZalteNo;

public sealed partial class SocketManager {

	/// <summary>
	/// Reads the reply's property named code by reflection and converts it to int, so an enum code
	/// such as ChangeBuildingPlateProtoResponse.ResponseCode.NOT_ENOUGH_DIAMOND yields 3. If the
	/// type has no such property, prop is null and GetValue throws inside the try; the error is
	/// logged and the result is -1. A null code value also gives -1.
	/// </summary>
	private int getResponseErrCode<T> (T response){
		var prop = response.GetType().GetProperty("code");
		object codeObj = null;
		try{
			codeObj = prop.GetValue(response,null);
		}catch(Exception e){
			Debug.LogError("SocketManager=> handleResponseError get code failed");
			Debug.LogError(e);
		}
		if(codeObj != null){
			int code = Convert.ToInt32(codeObj);
			return code;
		}
		return -1;
	}

	/// <summary>
	/// Wraps the code and message under the errCode and errMsg keys, which showFailureOsd reads,
	/// then settles the request as failed.
	/// </summary>
	private void handleResponseError(string requestId,int errCode,string errMsg){
		
		Hashtable failureInfo = new Hashtable();
		failureInfo["errCode"] = errCode;
		failureInfo["errMsg"] = errMsg;

		this.runFailureAction (requestId, failureInfo);
	}

	/**解析socket包数据并调用相应response回调*/
	public void explainSocketHandler(SocketChannel channel ,byte[] buffer){

		// The buffer is one protobuf HmmSocketMessage envelope; its nestedProtoMsg holds the typed
		// reply bytes that are passed on to the handler.
		var dataStream = new MemoryStream(buffer);
		HmmSocketMessage responseData = Serializer.Deserialize<HmmSocketMessage>(dataStream);
		var requestId = responseData.requestId;
		var nestedProtoMsg = responseData.nestedProtoMsg;

		// 校验
		if(nestedProtoMsg != null){
			// An envelope with no nested bytes skips this check. On a mismatch the channel is
			// reset and the message is dropped before any callback, so the matching request stays
			// in requests untouched.
			int calSum = this.doCheckSum(nestedProtoMsg);
			int recvSum = responseData.checksum;
			if(calSum != recvSum){
				Debug.LogFormat("SocketManager=> checksum wrong, cal = {0}, recv = {1}",calSum,recvSum);
				channel.resetSocket();
				return;
			}
		}

		// 检查返回码
		var ctCode = responseData.code;

		// 返回错误码Code对应的报文，提示错误
		if(ctCode != HmmSocketMessage.CodeType.Success){
			// Envelope-level failures answer the request with errCode 1 and a localized message:
			// an invalid message type gets its own text, and every other non-success code gets the
			// generic server error.
			Debug.LogFormat("SocketManager=> 第一层解析错误:\ntype = {0},requestId = {1}, errcode = {2}",
				responseData.messageType, requestId,ctCode);
			string msg = Localization.Get("serverError");
			if(ctCode == HmmSocketMessage.CodeType.InvalidSocketMessageType){
				msg = Localization.Get("invalidMsgType");
			}

			this.handleResponseError (requestId, 1, msg);
			return;
		}

		// 执行回调处理返回报文
		if(this.responseDict.ContainsKey(responseData.messageType)){
			// Handlers take the nested reply bytes and the requestId. A messageType with no entry
			// is only logged, and an entry holding null is skipped silently; in both cases the
			// waiting request is not settled here.
			ResponseHandler handler = this.responseDict[responseData.messageType];
			if(handler != null){
				handler(nestedProtoMsg,requestId);
			}
		}else{
			Debug.LogFormat("SocketManager=> cannot found response callback, requestId = {0}", requestId);
		}
	}

	/** The request of a reply, taken out of the list (its timer stopped) under the list's lock; null if none waits. */
	private SocketRequest takeRequest(string requestId){
		// Only the first request with a matching id is taken, and its timer is stopped while still
		// under the lock, before removal.
		lock (requests) {
			for(int i = 0; i < requests.Count; i++){
				var request = requests[i];
				if(request.requestId == requestId){
					request.stopTimer();
					requests.RemoveAt(i);
					return request;
				}
			}
			return null;
		}
	}

	/// <summary>
	/// The request is taken out even when it has no success action, so a reply always clears it
	/// from the list; userInfo may be null, as didBindUser passes.
	/// </summary>
	private void runSuccessAction(string requestId,Hashtable userInfo){
		SocketRequest current = takeRequest(requestId);
		if(current != null){
			if(current.successAction != null){
				// The callback runs later through Loom.QueueOnMainThread, not on the thread that
				// called this method.
				Loom.QueueOnMainThread(() => {
					current.successAction(userInfo);
				});
			}
		}
	}

	/// <summary>
	/// An unknown requestId does nothing. A found request without a failure action falls back to
	/// showFailureOsd, so every failed waiting request shows something to the user.
	/// </summary>
	private void runFailureAction(string requestId,Hashtable userInfo){
		SocketRequest current = takeRequest(requestId);
		if(current != null){
			Loom.QueueOnMainThread(() => {
				if(current.failureAction != null){
					current.failureAction (userInfo);
				}else{
					showFailureOsd(userInfo);
				}
			});
		}
	}

	public static void showFailureOsd(Hashtable failureInfo){
		string defaultMsg = Localization.Get("unknownError");
		// Shows errMsg from the table, with the localized unknownError text passed to valueForKey
		// as the default.
		var message = failureInfo.valueForKey<string>("errMsg", defaultMsg);
		OSD.showWarningOsd(message);
	}

	#region 规范化请求接口
	/** 绑定userid*/
	public void bindUser(SocketChannel channel, Action<Hashtable> completion = null){
		// Binding is sent only over gameChannel; a call for any other channel returns without
		// sending and never calls completion. completion becomes the success action with no
		// failure action, so a failure shows the showFailureOsd warning.
		if (channel != this.gameChannel) return;
		ReportClientUserIdRequest protoRequest = new ReportClientUserIdRequest();
		protoRequest.userId = LoginManager.current.currentUser;
		this.sendMsg<ReportClientUserIdRequest>(HmmSocketMessage.MessageType.ReportClientUserIdRequest, protoRequest,completion,null);
	}
	private void didBindUser(byte[] buffer,string requestId){
		// The reply carries nothing read here; the request succeeds with a null table.
		this.runSuccessAction (requestId, null);
	}

	public void sendHeartbeat(Action<Hashtable> success = null , Action<Hashtable> failure = null){
		HeartbeatProtoRequest request = new HeartbeatProtoRequest();
		request.userId = LoginManager.current.currentUser;
		this.sendMsg<HeartbeatProtoRequest>(HmmSocketMessage.MessageType.HeartbeatRequest, request,success,failure);
	}
	private void didSendHeartbeat(byte[] buffer,string requestId){
		// Success hands on the server's gameVersion under version and needRestart under logoutFlg;
		// the error lambda returns null for every code, adding no specific message.
		this.protoDeserialize<HeartbeatProtoResponse>(buffer, requestId, response => {
			Hashtable userInfo = new Hashtable();
			userInfo["version"] = response.gameVersion;
			userInfo["logoutFlg"] = response.needRestart;
			return userInfo;
		}, errCode =>{
			return null;
		});
	}

	/** 清楚所有请求定时器*/
	private void clearAllRequests(){
		// Every timer is stopped before the list is cleared, under the same lock takeRequest uses.
		// Cleared requests never get a success or failure callback, because later replies no
		// longer find them.
		lock (requests) {
			for(int i = 0; i < requests.Count; i++){
				var request = requests[i];
				request.stopTimer();
			}
			requests.Clear();
		}
	}

	public void broadcastMyAction(PlayerActionBroadcast broadcast , Action<Hashtable> success = null,Action<Hashtable> failure = null){
		BroadcastUserActionProtoRequest request = new BroadcastUserActionProtoRequest();
		// sender is the local user from UserData, while actor is copied from the broadcast and can
		// differ from it.
		request.sender = UserData.getId();
		request.actor = broadcast.actor;
		request.actionId = (int)broadcast.actionType;
		request.fromLo = broadcast.actorLola.lo;
		request.fromLa = broadcast.actorLola.la;
		request.paramBuffer = broadcast.paramBuffer;
		this.sendMsg<BroadcastUserActionProtoRequest> (HmmSocketMessage.MessageType.BroadcastUserActionRequest, request, success, failure);
	}
	private void didBroadcastMyAction(byte[] buffer , string requestId){
		// Both lambdas are null, so this handler supplies no result table and no error messages.
		this.protoDeserialize<BroadcastUserActionProtoResponse>(buffer, requestId, null, null);
	}
	private void didRecvPlayerActionBroadcast(byte[] buffer , string requestId){
		// This is a server push rather than a reply: it posts playerActionBroadcast with userId,
		// actionType and paramBuffer, and returns null as its table.
		this.protoDeserialize<UserActionProtoAgentServerPush>(buffer, requestId, response => {
			Hashtable userInfo = new Hashtable();
			userInfo ["userId"] = response.userId;
			userInfo ["actionType"] = response.actionId;
			userInfo ["paramBuffer"] = response.paramBuffer;
			NotificationCenter.DefaultCenter().postNotification("playerActionBroadcast", userInfo);
			return null;
		}, null);
	}

	public void fetchEstateAuctions(int type,int blockId,int region,Action<Hashtable> success = null, Action<Hashtable> failure = null){
		QueryAuctionCollectionProtoRequest request = new QueryAuctionCollectionProtoRequest();
		request.userId = UserData.getId();
		// type is cast straight to AuctionQueryType; an int outside the enum's members is still
		// sent as that number.
		request.queryType = (QueryAuctionCollectionProtoRequest.AuctionQueryType)type;

		request.blockId = blockId;
		request.regionIndex = region;
		this.sendMsg<QueryAuctionCollectionProtoRequest>(HmmSocketMessage.MessageType.QueryAuctionCollectionRequest,request,success,failure);
	}
	private void didFetchEstateAuctions(byte[] buffer , string requestId){
		this.protoDeserialize<QueryAuctionCollectionProtoResponse>(buffer, requestId, response => {
			List<AuctionInfo> newAuctionList = new List<AuctionInfo>();
			// Each auction passes through saveAuctionInfo and the returned value is collected, so
			// auctionList holds those AuctionInfo objects in reply order.
			foreach(var info in response.auctions){
				var auction = this.saveAuctionInfo(info);
				newAuctionList.Add(auction);
			}
			Hashtable userInfo = new Hashtable();
			userInfo["auctionList"] = newAuctionList;
			return userInfo;
		}, null);
	}

	public void fetchUserEstates(string userId,int regionId,Action<Hashtable> success = null, Action<Hashtable> failure = null){
		QueryUserBuildingCollectionProtoRequest request = new QueryUserBuildingCollectionProtoRequest();
		request.userId = userId;
		request.regionIndex = regionId;
		this.sendMsg<QueryUserBuildingCollectionProtoRequest>(HmmSocketMessage.MessageType.QueryUserBuildingCollectionRequest,request,success,failure);
	}
	private void didFetchUserEstates(byte[] buffer , string requestId){
		this.protoDeserialize<QueryUserBuildingCollectionProtoResponse>(buffer, requestId, response => {
			List<BuildingInfo> userEstates = new List<BuildingInfo>();
			foreach(var proto in response.userBuildings){
				var building = this.saveBuildingInfo(proto);
				userEstates.Add(building);
			}

			Hashtable userInfo = new Hashtable();
			userInfo["buildingList"] = userEstates;
			// The three buildingNum values are copied as received, next to buildingList, which
			// keeps the reply's order.
			userInfo["buildingNumMax"] = response.buildingNumMax;
			userInfo["buildingNumUnlockPrice"] = response.buildingNumUnlockPrice;
			userInfo["buildingNumUnlockReputation"] = response.buildingNumUnlockReputation;
			return userInfo;
		}, null);
	}

	public void fetchHotEstates(int estateType,int regionId,Action<Hashtable> success = null,Action<Hashtable> failure = null){
		QueryTopBuildingCollectionProtoRequest request = new QueryTopBuildingCollectionProtoRequest();
		request.userId = UserData.getId();
		request.regionIndex = regionId;
		this.sendMsg<QueryTopBuildingCollectionProtoRequest>(HmmSocketMessage.MessageType.QueryTopBuildingCollectionRequest,request,success,failure);
	}
	private void didFetchHotEstates(byte[] buffer , string requestId){
		this.protoDeserialize<QueryTopBuildingCollectionProtoResponse>(buffer, requestId, response => {
			List<BuildingInfo> hotBuildings = new List<BuildingInfo>();
			foreach(var proto in response.buildingList){
				var building = this.saveBuildingInfo(proto);
				hotBuildings.Add(building);
			}

			Hashtable userInfo = new Hashtable();
			userInfo["buildingList"] = hotBuildings;
			return userInfo;
		}, null);
	}

	public void fetchAuctionInfo(string auctionId,Action<Hashtable> success = null, Action<Hashtable> failure = null){
		QueryOneAuctionProtoRequest request = new QueryOneAuctionProtoRequest();
		request.userId = UserData.getId();
		request.auctionKey = auctionId;
		this.sendMsg<QueryOneAuctionProtoRequest>(HmmSocketMessage.MessageType.QueryOneAuctionProtoRequest,request,success,failure);
	}
	private void didFetchAuctionInfo(byte[] buffer , string requestId){
		this.protoDeserialize<QueryOneAuctionProtoResponse>(buffer, requestId, response => {
			Hashtable userInfo = new Hashtable();
			// auctionInfo is the value saveAuctionInfo returns for the single auction in the
			// reply.
			var info = this.saveAuctionInfo(response.auction);
			userInfo["auctionInfo"] = info;
			return userInfo;
		}, null);
	}



	public void commitBid(string auctionId,int price,Action<Hashtable> success = null, Action<Hashtable> failure = null){
		BidPriceInAuctionProtoRequest request = new BidPriceInAuctionProtoRequest();
		request.userId = UserData.getId();
		request.auctionKey = auctionId;
		request.bidPrice = price;
		this.sendMsg<BidPriceInAuctionProtoRequest>(HmmSocketMessage.MessageType.BidPriceInAuctionRequest,request,success,failure);
	}
	private void didCommitBid(byte[] buffer , string requestId){
		this.protoDeserialize<BidPriceInAuctionProtoResponse>(buffer, requestId, response => {
			Hashtable userInfo = new Hashtable();
			var info = this.saveAuctionInfo(response.auction);
			userInfo["auctionInfo"] = info;
			// coin carries the reply's userMoney next to the updated auction.
			userInfo["coin"] = response.userMoney;
			return userInfo;
		}, errCode => {
			// Codes other than the three listed leave msg empty rather than null; didStartBuilding
			// and didFinishBuilding start from null instead.
			string msg = string.Empty;
			switch((BidPriceInAuctionProtoResponse.ResponseCode)errCode){
				case BidPriceInAuctionProtoResponse.ResponseCode.NOT_ENOUGH_MONEY:
					msg = Localization.Get("notEnoughCoin");
					break;
				case BidPriceInAuctionProtoResponse.ResponseCode.OVERTIME:
					msg = Localization.Get("auctionEnd");
					break;
				case BidPriceInAuctionProtoResponse.ResponseCode.NOT_ENOUGH_BUILDING_SLOT:
					msg = Localization.Get("notEnoughBuildingSlot");
					break;
			}
			return msg;
		});
	}

	public void commitTakeBackMoney(string auctionId,Action<Hashtable> success = null, Action<Hashtable> failure = null){
		GetBackUserAuctionMoneyProtoRequest request = new GetBackUserAuctionMoneyProtoRequest();
		request.userId = UserData.getId();
		request.auctionKey = auctionId;
		this.sendMsg<GetBackUserAuctionMoneyProtoRequest> (HmmSocketMessage.MessageType.GetBackUserAuctionMoneyRequest, request, success, failure);
	}
	private void didTakeBackMoney(byte[] buffer , string requestId){
		this.protoDeserialize<GetBackUserAuctionMoneyProtoResponse>(buffer, requestId, response => {
			Hashtable userInfo = new Hashtable();
			// coin is the balance after the money is taken back, read from userMoneyAfterGetBack.
			userInfo["coin"] = response.userMoneyAfterGetBack;
			return userInfo;
		}, errCode => {
			string msg = string.Empty;
			switch((GetBackUserAuctionMoneyProtoResponse.ResponseCode)errCode){
				case GetBackUserAuctionMoneyProtoResponse.ResponseCode.REPEATED_GETBACK_ERROR:
					msg = Localization.Get("auctionAlreadyTakeBack");
					break;
				case GetBackUserAuctionMoneyProtoResponse.ResponseCode.GETBACK_BEFORE_DUETIME:
					msg = Localization.Get("auctionNotEnd");
					break;
			}
			return msg;
		});
	}

	public void commitStartBuilding(BuildingInfo buildingInfo,string auctionId,Action<Hashtable> success = null, Action<Hashtable> failure = null){
		DoBuildProtoRequest request = new DoBuildProtoRequest();
		request.userId = UserData.getId();
		request.blockId = buildingInfo.uniquePos.blockId;
		request.brickX = buildingInfo.uniquePos.brickX;
		request.brickY = buildingInfo.uniquePos.brickZ;
		request.regionIndex = buildingInfo.uniquePos.regionId;
		request.type = buildingInfo.estateType;
		request.level = buildingInfo.level;
		request.auctionKey = auctionId;
		this.sendMsg<DoBuildProtoRequest>(HmmSocketMessage.MessageType.DoBuildRequest,request,success,failure);
	}
	private void didStartBuilding(byte[] buffer, string requestId){
		this.protoDeserialize<DoBuildProtoResponse>(buffer,requestId, response => {
			Hashtable userinfo = new Hashtable();
			userinfo["cube"] = response.userCubeAfterBuild;
			// The success table mixes counters (cube, reputation, familyId) with records saved
			// through saveBuildingInfo and savePropList.
			userinfo["buildingInfo"] = this.saveBuildingInfo(response.buildingInfoResponse);
			userinfo["inventoryInfo"] = this.savePropList(response.userProp);
			userinfo["reputation"] = response.reputation;
			userinfo["familyId"] = response.familyId;
			return userinfo;
		}, errCode => {
			// msg starts null, so any code other than the four listed yields null.
			string msg = null;
			var responseCode = (DoBuildProtoResponse.ResponseCode)errCode;
			switch(responseCode){
				case DoBuildProtoResponse.ResponseCode.EXCEED_BUILDING_LIMIT_FOR_SPECIFIC_TYPE:
					msg = Localization.Get("cannotBuildMore");
					break;
				case DoBuildProtoResponse.ResponseCode.EXCEED_BUILDING_COUNT_LIMIT_IN_ALL:
					msg = Localization.Get("notEnoughBuildingSlot");
					break;
				case DoBuildProtoResponse.ResponseCode.NOT_ENOUGH_CUBE:
					msg = Localization.Get("notEnoughCube");
					break;
				case DoBuildProtoResponse.ResponseCode.NOT_ENOUGH_PROP:
					msg = Localization.Get("notEnoughProp");
					break;
			}
			return msg;
		});
	}

	public void commitFinishBuilding(BuildingInfo buildingInfo,bool quickBuild,Action<Hashtable> success = null, Action<Hashtable> failure = null){
		FinishBuildProtoRequest request = new FinishBuildProtoRequest();
		request.userId = UserData.getId();
		request.blockId = buildingInfo.uniquePos.blockId;
		request.brickX = buildingInfo.uniquePos.brickX;
		request.brickY = buildingInfo.uniquePos.brickZ;
		request.regionIndex = buildingInfo.uniquePos.regionId;
		request.type = buildingInfo.estateType;
		request.level = buildingInfo.level;
		// quickBuild is sent as given; on success the table returns the resulting diamond balance
		// alongside reputation.
		request.quickBuild = quickBuild;
		this.sendMsg<FinishBuildProtoRequest>(HmmSocketMessage.MessageType.FinishBuildRequest,request,success,failure);
	}
	private void didFinishBuilding(byte[] buffer, string requestId){
		this.protoDeserialize<FinishBuildProtoResponse>(buffer, requestId, response => {
			Hashtable userInfo = new Hashtable();
			userInfo["reputation"] = response.reputation;
			userInfo["diamond"] = response.userDiamond;
			return userInfo;
		}, errCode => {
			string msg = null;
			var responseCode = (FinishBuildProtoResponse.ResponseCode)errCode;
			switch(responseCode){
				case FinishBuildProtoResponse.ResponseCode.CURRENT_TIME_BEFORE_BUILD_DUETIME:
					msg = Localization.Get("notBuilt");
					break;
			}
			return msg;
		});
	}

	public void buyBuildingBox(BuildingBox box, Action<Hashtable> success = null,Action<Hashtable> failure = null){
		BuyUserHomeExteriorProtoRequest request = new BuyUserHomeExteriorProtoRequest();
		request.userId = UserData.getId();
		request.x = box.currentPlace.x;
		request.y = box.currentPlace.y;
		request.z = box.currentPlace.z;
		// r is the box's local y rotation rounded to whole degrees, e.g. 89.6 becomes 90; x, y and
		// z come from currentPlace.
		request.r = Mathf.RoundToInt(box.transform.localEulerAngles.y);
		request.modelId = box.modelId;
		request.classify = box.classify;
		// The building that owns the box supplies the position fields, and regionName is filled
		// from the position's regionId.
		UniquePos pos = box.building.buildingPos;
		request.regionName = pos.regionId;
		request.blockId = pos.blockId;
		request.brickX = pos.brickX;
		request.brickZ = pos.brickZ;
		this.sendMsg<BuyUserHomeExteriorProtoRequest>(HmmSocketMessage.MessageType.BuyUserHomeExteriorRequest,request,success,failure);
	}
	private void didBuyBuildingBox(byte[] buffer , string requestId){
		this.protoDeserialize<BuyUserHomeExteriorProtoResponse> (buffer, requestId, response => {
			Hashtable userInfo = new Hashtable();
			userInfo["diamond"] = response.diamond;
			return userInfo;
		}, errCode => {
			string msg = string.Empty;
			switch((BuyUserHomeExteriorProtoResponse.ResponseCode)errCode){
				case BuyUserHomeExteriorProtoResponse.ResponseCode.DOOR_CANNOT_BE_CHANGED:
					msg = Localization.Get("cannotBuyDoor");
					break;
				case BuyUserHomeExteriorProtoResponse.ResponseCode.NOT_ENOUGH_DIAMOND:
					msg = Localization.Get("notEnoughDiamond");
					break;
			}
			return msg;
		});
	}

	public void buyBuildingDoor(BuildingBox box,Action<Hashtable> success = null, Action<Hashtable> failure = null){
		ChangeUserHomeDoorExteriorProtoRequest request = new ChangeUserHomeDoorExteriorProtoRequest();
		request.userId = UserData.getId();
		request.x = box.currentPlace.x;
		request.y = box.currentPlace.y;
		request.z = box.currentPlace.z;
		request.r = Mathf.RoundToInt(box.transform.localEulerAngles.y);
		// The door request sends tryModelId, not modelId, as the model to change to, and it has no
		// classify field.
		request.modelId = box.tryModelId;
		UniquePos pos = box.building.buildingPos;
		request.regionIndex = pos.regionId;
		request.blockId = pos.blockId;
		request.brickX = pos.brickX;
		request.brickZ = pos.brickZ;
		this.sendMsg<ChangeUserHomeDoorExteriorProtoRequest>(HmmSocketMessage.MessageType.ChangeUserHomeDoorExteriorRequest,request,success,failure);
	}

	private void didBuyBuildingDoor(byte[] buffer , string requestId){
		this.protoDeserialize<ChangeUserHomeDoorExteriorProtoResponse>(buffer, requestId, response => {
			Hashtable userInfo = new Hashtable();
			userInfo["diamond"] = response.diamond;
			return userInfo;
		}, errCode => {
			string msg = string.Empty;
			switch((ChangeUserHomeDoorExteriorProtoResponse.ResponseCode)errCode){
				case ChangeUserHomeDoorExteriorProtoResponse.ResponseCode.NOT_ENOUGH_DIAMOND:
					msg = Localization.Get("notEnoughDiamond");
					break;
				case ChangeUserHomeDoorExteriorProtoResponse.ResponseCode.NOT_FOUND_TARGET_DOOR:
					msg = Localization.Get("doorNotFound");
					break;
				case ChangeUserHomeDoorExteriorProtoResponse.ResponseCode.SAME_TARGET_DOOR_ID:
					msg = Localization.Get("cannotChangeSameDoor");
					break;
			}
			return msg;
		});
	}

	public void deleteBuildingBox(BuildingBox box , Action<Hashtable> success = null, Action<Hashtable> failure = null){
		DeleteUserHomeExteriorProtoRequest request = new DeleteUserHomeExteriorProtoRequest();
		request.userId = UserData.getId();
		// Deletion locates the box by originPlace, not currentPlace, while r still comes from the
		// box's current rotation.
		request.x = box.originPlace.x;
		request.y = box.originPlace.y;
		request.z = box.originPlace.z;
		request.r = Mathf.RoundToInt(box.transform.localEulerAngles.y);
		request.modelId = box.modelId;
		request.classify = box.classify;
		UniquePos pos = box.building.buildingPos;
		request.regionName = pos.regionId;
		request.blockId = pos.blockId;
		request.brickX = pos.brickX;
		request.brickZ = pos.brickZ;
		this.sendMsg<DeleteUserHomeExteriorProtoRequest>(HmmSocketMessage.MessageType.DeleteUserHomeExteriorRequest,request,success,failure);
	}
	private void didDeleteBuildingBox(byte[] buffer , string requestId){
		this.protoDeserialize<DeleteUserHomeExteriorProtoResponse>(buffer, requestId, response => {
			// A successful delete reports an empty table with no values.
			Hashtable userInfo = new Hashtable();
			return userInfo;
		}, errCode => {
			string msg = string.Empty;
			switch((DeleteUserHomeExteriorProtoResponse.ResponseCode)errCode){
				case DeleteUserHomeExteriorProtoResponse.ResponseCode.DOOR_CANNOT_BE_CHANGED:
					msg = Localization.Get("cannotDeleteDoor");
					break;
			}
			return msg;
		});
	}



	// batch
	public void uploadBuildingBoxes(BuildingBox[] boxArray,Action<Hashtable> success = null, Action<Hashtable> failure = null){
		RearrangeUserHomeExteriorProtoRequest request = new RearrangeUserHomeExteriorProtoRequest();
		request.userId = UserData.getId();
		// Each brick copies currentPlace and the rounded y rotation, as buyBuildingBox does, in
		// array order.
		for(int i = 0; i < boxArray.Length; i++){
			BuildingBox box = boxArray[i];
			var b = new BuildingBrickProtoResponse();
			b.x = box.currentPlace.x;
			b.y = box.currentPlace.y;
			b.z = box.currentPlace.z;
			b.r = Mathf.RoundToInt(box.transform.localEulerAngles.y);
			b.modelId = box.modelId;
			b.classify = box.classify;
			request.userExteriorBricks.Add(b);
		}
		// boxArray must hold at least one box: an empty array fails at index 0 before anything is
		// sent. Only the first box's building is read, so its position is sent for all the bricks.
		UniquePos pos = boxArray[0].building.buildingPos;
		request.regionIndex = pos.regionId;
		request.blockId = pos.blockId;
		request.brickX = pos.brickX;
		request.brickZ = pos.brickZ;
		this.sendMsg<RearrangeUserHomeExteriorProtoRequest>(HmmSocketMessage.MessageType.RearrangeUserHomeExteriorRequest,request,success,failure);
	}
	#endregion 请求接口定义


}
