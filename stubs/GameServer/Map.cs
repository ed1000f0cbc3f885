// Stand-in for the map server and the map's socket requests: each block's ground, landforms, road
// plates and resource points, made from its block id (the same id gives the same block), and the
// resource points each user has collected.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using ZalteNo;

namespace GameServer
{
	public partial class Server
	{
		/// <summary>The brick of a block's road row and column (a road brick of AlongRoad.isRoadBrick), and of the rest.</summary>
		const int roadBrick = 15000, groundBrick = 1;
		/// <summary>The road row and column of every block, in bricks.</summary>
		const int roadLine = 12;
		/// <summary>The prop that a teleport spends (the client's "butterfly").</summary>
		public const int wingProp = 21;
		/// <summary>How long a teleport keeps the user away from the device's position.</summary>
		static readonly TimeSpan flyTime = TimeSpan.FromHours(1);

		/// <summary>Where a user is on the map, as the last commitMyGps or teleport left it.</summary>
		public class Position
		{
			public double lo, la, deviceLo, deviceLa;
			public string roadName;
			/// <summary>Until when (ms since 1970, UTC) a teleport holds the user at lo, la; 0 when none does.</summary>
			public long dueTime;
		}

		public readonly Dictionary<string, Position> positions = new Dictionary<string, Position>();
		/// <summary>When set, the map server fails each block's landform request.</summary>
		public bool landformDown;

		/// <summary>The walk that fills the go bar, in metres, and the cubes of its rewards, one after another.</summary>
		public const int goDistanceMax = 1000;
		public static readonly int[] goRewards = { 10, 20, 30 };

		/// <summary>How far each user has walked toward the go bar's next reward, and how many rewards they took.</summary>
		public class GoState
		{
			public int distance;
			public int rewards;
		}

		public readonly Dictionary<string, GoState> goStates = new Dictionary<string, GoState>();
		/// <summary>The users whose profile says isSuper: the superuser arrows move them. GAME_SERVER_SUPER_USERS names their user ids, a comma between two.</summary>
		public readonly HashSet<string> superUsers = new HashSet<string>((Environment.GetEnvironmentVariable("GAME_SERVER_SUPER_USERS") ?? string.Empty).Split(',', StringSplitOptions.RemoveEmptyEntries | StringSplitOptions.TrimEntries));
		/// <summary>The side of the minimap's square, in degrees.</summary>
		const double miniMapSize = 0.5;
		/// <summary>Each user's collected resource points, by point id.</summary>
		public readonly Dictionary<string, HashSet<string>> collectedPoints = new Dictionary<string, HashSet<string>>();

		/// <summary>Every how many throws of a user the shoot-money incident comes, and the diamonds it gives.</summary>
		public int shootMoneyIncidentEvery = 20, shootMoneyIncidentDiamonds = 5;
		/// <summary>Each user's throws toward the next shoot-money incident.</summary>
		public readonly Dictionary<string, int> throwsToIncident = new Dictionary<string, int>();

