// Stand-in for the game's servers: rooms (floor, wall, furniture, the luxury they give), the part
// time jobs at another player's furniture and the message boards of homes.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using ZalteNo;

namespace GameServer
{
	public partial class Server
	{
		public class Room
		{
			public int level = 1;
			public int floor = 200101;
			public int wall = 100101;
			public readonly List<UserRoomInteriorProto.InteriorPartProto> functionalItems = new List<UserRoomInteriorProto.InteriorPartProto>();
			public readonly List<UserRoomInteriorProto.InteriorPartProto> decorations = new List<UserRoomInteriorProto.InteriorPartProto>();

			/// <summary>What the floor, the wall and the decorations add up to, by the props table's luxury column.</summary>
			public int luxury()
			{
				return Server.luxury(floor) + Server.luxury(wall) + decorations.Sum(d => Server.luxury(d.id));
			}
		}

		/// <summary>A part time job at a furniture of another player's room.</summary>
		public class PartTime
		{
			public string roomOwner;
			public int buildingType;
			public int classify;
			public long dueTime;
			public int roomLevel;
		}

		/// <summary>Each room by owner and building type ("owner/type").</summary>
		public readonly Dictionary<string, Room> rooms = new Dictionary<string, Room>();
		/// <summary>Each user's part time job, by user id.</summary>
		public readonly Dictionary<string, PartTime> partTimes = new Dictionary<string, PartTime>();
		/// <summary>Each home's message board, by its owner.</summary>
		public readonly Dictionary<string, List<MessageBoardItem>> messageBoards = new Dictionary<string, List<MessageBoardItem>>();
		int lastBoardMessageId;
		/// <summary>How long a part time job lasts, in seconds (InteractiveFurniture.totalTime).</summary>
		public const long partTimeSeconds = 3600;

		static List<Hashtable> propTable;


		static int luxury(int propId)
		{
			if (propTable == null)
				propTable = Utils.readCommonDataCSV("Prop") ?? new List<Hashtable>();
			Hashtable row = propTable.FirstOrDefault(p => p.valueForKey<int>("id", 0) == propId);
			return row == null ? 0 : row.valueForKey<int>("luxury", 0);
		}

		public Room room(string owner, int buildingType)
		{
			Room found;
			string key = owner + "/" + buildingType;
			if (!rooms.TryGetValue(key, out found))
				rooms[key] = found = new Room();
			return found;
		}

		/// <summary>Takes one of the prop from the user's inventory; false when there is none.</summary>
		static bool take(Profile user, int propId)
		{
			int count;
			if (!user.inventory.TryGetValue(propId, out count) || count <= 0)
				return false;
			user.inventory[propId] = count - 1;
			return true;
		}

