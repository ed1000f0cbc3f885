// Stand-in for the game's servers: production at home: the workbenches (producing a prop, its
// collection, upgrading the bench, either finished early for diamonds), the cats placed in the
// room and the money cat's coins.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using ZalteNo;

namespace GameServer
{
	public partial class Server
	{
		/// <summary>A workbench's timers: what it produces until when, and its upgrade.</summary>
		public class Bench
		{
			public int producingProp;
			public int producingNumber;
			public long prodDueTime;
			public int prodTotalTime;
			public bool upgrading;
			public long upgradeDueTime;
			public int upgradeTotalTime;
		}

		/// <summary>Each workbench, by owner and the bench's unique id ("owner/furnitureId/100").</summary>
		public readonly Dictionary<string, Bench> benches = new Dictionary<string, Bench>();
		/// <summary>When each user's money cat last gave its coins (milliseconds since 1970), by user id.</summary>
		public readonly Dictionary<string, long> moneyCatCollected = new Dictionary<string, long>();

		public Bench bench(string owner, int furnitureId)
		{
			Bench found;
			string key = owner + "/" + furnitureId / 100;
			if (!benches.TryGetValue(key, out found))
				benches[key] = found = new Bench();
			return found;
		}

		/// <summary>The room's functional item with the unique id of furnitureId (its id less the level), or null.</summary>
		UserRoomInteriorProto.InteriorPartProto functionalItem(string owner, int buildingType, int furnitureId)
		{
			return room(owner, buildingType).functionalItems.FirstOrDefault(f => f.id / 100 == furnitureId / 100);
		}

		/// <summary>Diamonds for the time left until dueTime, as the client prices it (Utils.leftTimeToDiamond).</summary>
		static int diamondsFor(long dueTime)
		{
			return (int)Math.Ceiling(Math.Max(0, dueTime - now()) / 1000.0 / 30.0);
		}

		/// <summary>What a prop table row asks for to make it (Rsc1..4 and their numbers), times the number made.</summary>
		static List<PropInfoProto> consume(Hashtable prop, int times)
		{
			var list = new List<PropInfoProto>();
			for (int i = 1; i <= 4; i++)
			{
				int id = prop.valueForKey<int>("Rsc" + i, 0), number = prop.valueForKey<int>("RscNumber" + i, 0);
				if (id != 0 && number != 0)
					list.Add(new PropInfoProto { propId = id, propCount = number * times });
			}
			return list;
		}

		static int has(Profile user, int propId)
		{
			switch (propId)
			{
				case 1: return (int)user.money;
				case 2: return user.cube;
				case 3: return user.diamond;
				default:
					int had;
					user.inventory.TryGetValue(propId, out had);
					return had;
			}
		}

		/// <summary>The money cat of a user's rooms (classify 99001), or null.</summary>
		UserRoomInteriorProto.InteriorPartProto moneyCat(string owner)
		{
			return rooms.Where(r => r.Key.StartsWith(owner + "/")).SelectMany(r => r.Value.functionalItems)
				.FirstOrDefault(f => Furniture.getClassify(f.id) == (int)Furniture.kClassify.moneyCat);
		}

		/// <summary>The Room/MoneyCat table's row of a level.</summary>
		static Hashtable moneyCatLevel(int level)
		{
			return table("Room/MoneyCat").FirstOrDefault(r => r.valueForKey<int>("catLevel", 0) == level) ?? new Hashtable();
		}

		/// <summary>
		/// The coins in the money cat's bubble: its hourly rate (as MoneyCatManager.getRate reckons it from the
		/// owner's reputation) for the hours since the last collection, up to the level's capacity.
		/// </summary>
		int moneyInBubble(string owner)
		{
			var cat = moneyCat(owner);
			long since;
			if (cat == null || !moneyCatCollected.TryGetValue(owner, out since))
				return 0;
			Hashtable row = moneyCatLevel(cat.id % 100);
			// The owner's reputation: as the profile gives it, else the luxury that the home's answers give as reputation.
			int reputation;
			if (!reputations.TryGetValue(owner, out reputation))
				reputation = room(owner, 30100).luxury();
			double rate = Math.Ceiling(Math.Pow(reputation, row.valueForKey<float>("factor", 0)) * row.valueForKey<int>("catBasis", 0) / 24.0);
			return (int)Math.Min(row.valueForKey<int>("catCapacity", 0), rate * (now() - since) / 3600000);
		}