		partial void addMap()
		{
			route("map/v1/block", request => {
				int blockId = int.Parse(request.query["blockId"]);
				double startLo = blockId % blocksPerRow * blockSize - 180, startLa = blockId / blocksPerRow * blockSize - 90;
				var bricks = Enumerable.Range(0, MapBlock.xWidth * MapBlock.zWidth)
					.Select(i => i % MapBlock.xWidth == roadLine || i / MapBlock.xWidth == roadLine ? roadBrick : groundBrick);
				return new {
					blockData = string.Join(",", bricks),
					startLo = startLo, startLa = startLa, endLo = startLo + blockSize, endLa = startLa + blockSize
				};
			});
			route("map/v1/landform", request => {
				if (landformDown)
					throw new InvalidOperationException("the landform service is down");
				return new { landformData = landforms(int.Parse(request.query["blockId"])) };
			});
			route("map/v1/resourcepoint", request => new { resourcePointData = resourcePoints(int.Parse(request.query["blockId"])) });

			on<UpdateUserLoLaProtoRequest, UpdateUserLoLaProtoResponse>((request, response) => {
				Position at = position(request.userId);
				at.lo = request.lo; at.la = request.la; at.deviceLo = request.deviceLo; at.deviceLa = request.deviceLa;
				at.roadName = request.roadName;
				return response;
			});
			on<QueryUserLoLaProtoRequest, QueryUserLoLaProtoResponse>((request, response) => {
				Position at = position(request.targetUserId);
				response.lo = at.lo;
				response.la = at.la;
				response.validDueTime = at.dueTime > now() ? at.dueTime : 0;
				return response;
			});
			on<FlyProtoRequest, FlyProtoResponse>((request, response) => {
				Profile user = users[request.userId];
				Position at = position(request.userId);
				int wings;
				user.inventory.TryGetValue(wingProp, out wings);
				bool free = (request.option == FlyProtoRequest.FlyOption.TARGET_LOLA || request.option == FlyProtoRequest.FlyOption.TARGET_UNIQUE_POS) && request.freeWing;
				if (!free && wings < 1)
				{
					response.code = FlyProtoResponse.ResponseCode.NOT_ENOUGH_WING_RESOURCE;
					return response;
				}
				switch (request.option)
				{
					case FlyProtoRequest.FlyOption.TARGET_LOLA:
						at.lo = request.lo; at.la = request.la;
						break;
					case FlyProtoRequest.FlyOption.TARGET_UNIQUE_POS:
						// A building's brick (a minimap estate pin, the estate list), as UniquePosToLola gives it.
						LBSCoordinate brick = brickLola(request.blockId, request.brickX, request.brickY);
						at.lo = brick.lo; at.la = brick.la;
						break;
					case FlyProtoRequest.FlyOption.TARGET_USER_POSITION:
						Position target = position(request.targetUserId);
						at.lo = target.lo; at.la = target.la;
						break;
					default:
						// Somewhere else in the region: a few blocks away from where the user stands.
						at.lo += (random.NextDouble() < 0.5 ? -1 : 1) * (3 + random.Next(5)) * blockSize;
						at.la += (random.NextDouble() < 0.5 ? -1 : 1) * (3 + random.Next(5)) * blockSize;
						break;
				}
				if (!free)
					user.inventory[wingProp] = wings - 1;
				at.dueTime = now() + (long)flyTime.TotalMilliseconds;
				response.wingResource = new PropInfoProto { propId = wingProp, propCount = free ? wings : wings - 1 };
				return response;
			});
			on<CancelFlyProtoRequest, CancelFlyProtoResponse>((request, response) => {
				position(request.userId).dueTime = 0;
				return response;
			});

			// Players near me: the others whose position lies inside the asked box.
			on<QueryOtherUserListInOneBlockRequest, QueryOtherUserListInOneBlockResponse>((request, response) => {
				response.useridlist.AddRange(positions.Where(p => p.Key != request.userid && users.ContainsKey(p.Key)
					&& p.Value.lo >= request.startlo && p.Value.lo <= request.endlo && p.Value.la >= request.startla && p.Value.la <= request.endla)
					.Select(p => p.Key));
				return response;
			});
			on<QueryOtherUserProfileRequest, QueryOtherUserProfileResponse>((request, response) => {
				response.otherUserProfile = otherProfile(request.userid);
				return response;
			});
			on<QueryOtherUserProfileListProtoRequest, QueryOtherUserProfileListProtoResponse>((request, response) => {
				response.otherUserProfile.AddRange(request.userId.Select(otherProfile).Where(p => p != null));
				return response;
			});
			// A player's action goes to every other signed-in player; a move also moves the player here
			// and counts toward the go bar.
			on<BroadcastUserActionProtoRequest, BroadcastUserActionProtoResponse>((request, response) => {
				if (request.actionId == (int)PlayerActionBroadcast.kType.move && request.paramBuffer != null)
				{
					var move = new PlayerMoveBroadcast();
					move.deserializeParam(request.paramBuffer);
					Position at = position(request.actor);
					goState(request.actor).distance += (int)metres(request.fromLo, request.fromLa, move.dstLola.lo, move.dstLola.la);
					at.lo = move.dstLola.lo;
					at.la = move.dstLola.la;
				}
				var push = new UserActionProtoAgentServerPush { code = UserActionProtoAgentServerPush.ResponseCode.SUCCESS,
					userId = request.actor, actionId = request.actionId, paramBuffer = request.paramBuffer };
				foreach (string userId in clients.Keys.Where(id => id != request.sender).ToList())
					pushLater(userId, HmmSocketMessage.MessageType.UserActionServerPush, push);
				return response;
			});

			on<QueryUserGoDistanceProtoRequest, QueryUserGoDistanceProtoResponse>((request, response) => {
				GoState go = goState(request.userId);
				response.distance = Math.Min(go.distance, goDistanceMax);
				response.distanceMax = goDistanceMax;
				response.rewardCount = go.rewards;
				response.rewardPrice.AddRange(goRewards);
				return response;
			});
			on<FinishUserGoDistanceProtoRequest, FinishUserGoDistanceProtoResponse>((request, response) => {
				GoState go = goState(request.userId);
				Profile user = users[request.userId];
				if (go.rewards >= goRewards.Length)
					response.code = FinishUserGoDistanceProtoResponse.ResponseCode.EXCCED_REWARD_COUNT_MAX;
				else if (go.distance < goDistanceMax)
					response.code = FinishUserGoDistanceProtoResponse.ResponseCode.NOT_ENOUGH_DISTANCE_TO_FINISH;
				else
				{
					response.rewardCube = goRewards[go.rewards++];
					go.distance = 0;
					user.cube += response.rewardCube;
					response.userCube = user.cube;
				}
				return response;
			});

			// The NPCs of the blocks: each NPC of the client's table with a type stands in the blocks whose id
			// gives its place in the table, on a brick its block id picks.
			on<QueryNpcProtoRequest, QueryNpcProtoResponse>((request, response) => {
				List<int> npcs = blockNpcs();
				foreach (int blockId in request.blockId)
				{
					var random = new Random(blockId + 2);
					int npcId = npcs[blockId % npcs.Count];
					response.worldNpc.Add(new NpcInfoProto { npcId = npcId, regionIndex = request.regionIndex, blockId = blockId,
						brickX = offRoad(random), brickZ = offRoad(random) });
				}
				return response;
			});

			// The minimap: the region's picture, a square of miniMapSize degrees around where the user stands.
			route("map/v1/minimap", request => "minimap");
			on<QueryMiniMapProtoRequest, QueryMiniMapProtoResponse>((request, response) => {
				Position at = position(request.userId);
				response.startLo = Math.Floor(at.lo / miniMapSize) * miniMapSize;
				response.startLa = Math.Floor(at.la / miniMapSize) * miniMapSize;
				response.endLo = response.startLo + miniMapSize;
				response.endLa = response.startLa + miniMapSize;
				response.mapUrl = string.Format("http://{0}:{1}/map/v1/minimap", host, mapPort);
				return response;
			});
			// The region's hot estates for the minimap's pins: its players' buildings (not the communal ones), the highest levels first.
			on<QueryTopBuildingCollectionProtoRequest, QueryTopBuildingCollectionProtoResponse>((request, response) => {
				response.buildingList.AddRange(buildings.Where(b => b.regionIndex == request.regionIndex && b.owner.Length > 0).OrderByDescending(b => b.level).Select(buildingProto));
				return response;
			});

			on<QueryUserMapPointListProtoRequest, QueryUserMapPointListProtoResponse>((request, response) => {
				HashSet<string> collected;
				if (collectedPoints.TryGetValue(request.userId, out collected))
					response.resourcePointId.AddRange(collected);
				return response;
			});
			on<CollectMapResourceProtoRequest, CollectMapResourceProtoResponse>((request, response) => {
				Profile user = users[request.userId];
				HashSet<string> collected;
				if (!collectedPoints.TryGetValue(request.userId, out collected))
					collectedPoints[request.userId] = collected = new HashSet<string>();
				if (!collected.Add(request.resPointId))
				{
					response.code = CollectMapResourceProtoResponse.ResponseCode.EXCEED_COLLECT_LIMIT;
					return response;
				}
				// The point's type picks the prop: the n-th prop of the table that collecting gives.
				int propId = collectedProps()[(request.type - 1) % collectedProps().Count];
				int count;
				user.inventory.TryGetValue(propId, out count);
				user.inventory[propId] = count + 1;
				response.propReward = new PropInfoProto { propId = propId, propCount = 1 };
				response.userInventory.AddRange(user.props());
				return response;
			});
		}

