// Stand-in for the game's servers: estates. Land auctions (one field a map block, put up when the
// block is first asked for), bids and taking back a lost bid's money, and the building store: every
// building on the map, built on a won field, upgraded, renamed, given a plate, moved or demolished.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using ZalteNo;

namespace GameServer
{
	public partial class Server
	{
		public class Auction
		{
			public string key;
			public int regionIndex, blockId, brickX, brickY, rank = 1;
			public int size = 22;
			public string name = "Open Field";
			public string curUserId = string.Empty, curUserName = string.Empty;
			public long startTime, dueTime;
			public int curPrice = 100, stepPrice = 50;
			/// <summary>Each bidder's bid; a bidder whose money went back is left out.</summary>
			public readonly Dictionary<string, int> bids = new Dictionary<string, int>();
		}

		public class Building
		{
			public int regionIndex, blockId, brickX, brickY, rotate;
			public string owner = string.Empty, name = string.Empty;
			public int type, level, size = 22, plateId;
			public long buildDueTime;
			public bool constructing;
			public List<BuildingBrickProtoResponse> boxes = new List<BuildingBrickProtoResponse>();
		}

		/// <summary>The auctions by key ("region-block-x-z").</summary>
		public readonly Dictionary<string, Auction> auctions = new Dictionary<string, Auction>();
		/// <summary>The building store: every building that stands on the map.</summary>
		public readonly List<Building> buildings = new List<Building>();
		/// <summary>Each user's auction (the one they bid on last), by userId; none is "0-0".</summary>
		public readonly Dictionary<string, string> userAuction = new Dictionary<string, string>();
		/// <summary>Each user's building slots beyond the first ones.</summary>
		public readonly Dictionary<string, int> unlockedBuildingSlots = new Dictionary<string, int>();
		const int buildingSlots = 2, slotUnlockPrice = 10;
		/// <summary>How long a field stays on sale, in milliseconds.</summary>
		public long auctionLength = 10 * 60 * 1000;

		static long nowMs() { return DateTimeOffset.UtcNow.ToUnixTimeMilliseconds(); }

		public Auction auctionIn(int regionIndex, int blockId)
		{
			string key = string.Format("{0}-{1}-10-10", regionIndex, blockId);
			Auction auction;
			// A block whose row and column are both odd puts up a big field (3x3, the guild hall's size).
			if (!auctions.TryGetValue(key, out auction) && !buildings.Any(b => b.blockId == blockId && b.brickX == 10 && b.brickY == 10))
				auctions[key] = auction = new Auction { key = key, regionIndex = regionIndex, blockId = blockId, brickX = 10, brickY = 10,
					size = blockId / blocksPerRow % 2 == 1 && blockId % blocksPerRow % 2 == 1 ? 33 : 22,
					startTime = nowMs() - 1000, dueTime = nowMs() + auctionLength };
			return auction;
		}

		public Building buildingAt(int blockId, int brickX, int brickY)
		{
			return buildings.FirstOrDefault(b => b.blockId == blockId && b.brickX == brickX && b.brickY == brickY);
		}

		AuctionInfoProtoResponse auctionProto(Auction a, string userId)
		{
			int mine;
			a.bids.TryGetValue(userId ?? string.Empty, out mine);
			return new AuctionInfoProtoResponse { auctionKey = a.key, regionIndex = a.regionIndex, blockId = a.blockId, brickX = a.brickX, brickY = a.brickY,
				rank = a.rank, size = a.size.ToString(), name = a.name, curUserId = a.curUserId, curUserName = a.curUserName, startTime = a.startTime,
				dueTime = a.dueTime, curPrice = a.curPrice, stepPrice = a.stepPrice, fixedPrice = 100, userBidPrice = mine };
		}