		partial void addHome()
		{
			on<QueryUserRoomProtoRequest, QueryUserRoomProtoResponse>((request, response) => {
				Room found = room(request.userId, request.buildingType);
				var interior = new UserRoomInteriorProto { level = found.level, floor = found.floor, wall = found.wall, luxury = found.luxury() };
				interior.functionalItems.AddRange(found.functionalItems);
				interior.decorations.AddRange(found.decorations);
				response.userRoomInterior = interior;
				return response;
			});
			on<PutFurnitureProtoRequest, PutFurnitureProtoResponse>((request, response) => {
				Profile user = users[request.userId];
				if (!take(user, request.id))
				{
					response.code = PutFurnitureProtoResponse.ResponseCode.USER_PROP_NOT_ENOUGH;
					return response;
				}
				Room found = room(request.userId, request.buildingType);
				var part = new UserRoomInteriorProto.InteriorPartProto { id = request.id, x = request.x, z = request.z, r = request.r };
				(Furniture.getClassify(request.id) > (int)Furniture.kClassify.functional ? found.functionalItems : found.decorations).Add(part);
				response.luxury = response.reputation = reputations[request.userId] = found.luxury();
				response.userProp.AddRange(user.props());
				return response;
			});
			on<DeleteFurnitureProtoRequest, DeleteFurnitureProtoResponse>((request, response) => {
				Profile user = users[request.userId];
				Room found = room(request.userId, request.buildingType);
				var part = found.decorations.FirstOrDefault(d => d.id == request.id && d.x == request.x && d.z == request.z);
				if (part != null)
				{
					found.decorations.Remove(part);
					give(user, request.id);
				}
				response.luxury = response.reputation = reputations[request.userId] = found.luxury();
				return response;
			});
			on<UpdateUserRoomProtoRequest, UpdateUserRoomProtoResponse>((request, response) => {
				Room found = room(request.userId, request.buildingType);
				// Only the places of what the room holds change here: what is placed or taken comes by putFurniture and deleteFurniture.
				foreach (var list in new[] { found.functionalItems, found.decorations })
				{
					var sent = list == found.decorations ? request.userRoomInterior.decorations : request.userRoomInterior.functionalItems;
					if (sent.Count == list.Count)
					{
						list.Clear();
						list.AddRange(sent);
					}
				}
				return response;
			});
			on<BuyUserRoomWallProtoRequest, BuyUserRoomWallProtoResponse>((request, response) => {
				Profile user = users[request.userId];
				Room found = room(request.userId, request.buildingType);
				if (found.wall == request.id)
					response.code = BuyUserRoomWallProtoResponse.ResponseCode.CAN_NOT_CHANGE_SAME_WALL;
				else if (take(user, request.id))
				{
					give(user, found.wall);
					found.wall = request.id;
				}
				response.luxury = response.reputation = reputations[request.userId] = found.luxury();
				response.userProp.AddRange(user.props());
				return response;
			});
			on<BuyUserRoomFloorProtoRequest, BuyUserRoomFloorProtoResponse>((request, response) => {
				Profile user = users[request.userId];
				Room found = room(request.userId, request.buildingType);
				if (found.floor == request.id)
					response.code = BuyUserRoomFloorProtoResponse.ResponseCode.CAN_NOT_CHANGE_SAME_FLOOR;
				else if (take(user, request.id))
				{
					give(user, found.floor);
					found.floor = request.id;
				}
				response.luxury = response.reputation = reputations[request.userId] = found.luxury();
				response.userProp.AddRange(user.props());
				return response;
			});

			// Part time jobs: a visitor works at a furniture of another's room until the due time, then opens a chest.
			on<QueryRoomPartTimeProtoRequest, QueryRoomPartTimeProtoResponse>((request, response) => {
				Room found = room(request.roomOwnerId, request.buildingType);
				foreach (var part in found.decorations.Concat(found.functionalItems).GroupBy(p => Furniture.getClassify(p.id)))
				{
					var busy = partTimes.FirstOrDefault(p => p.Value.roomOwner == request.roomOwnerId && p.Value.buildingType == request.buildingType
						&& p.Value.classify == part.Key && p.Value.dueTime > now());
					response.job.Add(new QueryRoomPartTimeProtoResponse.PartTimeProtoInfo { furnitureClassify = part.Key,
						partTimeJobDueTime = busy.Value == null ? 0 : busy.Value.dueTime, occupier = busy.Key ?? PlayerInfo.kPlayerIdNone });
				}
				return response;
			});
			on<WorkForRoomPartTimeProtoRequest, WorkForRoomPartTimeProtoResponse>((request, response) => {
				PartTime mine;
				if (partTimes.TryGetValue(request.userId, out mine))
				{
					response.code = mine.dueTime > now() ? WorkForRoomPartTimeProtoResponse.ResponseCode.USER_STILL_IN_WORKING
						: WorkForRoomPartTimeProtoResponse.ResponseCode.USER_LAST_PARTTIME_NOT_FINISH;
					return response;
				}
				if (partTimes.Values.Any(p => p.roomOwner == request.roomOwnerId && p.buildingType == request.buildingType
					&& p.classify == request.furnitureClassify && p.dueTime > now()))
				{
					response.code = WorkForRoomPartTimeProtoResponse.ResponseCode.ROOM_LAST_PARTTIME_NOT_FINISH;
					return response;
				}
				partTimes[request.userId] = mine = new PartTime { roomOwner = request.roomOwnerId, buildingType = request.buildingType,
					classify = request.furnitureClassify, dueTime = now() + partTimeSeconds * 1000, roomLevel = room(request.roomOwnerId, request.buildingType).level };
				response.partTimeJobDueTime = mine.dueTime;
				return response;
			});
			on<QueryUserPartTimeProtoRequest, QueryUserPartTimeProtoResponse>((request, response) => {
				PartTime mine;
				if (partTimes.TryGetValue(request.userId, out mine))
				{
					response.working = true;
					response.partTimeDueTime = mine.dueTime;
					response.targetRoomLevel = mine.roomLevel;
				}
				return response;
			});
			on<RewardUserPartTimeProtoRequest, RewardUserPartTimeProtoResponse>((request, response) => {
				Profile user = users[request.userId];
				PartTime mine;
				if (!partTimes.TryGetValue(request.userId, out mine) || mine.dueTime > now())
				{
					response.code = RewardUserPartTimeProtoResponse.ResponseCode.NOT_IN_WORKING_STATUS;
					return response;
				}
				partTimes.Remove(request.userId);
				// The chest of the room's level (the villa level table), and the first reward of that chest.
				int chest = Utils.readCommonDataCSV("Estate/BuildingLevelData_30100").First(l => l.valueForKey<int>("level", 0) == mine.roomLevel).valueForKey<int>("rewardChest", 1);
				int propId = Utils.readCommonDataCSV("RewardChest").First(c => c.valueForKey<int>("chestId", 0) == chest).valueForKey<int>("reward1", 1);
				if (propId == (int)PropInfo.kPropId.coin) user.money += 1;
				else if (propId == (int)PropInfo.kPropId.cube) user.cube += 1;
				else if (propId == (int)PropInfo.kPropId.diamond) user.diamond += 1;
				else give(user, propId);
				response.propReward = new PropInfoProto { propId = propId, propCount = 1 };
				response.userMoney = user.money;
				response.userCube = user.cube;
				response.userDiamond = user.diamond;
				response.userProp.AddRange(user.props());
				return response;
			});

			on<QueryMessageBoardProtoRequest, QueryMessageBoardProtoResponse>((request, response) => {
				List<MessageBoardItem> board;
				if (messageBoards.TryGetValue(request.boardOwner, out board))
					response.message.AddRange(board);
				return response;
			});
			on<SendMessageBoardProtoRequest, SendMessageBoardProtoResponse>((request, response) => {
				List<MessageBoardItem> board;
				if (!messageBoards.TryGetValue(request.boardOwner, out board))
					messageBoards[request.boardOwner] = board = new List<MessageBoardItem>();
				var item = new MessageBoardItem { id = ++lastBoardMessageId, sender = request.userId, replyTo = request.replyTo, content = request.content };
				board.Add(item);
				response.id = item.id;
				return response;
			});
			on<DeleteMessageBoardProtoRequest, DeleteMessageBoardProtoResponse>((request, response) => {
				// The board's owner deletes any post of it; a poster deletes their own.
				var board = messageBoards.FirstOrDefault(b => b.Value.Any(m => m.id == request.id && (b.Key == request.userId || m.sender == request.userId)));
				if (board.Value == null)
					response.code = DeleteMessageBoardProtoResponse.ResponseCode.BOARD_MESSAGE_NOT_EXIST;
				else
					board.Value.RemoveAll(m => m.id == request.id);
				return response;
			});
		}
	}
}