		/// <summary>
		/// A throw's answer with the shoot-money incident when the user's throws reach it: diamonds (prop 3)
		/// added to the user, the answer's diamonds counting them; no incident otherwise.
		/// </summary>
		ThrowMoneyProtoResponse shootMoneyIncident(ThrowMoneyProtoRequest request, ThrowMoneyProtoResponse response)
		{
			Profile user;
			response.propReward = null;
			if (request.userId == null || !users.TryGetValue(request.userId, out user))
				return response;
			int count;
			throwsToIncident.TryGetValue(user.userId, out count);
			throwsToIncident[user.userId] = ++count % shootMoneyIncidentEvery;
			if (count >= shootMoneyIncidentEvery)
			{
				user.diamond += shootMoneyIncidentDiamonds;
				response.propReward = new PropInfoProto { propId = 3, propCount = shootMoneyIncidentDiamonds };
			}
			response.diamond = user.diamond;
			return response;
		}

		/// <summary>The middle of a brick of a block, as UniquePosToLola answers it.</summary>
		public static LBSCoordinate brickLola(int blockId, int brickX, int brickZ)
		{
			return new LBSCoordinate(blockId % blocksPerRow * blockSize - 180 + (brickX + 0.5) * blockSize / MapBlock.xWidth,
				blockId / blocksPerRow * blockSize - 90 + (brickZ + 0.5) * blockSize / MapBlock.zWidth);
		}