		BuildingInfoProtoResponse buildingProto(Building b)
		{
			var proto = new BuildingInfoProtoResponse { regionIndex = b.regionIndex, blockId = b.blockId, brickX = b.brickX, brickY = b.brickY,
				rotate = b.rotate, owner = b.owner, type = b.type, rank = 1, size = b.size.ToString(), name = b.name, level = b.level,
				buildDueTime = b.buildDueTime, constructing = b.constructing, plateId = b.plateId,
				lo = b.blockId % blocksPerRow * blockSize - 180 + (b.brickX + 0.5) * blockSize / 25,
				la = b.blockId / blocksPerRow * blockSize - 90 + (b.brickY + 0.5) * blockSize / 25 };
			proto.component.AddRange(b.boxes);
			return proto;
		}

		/// <summary>A row of the client's building-level table of an estate type (Estate/BuildingLevelData_TYPE.csv); none for a type
		/// that is no estate type (0: the build panel had none to pick), which has no table.</summary>
		static Dictionary<string, string> buildingLevel(int type, int level)
		{
			if (!readTable("Estate/RealEstateType").Any(row => row["typeId"] == type.ToString()))
				return null;
			return readTable("Estate/BuildingLevelData_" + type).FirstOrDefault(row => row["level"] == level.ToString());
		}

		/// <summary>The client's CommonData table as rows of column to text.</summary>
		static List<Dictionary<string, string>> readTable(string name)
		{
			string root = Environment.GetEnvironmentVariable("UNITY_RESOURCES");
			for (string dir = AppContext.BaseDirectory; root == null && dir != null; dir = Path.GetDirectoryName(dir))
				if (Directory.Exists(Path.Combine(dir, "src", "Resources")))
					root = Path.Combine(dir, "src", "Resources");
			for (string dir = Directory.GetCurrentDirectory(); root == null && dir != null; dir = Path.GetDirectoryName(dir))
				if (Directory.Exists(Path.Combine(dir, "src", "Resources")))
					root = Path.Combine(dir, "src", "Resources");
			string[] lines = File.ReadAllLines(Path.Combine(root, "CommonData", name + ".csv")).Where(l => l.Trim().Length > 0).ToArray();
			string[] head = lines[0].Split(',');
			return lines.Skip(1).Select(l => l.Split(',')).Select(cells => head.Select((h, i) => new { h, v = i < cells.Length ? cells[i] : string.Empty })
				.ToDictionary(p => p.h, p => p.v)).ToList();
		}

		/// <summary>Takes the props a building level costs (prop 1 is coins, 2 cubes); false, taking nothing, when short.</summary>
		static bool payFor(Profile user, Dictionary<string, string> level)
		{
			var cost = new List<KeyValuePair<int, int>>();
			for (int i = 1; i <= 4; i++)
			{
				int id = int.Parse(level["propId" + i]), count = int.Parse(level["propNum" + i]);
				if (id > 0 && count > 0)
					cost.Add(new KeyValuePair<int, int>(id, count));
			}
			Func<int, long> has = id => id == 1 ? user.money : id == 2 ? user.cube : user.inventory.ContainsKey(id) ? user.inventory[id] : 0;
			if (cost.Any(c => has(c.Key) < c.Value))
				return false;
			foreach (var c in cost)
			{
				if (c.Key == 1) user.money -= c.Value;
				else if (c.Key == 2) user.cube -= c.Value;
				else user.inventory[c.Key] -= c.Value;
			}
			return true;
		}

		int buildingNumMax(string userId)
		{
			int more;
			unlockedBuildingSlots.TryGetValue(userId, out more);
			return buildingSlots + more;
		}

		string auctionOf(string userId)
		{
			string key;
			return userId != null && userAuction.TryGetValue(userId, out key) ? key : "0-0";
		}