		partial void addProduction()
		{
			// The money cat's upgrade goes under a kind whose name is not its message classes' (UpgradeFuntionalItem...).
			lock (protoTypes)
				if (!protoTypes.ContainsKey("UpgradeFuntionalItemRequest"))
				{
					protoTypes["UpgradeFuntionalItemRequest"] = typeof(UpgradeFunctionalItemProtoRequest);
					protoTypes["UpgradeFuntionalItemResponse"] = typeof(UpgradeFunctionalItemProtoResponse);
				}
			// A cat is summoned into the room once the user's level reaches the Room/Cat table's unlock level;
			// it comes from no inventory, so the home's placing takes the one given here.
			Handler put = handlers[typeof(PutFurnitureProtoRequest)];
			handlers[typeof(PutFurnitureProtoRequest)] = (message, response) => {
				var request = (PutFurnitureProtoRequest)message;
				Profile user = users[request.userId];
				Hashtable cat = table("Room/Cat").FirstOrDefault(c => c.valueForKey<int>("uniqueId", 0) == request.id / 100);
				if (cat != null && user.level >= cat.valueForKey<int>("unlockLevel", 99)
					&& !room(request.userId, request.buildingType).functionalItems.Any(f => f.id / 100 == request.id / 100))
				{
					give(user, request.id);
					if (Furniture.getClassify(request.id) == (int)Furniture.kClassify.moneyCat)
						moneyCatCollected[request.userId] = now();
				}
				return put(message, response);
			};
			on<QueryMoneyCatProtoRequest, QueryMoneyCatProtoResponse>((request, response) => {
				response.moneyInBubble = moneyInBubble(request.homeOwnerId);
				return response;
			});
			on<CollectMoneyProtoRequest, CollectMoneyProtoResponse>((request, response) => {
				Profile user = users[request.userId];
				response.collectMoney = moneyInBubble(request.userId);
				user.money += response.collectMoney;
				moneyCatCollected[request.userId] = now();
				response.userMoney = user.money;
				return response;
			});
			// Upgrading the money cat: the price that MoneyCatPanel shows (the table's row of the cat's level), the
			// room level the next level's row asks for.
			on<UpgradeFunctionalItemProtoRequest, UpgradeFunctionalItemProtoResponse>((request, response) => {
				Profile user = users[request.userId];
				var home = rooms.Where(r => r.Key.StartsWith(request.userId + "/")).Select(r => r.Value)
					.FirstOrDefault(r => r.functionalItems.Any(f => f.id == request.id));
				int price = moneyCatLevel(request.id % 100).valueForKey<int>("catUpgradePrice", 0);
				if (home == null || home.level < moneyCatLevel(request.id % 100 + 1).valueForKey<int>("catUnlockHomeLevel", 99))
					response.code = UpgradeFunctionalItemProtoResponse.ResponseCode.NOT_ENOUGH_HOME_LEVEL;
				else if (user.cube < price)
					response.code = UpgradeFunctionalItemProtoResponse.ResponseCode.NOT_ENOUGH_CUBE;
				else
				{
					user.cube -= price;
					home.functionalItems.First(f => f.id == request.id).id++;
					response.luxury = response.reputation = home.luxury();
				}
				response.cube = user.cube;
				return response;
			});

			on<QueryWorkbenchProtoRequest, QueryWorkbenchProtoResponse>((request, response) => {
				Bench found = bench(request.userId, request.workbenchModelId);
				response.workbench = new WorkbenchInfoProto { modelId = request.workbenchModelId,
					resourceUnderProd = new PropInfoProto { propId = found.producingProp, propCount = found.producingNumber },
					prodDueTime = found.prodDueTime, prodTotalTime = found.prodTotalTime,
					upgrading = found.upgrading, upgradeDueTime = found.upgradeDueTime, upgradeTotalTime = found.upgradeTotalTime };
				return response;
			});
			on<ProduceInManufactureProtoRequest, ProduceInManufactureProtoResponse>((request, response) => {
				Profile user = users[request.userId];
				Bench found = bench(request.userId, request.workbenchModelId);
				// The bench's list (Room/Workbench/WorkbenchProduceList_<classify>) gives the number made, the prop table what it takes and how long.
				Hashtable listed = table("Room/Workbench/WorkbenchProduceList_" + Furniture.getClassify(request.workbenchModelId))
					.FirstOrDefault(p => p.valueForKey<int>("propId", 0) == request.resourceId);
				Hashtable prop = table("Prop").FirstOrDefault(p => p.valueForKey<int>("id", 0) == request.resourceId);
				if (listed == null || prop == null)
					response.code = ProduceInManufactureProtoResponse.ResponseCode.TARGET_RESOURCE_NOT_IN_PRODUCE_LIST;
				else if (found.producingProp != 0)
					response.code = ProduceInManufactureProtoResponse.ResponseCode.ONGOING_PRODUCE_EXIST;
				if (response.code != ProduceInManufactureProtoResponse.ResponseCode.SUCCESS)
					return response;
				int number = listed.valueForKey<int>("number", 1);
				var needs = consume(prop, number);
				var missing = needs.FirstOrDefault(n => has(user, n.propId) < n.propCount);
				if (missing != null)
				{
					response.code = missing.propId == 1 ? ProduceInManufactureProtoResponse.ResponseCode.RESOURCE_MONEY_IS_NOT_ENOUGH
						: missing.propId == 2 ? ProduceInManufactureProtoResponse.ResponseCode.RESOURCE_CUBE_IS_NOT_ENOUGH
						: ProduceInManufactureProtoResponse.ResponseCode.RESOURCE_INVENTORY_IS_NOT_ENOUGH;
					return response;
				}
				foreach (var need in needs)
					give(user, need.propId, -need.propCount);
				found.producingProp = request.resourceId;
				found.producingNumber = number;
				found.prodTotalTime = prop.valueForKey<int>("prodTime", 0);
				found.prodDueTime = now() + found.prodTotalTime * 1000L;
				response.prodDueTime = found.prodDueTime;
				response.prodTotalTime = found.prodTotalTime;
				response.resourceId = request.resourceId;
				response.userMoney = user.money;
				response.userCube = user.cube;
				response.userProp.AddRange(user.props());
				return response;
			});
			on<CollectProductionInManufactureProtoRequest, CollectProductionInManufactureProtoResponse>((request, response) => {
				Profile user = users[request.userId];
				Bench found = bench(request.userId, request.workbenchModelId);
				if (found.producingProp == 0)
					response.code = CollectProductionInManufactureProtoResponse.ResponseCode.RESOURCE_UNDER_PRODUCTION_IS_EMPTY;
				else if (!request.quickBuild && found.prodDueTime > now())
					response.code = CollectProductionInManufactureProtoResponse.ResponseCode.PRODUTION_DUETIME_NOT_ARRIVE;
				if (response.code != CollectProductionInManufactureProtoResponse.ResponseCode.SUCCESS)
					return response;
				if (request.quickBuild)
					user.diamond = Math.Max(0, user.diamond - diamondsFor(found.prodDueTime));
				give(user, found.producingProp, found.producingNumber);
				response.deltaProp.Add(new PropInfoProto { propId = found.producingProp, propCount = found.producingNumber });
				found.producingProp = found.producingNumber = found.prodTotalTime = 0;
				found.prodDueTime = 0;
				response.userDiamond = user.diamond;
				response.userProp.AddRange(user.props());
				return response;
			});
			on<UpgradeWorkbenchProtoRequest, UpgradeWorkbenchProtoResponse>((request, response) => {
				Profile user = users[request.userId];
				Bench found = bench(request.userId, request.workbenchModelId);
				// The upgrade table's row of the bench's classify: the cubes and seconds to the next level.
				Hashtable row = table("Room/Workbench/WorkbenchUpgrade").FirstOrDefault(r => r.valueForKey<int>("classify", 0) == Furniture.getClassify(request.workbenchModelId));
				int next = request.workbenchModelId % 100 + 1;
				int price = row == null ? 0 : row.valueForKey<int>("rscNumLv" + next, 0);
				// WorkbenchPanel offers no upgrade that the cubes can't pay; the reply has no refusal of its own for one.
				if (found.upgrading || price > user.cube)
				{
					response.code = UpgradeWorkbenchProtoResponse.ResponseCode.NONE;
					return response;
				}
				user.cube -= price;
				found.upgrading = true;
				found.upgradeTotalTime = row == null ? 0 : row.valueForKey<int>("timeLv" + next, 0);
				found.upgradeDueTime = now() + found.upgradeTotalTime * 1000L;
				response.upgradeDueTime = found.upgradeDueTime;
				response.upgradeTotalTime = found.upgradeTotalTime;
				response.userMoney = user.money;
				response.userCube = user.cube;
				return response;
			});
			on<FinishUpgradeWorkbenchProtoRequest, FinishUpgradeWorkbenchProtoResponse>((request, response) => {
				Profile user = users[request.userId];
				Bench found = bench(request.userId, request.workbenchModelId);
				var item = functionalItem(request.userId, request.buildingType, request.workbenchModelId);
				if (!found.upgrading || item == null)
					response.code = FinishUpgradeWorkbenchProtoResponse.ResponseCode.TARGET_WORKBENCH_NOT_FOUND;
				else if (request.quickBuild && found.upgradeDueTime <= now())
					response.code = FinishUpgradeWorkbenchProtoResponse.ResponseCode.NOT_NECESSARY_TO_QUICK_BUILD;
				else if (request.quickBuild && diamondsFor(found.upgradeDueTime) > user.diamond)
					response.code = FinishUpgradeWorkbenchProtoResponse.ResponseCode.NOT_ENOUGH_DIAMOND;
				else if (!request.quickBuild && found.upgradeDueTime > now())
					response.code = FinishUpgradeWorkbenchProtoResponse.ResponseCode.NOT_ARRIVE_FINISH_UPGRADE_DUETIME;
				if (response.code != FinishUpgradeWorkbenchProtoResponse.ResponseCode.SUCCESS)
					return response;
				if (request.quickBuild)
					user.diamond -= diamondsFor(found.upgradeDueTime);
				found.upgrading = false;
				found.upgradeDueTime = found.upgradeTotalTime = 0;
				// The next level is the next furniture id.
				item.id++;
				response.luxury = response.userReputation = room(request.userId, request.buildingType).luxury();
				response.userDiamond = user.diamond;
				return response;
			});
		}
	}
}