		/// <summary>The id of the block at a position, as map/v1/position numbers them.</summary>
		public static int blockAt(double lo, double la)
		{
			return (int)Math.Floor((la + 90) / blockSize) * blocksPerRow + (int)Math.Floor((lo + 180) / blockSize);
		}

		GoState goState(string userId)
		{
			GoState go;
			if (!goStates.TryGetValue(userId, out go))
				goStates[userId] = go = new GoState();
			return go;
		}

		OtherUserProfileProto otherProfile(string userId)
		{
			Profile user;
			if (userId == null || !users.TryGetValue(userId, out user))
				return null;
			return new OtherUserProfileProto { userId = user.userId, name = user.name, sex = user.sex, level = user.level,
				career = new CareerInfoProto { careerId = user.careerId, careerColor = 1 }, roadName = position(userId).roadName ?? string.Empty,
				guild = string.Empty, guildName = string.Empty };
		}

		/// <summary>A push sent once the current answer is out, on another thread (push takes the server's lock).</summary>
		void pushLater(string userId, HmmSocketMessage.MessageType kind, object message)
		{
			System.Threading.ThreadPool.QueueUserWorkItem(_ => push(userId, kind, message));
		}

		/// <summary>The distance between two positions on the earth, in metres.</summary>
		static double metres(double lo1, double la1, double lo2, double la2)
		{
			double toRadians = Math.PI / 180, dLa = (la2 - la1) * toRadians, dLo = (lo2 - lo1) * toRadians;
			double a = Math.Sin(dLa / 2) * Math.Sin(dLa / 2) + Math.Cos(la1 * toRadians) * Math.Cos(la2 * toRadians) * Math.Sin(dLo / 2) * Math.Sin(dLo / 2);
			return 6371000 * 2 * Math.Atan2(Math.Sqrt(a), Math.Sqrt(1 - a));
		}

		Position position(string userId)
		{
			Position at;
			if (userId == null)
				return new Position();
			if (!positions.TryGetValue(userId, out at))
				positions[userId] = at = new Position();
			return at;
		}


		/// <summary>A block's landforms: a few decorations off the roads and a road plate on each road.</summary>
		static List<LandformJson> landforms(int blockId)
		{
			var random = new Random(blockId);
			var list = new List<LandformJson>();
			for (int i = 0; i < 3; i++)
				list.Add(new LandformJson { id = 1 + random.Next(5), x = offRoad(random), z = offRoad(random), r = random.Next(4) });
			list.Add(new LandformJson { id = 100001, x = roadLine, z = random.Next(MapBlock.zWidth), r = 2 });
			list.Add(new LandformJson { id = 100002, x = random.Next(MapBlock.xWidth), z = roadLine, r = 0 });
			return list;
		}

		/// <summary>A block's resource points, one of each type, one in each quarter of the block; a point's id names its block.</summary>
		static List<ResourcePointJson> resourcePoints(int blockId)
		{
			var random = new Random(blockId + 1);
			return Enumerable.Range(1, 4).Select(type => new ResourcePointJson {
				id = blockId + "-" + type, type = type,
				x = (type % 2 == 1 ? 2 : MapBlock.xWidth - 5) + random.Next(3), z = (type <= 2 ? 2 : MapBlock.zWidth - 5) + random.Next(3) }).ToList();
		}

		static int offRoad(Random random)
		{
			int at = random.Next(MapBlock.xWidth - 1);
			return at < roadLine ? at : at + 1;
		}

		/// <summary>The NPCs that stand in the blocks: those of the client's NPC table with a type.</summary>
		static List<int> blockNpcs()
		{
			string[] lines = File.ReadAllLines(Path.Combine(UnityEngine.Host.resourcesRoot, "CommonData", "NpcSetting.csv"));
			string[] header = lines[0].Split(',');
			int id = Array.IndexOf(header, "npcId"), type = Array.IndexOf(header, "npcType");
			return lines.Skip(1).Select(line => line.Split(',')).Where(cells => cells.Length > type && cells[type] != "0")
				.Select(cells => int.Parse(cells[id])).ToList();
		}

		/// <summary>The props that collecting a resource point gives, as the client's prop table says.</summary>
		static List<int> collectedProps()
		{
			string[] lines = File.ReadAllLines(Path.Combine(UnityEngine.Host.resourcesRoot, "CommonData", "Prop.csv"));
			string[] header = lines[0].Split(',');
			int id = Array.IndexOf(header, "id"), way = Array.IndexOf(header, "GetWay1");
			return lines.Skip(1).Select(line => line.Split(','))
				.Where(cells => cells.Length > way && cells[way] == "prop_getway_collect").Select(cells => int.Parse(cells[id])).ToList();
		}
	}
}