		partial void addEstates()
		{
			// Request kinds whose names carry "Proto", or name another message class than their own.
			protoTypes["QueryOneAuctionProtoRequest"] = typeof(QueryOneAuctionProtoRequest);
			responseTypes["QueryOneAuctionProtoResponse"] = typeof(QueryOneAuctionProtoResponse);
			protoTypes["QueryBuildingCollectionInOneBlockRequest"] = typeof(QueryBuildingCollectionProtoRequest);
			responseTypes["QueryBuildingCollectionInOneBlockResponse"] = typeof(QueryBuildingCollectionProtoResponse);

			// The communal buildings of the region (1, the map's) stand where the client's Communal table puts them, of their type's size.
			List<Dictionary<string, string>> estateTypes = readTable("Estate/RealEstateType");
			foreach (Dictionary<string, string> row in readTable("Estate/Communal_1"))
				buildings.Add(new Building { regionIndex = 1, blockId = int.Parse(row["blockId"]), brickX = int.Parse(row["brickX"]), brickY = int.Parse(row["brickZ"]),
					type = int.Parse(row["estateType"]), level = 1, name = row["name"],
					size = int.Parse(estateTypes.First(t => t["typeId"] == row["estateType"])["size"]) });

			// The profile carries the user's auction.
			around<QueryUserProfileRequest, QueryUserProfileResponse>((request, response) => {
				response.auctionKey = auctionOf(request.userId);
				return response;
			});

			on<QueryAuctionCollectionProtoRequest, QueryAuctionCollectionProtoResponse>((request, response) => {
				auctionIn(request.regionIndex, request.blockId);
				IEnumerable<Auction> list = auctions.Values.Where(a => a.regionIndex == request.regionIndex);
				if (request.queryType == QueryAuctionCollectionProtoRequest.AuctionQueryType.ONSALE)
					list = list.Where(a => a.blockId == request.blockId && !(a.dueTime < nowMs() && a.curUserId.Length == 0));
				else
					list = list.Where(a => a.dueTime > nowMs());
				if (request.queryType == QueryAuctionCollectionProtoRequest.AuctionQueryType.CHEAP)
					list = list.OrderBy(a => a.curPrice);
				else if (request.queryType == QueryAuctionCollectionProtoRequest.AuctionQueryType.HOT)
					list = list.OrderByDescending(a => a.bids.Count);
				response.auctions.AddRange(list.Select(a => auctionProto(a, request.userId)));
				return response;
			});
			on<QueryOneAuctionProtoRequest, QueryOneAuctionProtoResponse>((request, response) => {
				Auction auction;
				if (auctions.TryGetValue(request.auctionKey ?? string.Empty, out auction))
					response.auction = auctionProto(auction, request.userId);
				return response;
			});
			on<BidPriceInAuctionProtoRequest, BidPriceInAuctionProtoResponse>((request, response) => {
				Profile user = users[request.userId];
				Auction auction = auctions[request.auctionKey];
				int mine;
				auction.bids.TryGetValue(user.userId, out mine);
				if (auction.dueTime < nowMs())
					response.code = BidPriceInAuctionProtoResponse.ResponseCode.OVERTIME;
				else if (buildings.Count(b => b.owner == user.userId) >= buildingNumMax(user.userId))
					response.code = BidPriceInAuctionProtoResponse.ResponseCode.NOT_ENOUGH_BUILDING_SLOT;
				else if (request.bidPrice < auction.curPrice + auction.stepPrice || user.money < request.bidPrice - mine)
					response.code = BidPriceInAuctionProtoResponse.ResponseCode.NOT_ENOUGH_MONEY;
				else
				{
					// A bid in another auction gives the money of the earlier one back.
					Auction earlier;
					if (auctions.TryGetValue(auctionOf(user.userId), out earlier) && earlier != auction && earlier.curUserId != user.userId
						&& earlier.bids.ContainsKey(user.userId))
					{
						user.money += earlier.bids[user.userId];
						earlier.bids.Remove(user.userId);
					}
					user.money -= request.bidPrice - mine;
					auction.bids[user.userId] = request.bidPrice;
					auction.curPrice = request.bidPrice;
					auction.curUserId = user.userId;
					auction.curUserName = user.name;
					userAuction[user.userId] = auction.key;
				}
				response.auction = auctionProto(auction, user.userId);
				response.userMoney = user.money;
				return response;
			});
			on<GetBackUserAuctionMoneyProtoRequest, GetBackUserAuctionMoneyProtoResponse>((request, response) => {
				Profile user = users[request.userId];
				Auction auction;
				if (!auctions.TryGetValue(request.auctionKey ?? string.Empty, out auction))
					response.code = GetBackUserAuctionMoneyProtoResponse.ResponseCode.WRONG_AUCTION_KEY;
				else if (auction.dueTime > nowMs())
					response.code = GetBackUserAuctionMoneyProtoResponse.ResponseCode.GETBACK_BEFORE_DUETIME;
				else if (!auction.bids.ContainsKey(user.userId) || auction.curUserId == user.userId)
					response.code = GetBackUserAuctionMoneyProtoResponse.ResponseCode.REPEATED_GETBACK_ERROR;
				else
				{
					user.money += auction.bids[user.userId];
					auction.bids.Remove(user.userId);
					userAuction.Remove(user.userId);
				}
				response.userMoneyAfterGetBack = user.money;
				return response;
			});
			on<UniquePosToLolaProtoRequest, UniquePosToLolaProtoResponse>((request, response) => {
				LBSCoordinate brick = brickLola(request.blockId, request.brickX, request.brickZ);
				response.lo = brick.lo;
				response.la = brick.la;
				return response;
			});

			// The building store.
			on<QueryBuildingCollectionProtoRequest, QueryBuildingCollectionProtoResponse>((request, response) => {
				response.buildingList.AddRange(buildings.Where(b => b.regionIndex == request.regionIndex && b.blockId == request.blockId).Select(buildingProto));
				return response;
			});
			on<QueryOneBuildingProtoRequest, QueryOneBuildingProtoResponse>((request, response) => {
				Building building = buildingAt(request.blockId, request.brickX, request.brickY);
				if (building == null)
					response.code = QueryOneBuildingProtoResponse.ResponseCode.BUILDING_NOT_FOUND;
				else
					response.building = buildingProto(building);
				response.currentDbTime = nowMs();
				return response;
			});
			on<QueryUserBuildingCollectionProtoRequest, QueryUserBuildingCollectionProtoResponse>((request, response) => {
				response.userBuildings.AddRange(buildings.Where(b => b.owner == request.userId).Select(buildingProto));
				response.buildingNumMax = buildingNumMax(request.userId);
				response.buildingNumUnlockPrice = slotUnlockPrice;
				return response;
			});
			on<UnlockBuildingProtoRequest, UnlockBuildingProtoResponse>((request, response) => {
				Profile user = users[request.userId];
				if (user.diamond < slotUnlockPrice)
					response.code = UnlockBuildingProtoResponse.ResponseCode.NOT_ENOUGH_DIAMOND;
				else
				{
					user.diamond -= slotUnlockPrice;
					unlockedBuildingSlots[user.userId] = buildingNumMax(user.userId) - buildingSlots + 1;
				}
				response.userDiamond = user.diamond;
				response.buildingNumMax = buildingNumMax(user.userId);
				response.buildingNumUnlockPrice = slotUnlockPrice;
				return response;
			});
			// Building a new one (on the won field of the auction named) or the next level of one that stands.
			on<DoBuildProtoRequest, DoBuildProtoResponse>((request, response) => {
				Profile user = users[request.userId];
				Building building = buildingAt(request.blockId, request.brickX, request.brickY);
				int level = building == null ? 1 : building.level + 1;
				Dictionary<string, string> cost = buildingLevel(request.type, level);
				Auction won;
				if (building == null && (!auctions.TryGetValue(request.auctionKey ?? string.Empty, out won) || won.curUserId != user.userId || won.dueTime > nowMs()))
					response.code = DoBuildProtoResponse.ResponseCode.EXCEED_BUILDING_COUNT_LIMIT_IN_ALL;
				else if (cost == null)
					response.code = DoBuildProtoResponse.ResponseCode.EXCEED_BUILDING_LIMIT_FOR_SPECIFIC_TYPE;
				else if (!payFor(user, cost))
					response.code = DoBuildProtoResponse.ResponseCode.NOT_ENOUGH_PROP;
				else
				{
					if (building == null)
					{
						won = auctions[request.auctionKey];
						buildings.Add(building = new Building { regionIndex = won.regionIndex, blockId = won.blockId, brickX = won.brickX, brickY = won.brickY,
							owner = user.userId, size = won.size });
						auctions.Remove(won.key);
						userAuction.Remove(user.userId);
					}
					// The level goes up when the build finishes; while it is built the building keeps the one it has.
					building.type = request.type;
					building.constructing = true;
					building.buildDueTime = nowMs() + long.Parse(cost["buildTime"]) * 1000;
					response.buildingInfoResponse = buildingProto(building);
				}
				response.userCubeAfterBuild = user.cube;
				response.userProp.AddRange(user.props());
				response.reputation = reputationOf(user.userId);
				return response;
			});
			on<FinishBuildProtoRequest, FinishBuildProtoResponse>((request, response) => {
				Profile user = users[request.userId];
				Building building = buildingAt(request.blockId, request.brickX, request.brickY);
				if (building == null || building.owner != user.userId)
					response.code = FinishBuildProtoResponse.ResponseCode.NONE;
				else if (!request.quickBuild && building.buildDueTime > nowMs())
					response.code = FinishBuildProtoResponse.ResponseCode.CURRENT_TIME_BEFORE_BUILD_DUETIME;
				else
				{
					// A quick finish costs a diamond a started 30 seconds left (the client's Utils.leftTimeToDiamond).
					int price = request.quickBuild ? (int)Math.Max(0, (building.buildDueTime - nowMs() + 29999) / 30000) : 0;
					if (user.diamond < price)
						response.code = FinishBuildProtoResponse.ResponseCode.NONE;
					else
					{
						user.diamond -= price;
						building.level++;
						// Its room (a villa's home) is of the building's level.
						room(user.userId, building.type).level = building.level;
						building.constructing = false;
						// A new villa is built of the free outside boxes (its door) on the ground.
						if (building.type == 30100 && building.boxes.Count == 0)
							building.boxes.AddRange(readTable("Exterial/VillaExteria").Where(row => row["roomPrice"] == "0").Select(row =>
								new BuildingBrickProtoResponse { modelId = int.Parse(row["modelId"]), classify = int.Parse(row["roomType"]) }));
						// A new villa's room holds the money cat from the start (the Room/Cat table's, at level 1), unless one of the user's rooms has it.
						if (building.type == 30100 && building.level == 1 && moneyCat(user.userId) == null)
						{
							room(user.userId, building.type).functionalItems.Add(new UserRoomInteriorProto.InteriorPartProto { x = 1, z = 1,
								id = table("Room/Cat").Select(c => c.valueForKey<int>("uniqueId", 0) * 100 + 1).First(id => Furniture.getClassify(id) == (int)Furniture.kClassify.moneyCat) });
							moneyCatCollected[user.userId] = now();
						}
						// A new shop's room holds the production workbench whose produce its shopkeeper sells: level 1 of the
						// Room/Workbench/WorkbenchUpgrade table's bench, whose produce list the data holds.
						if (building.type == 30200 && building.level == 1)
						{
							int bench = table("Room/Workbench/WorkbenchUpgrade").First().valueForKey<int>("classify", 0) * 10000 + 1;
							if (functionalItem(user.userId, building.type, bench) == null)
								room(user.userId, building.type).functionalItems.Add(new UserRoomInteriorProto.InteriorPartProto { x = 2, z = 2, id = bench });
						}
						building.buildDueTime = 0;
					}
				}
				response.userDiamond = user.diamond;
				response.reputation = reputationOf(user.userId);
				return response;
			});
			on<RenameBuildingProtoRequest, RenameBuildingProtoResponse>((request, response) => {
				Building building = buildingAt(request.blockId, request.brickX, request.brickY);
				if (building == null || building.owner != request.userId)
					response.code = RenameBuildingProtoResponse.ResponseCode.NONE;
				else
					building.name = request.name;
				return response;
			});
			on<ChangeBuildingPlateProtoRequest, ChangeBuildingPlateProtoResponse>((request, response) => {
				Profile user = users[request.userId];
				Building building = buildingAt(request.blockId, request.brickX, request.brickZ);
				Dictionary<string, string> plate = readTable("BuildingPlate").FirstOrDefault(row => row["id"] == request.plate.ToString());
				if (building == null || plate == null)
					response.code = ChangeBuildingPlateProtoResponse.ResponseCode.TARGET_PLATE_NOT_EXIST;
				else if (building.plateId == request.plate)
					response.code = ChangeBuildingPlateProtoResponse.ResponseCode.CHANGE_TO_SAME_PLATE;
				else if (user.diamond < int.Parse(plate["price"]))
					response.code = ChangeBuildingPlateProtoResponse.ResponseCode.NOT_ENOUGH_DIAMOND;
				else
				{
					user.diamond -= int.Parse(plate["price"]);
					building.plateId = request.plate;
				}
				response.userDiamond = user.diamond;
				return response;
			});
			on<MoveBuildingProtoRequest, MoveBuildingProtoResponse>((request, response) => {
				Building one = buildingAt(request.buildingOneBlockId, request.buildingOneBrickX, request.buildingOneBrickZ);
				Building two = buildingAt(request.buildingTwoBlockId, request.buildingTwoBrickX, request.buildingTwoBrickZ);
				if (one != null && two != null)
				{
					// The two swap places.
					var place = new { one.regionIndex, one.blockId, one.brickX, one.brickY };
					one.regionIndex = two.regionIndex; one.blockId = two.blockId; one.brickX = two.brickX; one.brickY = two.brickY;
					two.regionIndex = place.regionIndex; two.blockId = place.blockId; two.brickX = place.brickX; two.brickY = place.brickY;
				}
				response.userDiamond = users[request.userId].diamond;
				return response;
			});
			on<DestroyBuildingProtoRequest, DestroyBuildingProtoResponse>((request, response) => {
				Building building = buildingAt(request.blockId, request.brickX, request.brickZ);
				if (building != null && building.owner == request.userId)
					buildings.Remove(building);
				response.userDiamond = users[request.userId].diamond;
				return response;
			});

			// The building's outside, box by box.
			on<BuyUserHomeExteriorProtoRequest, BuyUserHomeExteriorProtoResponse>((request, response) => {
				Building building = buildingAt(request.blockId, request.brickX, request.brickZ);
				if (building != null)
					building.boxes.Add(new BuildingBrickProtoResponse { x = request.x, y = request.y, z = request.z, r = request.r, modelId = request.modelId, classify = request.classify });
				response.diamond = users[request.userId].diamond;
				return response;
			});
			on<DeleteUserHomeExteriorProtoRequest, DeleteUserHomeExteriorProtoResponse>((request, response) => {
				Building building = buildingAt(request.blockId, request.brickX, request.brickZ);
				if (building != null)
					building.boxes.RemoveAll(b => b.x == request.x && b.y == request.y && b.z == request.z && b.modelId == request.modelId);
				return response;
			});
			on<ChangeUserHomeDoorExteriorProtoRequest, ChangeUserHomeDoorExteriorProtoResponse>((request, response) => {
				Building building = buildingAt(request.blockId, request.brickX, request.brickZ);
				BuildingBrickProtoResponse door = building == null ? null : building.boxes.FirstOrDefault(b => b.x == request.x && b.y == request.y && b.z == request.z);
				if (door != null)
					door.modelId = request.modelId;
				response.diamond = users[request.userId].diamond;
				return response;
			});
			on<RearrangeUserHomeExteriorProtoRequest, RearrangeUserHomeExteriorProtoResponse>((request, response) => {
				Building building = buildingAt(request.blockId, request.brickX, request.brickZ);
				if (building != null)
					building.boxes = request.userExteriorBricks.ToList();
				return response;
			});
		}
	}
}
