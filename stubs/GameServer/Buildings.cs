// Stand-in for the game's servers: what stands in the buildings of the map beyond the building
// store (Estates.cs): the shops' shopkeepers (stock slots, what is on sale, takings) and buying
// from them; the guilds' power sent to occupy a communal building; the price of a building's
// exteriors.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using ZalteNo;

namespace GameServer
{
	public partial class Server
	{
		public class Shop
		{
			/// <summary>The takings not yet collected by the owner.</summary>
			public int earnings;
			/// <summary>The stock slots: unlockCondition above zero is a locked slot and its diamond price; slotProp holds the stock, count 0 when empty.</summary>
			public readonly List<ManufactureShopSlotInfoProto> slots = new List<ManufactureShopSlotInfoProto> {
				new ManufactureShopSlotInfoProto { slotId = 1, slotProp = new PropInfoProto() },
				new ManufactureShopSlotInfoProto { slotId = 2, slotProp = new PropInfoProto() },
				new ManufactureShopSlotInfoProto { slotId = 3, unlockCondition = 10, slotProp = new PropInfoProto() },
				new ManufactureShopSlotInfoProto { slotId = 4, unlockCondition = 20, slotProp = new PropInfoProto() },
			};

			public ManufactureShopSlotInfoProto slot(int slotId)
			{
				return slots.FirstOrDefault(s => s.slotId == slotId);
			}
		}

		/// <summary>Each shop's shopkeeper, by the shop's place ("block-x-z").</summary>
		public readonly Dictionary<string, Shop> shops = new Dictionary<string, Shop>();

		public Shop shop(int blockId, int brickX, int brickZ)
		{
			Shop found;
			string key = string.Format("{0}-{1}-{2}", blockId, brickX, brickZ);
			if (!shops.TryGetValue(key, out found))
				shops[key] = found = new Shop();
			return found;
		}

		/// <summary>The power each guild has sent to occupy a communal building, by the building's place ("block-x-z"), then guild id.</summary>
		public readonly Dictionary<string, Dictionary<string, int>> occupyPower = new Dictionary<string, Dictionary<string, int>>();
		/// <summary>The power a guild needs to occupy a communal building, and how long a stage of a round lasts: GAME_SERVER_OCCUPY_STAGE_SECONDS, else two hours (the client shows a stage by its whole hours, as 20:00-22:00).</summary>
		public int occupyThreshold = 100;
		public long occupyLength = long.Parse(Environment.GetEnvironmentVariable("GAME_SERVER_OCCUPY_STAGE_SECONDS") ?? "7200") * 1000;
		/// <summary>When each communal building's one round began (at its first look), by the building's place ("block-x-z").</summary>
		public readonly Dictionary<string, long> occupyStart = new Dictionary<string, long>();

		public Dictionary<string, int> occupyOf(int blockId, int brickX, int brickZ)
		{
			Dictionary<string, int> found;
			string key = string.Format("{0}-{1}-{2}", blockId, brickX, brickZ);
			if (!occupyPower.TryGetValue(key, out found))
				occupyPower[key] = found = new Dictionary<string, int>();
			return found;
		}

		/// <summary>The stage of a communal building's round by the clock: 1 to 3 while guilds send followers, 4 judging (as long as a stage), 5 ended. A stage is over half a second before its end: the client counts the time left in rounded seconds and asks again at 0, and an answer of the old stage that reaches it after the end starts no new count.</summary>
		int occupyStage(int blockId, int brickX, int brickZ, out long start)
		{
			string key = string.Format("{0}-{1}-{2}", blockId, brickX, brickZ);
			if (!occupyStart.TryGetValue(key, out start))
				occupyStart[key] = start = nowMs();
			return (int)Math.Min(5, (nowMs() - start + 500) / occupyLength + 1);
		}

		/// <summary>A prop's column of the client's prop table (Price, power).</summary>
		static int propColumn(int propId, string column)
		{
			Hashtable row = table("Prop").FirstOrDefault(p => p.valueForKey<int>("id", 0) == propId);
			return row == null ? 0 : row.valueForKey<int>(column, 0);
		}

		/// <summary>A prop's price in coins, by the client's prop table.</summary>
		static int propPrice(int propId)
		{
			return propColumn(propId, "Price");
		}

		/// <summary>An exterior's price in diamonds, by the client's exterior table.</summary>
		static int exteriorPrice(int modelId, int classify)
		{
			Hashtable row = table("Exterial/VillaExteria").FirstOrDefault(e => e.valueForKey<int>("modelId", 0) == modelId && e.valueForKey<int>("roomType", 0) == classify);
			return row == null ? 0 : row.valueForKey<int>("roomPrice", 0);
		}

		static bool isEmpty(ManufactureShopSlotInfoProto slot)
		{
			return slot.slotProp == null || slot.slotProp.propId <= 0 || slot.slotProp.propCount <= 0;
		}

		partial void addBuildings()
		{
			// An exterior bought for a building (Estates.cs keeps the boxes) costs its price in diamonds.
			Handler door = handlers[typeof(ChangeUserHomeDoorExteriorProtoRequest)];
			handlers[typeof(ChangeUserHomeDoorExteriorProtoRequest)] = (request, response) => {
				var change = (ChangeUserHomeDoorExteriorProtoRequest)request;
				Profile user = users[change.userId];
				Building building = buildingAt(change.blockId, change.brickX, change.brickZ);
				BuildingBrickProtoResponse old = building == null ? null : building.boxes.FirstOrDefault(b => b.x == change.x && b.y == change.y && b.z == change.z);
				int price = exteriorPrice(change.modelId, (int)ExterialManager.kClassify.door);
				var answer = (ChangeUserHomeDoorExteriorProtoResponse)response;
				if (old == null)
					answer.code = ChangeUserHomeDoorExteriorProtoResponse.ResponseCode.NOT_FOUND_TARGET_DOOR;
				else if (old.modelId == change.modelId)
					answer.code = ChangeUserHomeDoorExteriorProtoResponse.ResponseCode.SAME_TARGET_DOOR_ID;
				else if (user.diamond < price)
					answer.code = ChangeUserHomeDoorExteriorProtoResponse.ResponseCode.NOT_ENOUGH_DIAMOND;
				else
				{
					user.diamond -= price;
					return door(request, response);
				}
				answer.diamond = user.diamond;
				return answer;
			};
			Handler box = handlers[typeof(BuyUserHomeExteriorProtoRequest)];
			handlers[typeof(BuyUserHomeExteriorProtoRequest)] = (request, response) => {
				var buy = (BuyUserHomeExteriorProtoRequest)request;
				Profile user = users[buy.userId];
				int price = exteriorPrice(buy.modelId, buy.classify);
				if (user.diamond < price)
				{
					var answer = (BuyUserHomeExteriorProtoResponse)response;
					answer.code = BuyUserHomeExteriorProtoResponse.ResponseCode.NOT_ENOUGH_DIAMOND;
					answer.diamond = user.diamond;
					return answer;
				}
				user.diamond -= price;
				return box(request, response);
			};

			// The shopkeeper of a shop: its owner sees every slot and the takings; a visitor sees what is on sale.
			on<QueryManufactureShopkeeperProtoRequest, QueryManufactureShopkeeperProtoResponse>((request, response) => {
				Shop found = shop(request.blockId, request.brickX, request.brickZ);
				response.slot.AddRange(found.slots);
				response.earnings = found.earnings;
				return response;
			});
			on<QueryOnSaleProductionProtoRequest, QueryOnSaleProductionProtoResponse>((request, response) => {
				Shop found = shop(request.blockId, request.brickX, request.brickZ);
				response.slot.AddRange(found.slots.Where(s => s.unlockCondition == 0 && !isEmpty(s)));
				return response;
			});
			on<UnlockManufactureShopSlotProtoRequest, UnlockManufactureShopSlotProtoResponse>((request, response) => {
				Profile user = users[request.userId];
				ManufactureShopSlotInfoProto slot = shop(request.blockId, request.brickX, request.brickZ).slot(request.slotId);
				if (slot == null || slot.unlockCondition <= 0 || user.diamond < slot.unlockCondition)
					response.code = UnlockManufactureShopSlotProtoResponse.ResponseCode.NONE;
				else
				{
					user.diamond -= slot.unlockCondition;
					slot.unlockCondition = 0;
				}
				response.userDiamond = user.diamond;
				return response;
			});
			on<AddStockProtoRequest, AddStockProtoResponse>((request, response) => {
				Profile user = users[request.userId];
				ManufactureShopSlotInfoProto slot = shop(request.blockId, request.brickX, request.brickZ).slot(request.slotId);
				int had;
				user.inventory.TryGetValue(request.stockProp.propId, out had);
				if (slot == null || slot.unlockCondition > 0)
					response.code = AddStockProtoResponse.ResponseCode.SHOPSLOT_IS_LOCKED;
				else if (!isEmpty(slot))
					response.code = AddStockProtoResponse.ResponseCode.GOODS_REMAINS_IN_SHOPSLOT;
				else if (request.stockProp.propCount <= 0 || had < request.stockProp.propCount)
					response.code = AddStockProtoResponse.ResponseCode.USER_INVENTORY_NOT_ENOUGH;
				else
				{
					give(user, request.stockProp.propId, -request.stockProp.propCount);
					slot.slotProp = new PropInfoProto { propId = request.stockProp.propId, propCount = request.stockProp.propCount };
					response.deltaProp.Add(new PropInfoProto { propId = request.stockProp.propId, propCount = -request.stockProp.propCount });
				}
				response.userProp.AddRange(user.props());
				return response;
			});
			on<CancelStockProtoRequest, CancelStockProtoResponse>((request, response) => {
				Profile user = users[request.userId];
				ManufactureShopSlotInfoProto slot = shop(request.blockId, request.brickX, request.brickZ).slot(request.slotId);
				if (slot == null || slot.unlockCondition > 0)
					response.code = CancelStockProtoResponse.ResponseCode.SHOPSLOT_IS_LOCKED;
				else if (isEmpty(slot))
					response.code = CancelStockProtoResponse.ResponseCode.SHOPSLOT_IS_EMPTY;
				else
				{
					give(user, slot.slotProp.propId, slot.slotProp.propCount);
					slot.slotProp = new PropInfoProto();
				}
				response.userProp.AddRange(user.props());
				return response;
			});
			on<CollectShopkeeperMoneyProtoRequest, CollectShopkeeperMoneyProtoResponse>((request, response) => {
				Profile user = users[request.userId];
				Shop found = shop(request.blockId, request.brickX, request.brickZ);
				user.money += found.earnings;
				response.collectMoney = found.earnings;
				found.earnings = 0;
				response.userMoney = user.money;
				return response;
			});
			// Another player buys a slot's whole stock at the props table's price; the price goes to the shop's takings.
			on<BuyProductionInManufactureShopProtoRequest, BuyProductionInManufactureShopProtoResponse>((request, response) => {
				Profile user = users[request.userId];
				Shop found = shop(request.blockId, request.brickX, request.brickZ);
				ManufactureShopSlotInfoProto slot = found.slot(request.slotId);
				int price = slot == null || isEmpty(slot) ? 0 : propPrice(slot.slotProp.propId) * slot.slotProp.propCount;
				if (slot == null || slot.unlockCondition > 0)
					response.code = BuyProductionInManufactureShopProtoResponse.ResponseCode.SHOP_SLOT_IS_LOCKED;
				else if (isEmpty(slot))
					response.code = BuyProductionInManufactureShopProtoResponse.ResponseCode.SHOP_SLOT_IS_EMPTY;
				else if (user.money < price)
					response.code = BuyProductionInManufactureShopProtoResponse.ResponseCode.NOT_ENOUGH_USER_MONEY;
				else
				{
					user.money -= price;
					give(user, slot.slotProp.propId, slot.slotProp.propCount);
					slot.slotProp = new PropInfoProto();
					found.earnings += price;
				}
				response.userMoney = user.money;
				response.userProp.AddRange(user.props());
				return response;
			});

			// Communal buildings: one round each, from its first look: three stages, judging, then ended; the guild with the most power leads it and is the occupier at the end.
			on<FetchCommunalOccupyInfoProtoRequest, FetchCommunalOccupyInfoProtoResponse>((request, response) => {
				Dictionary<string, int> power = occupyOf(request.blockId, request.brickX, request.brickZ);
				var top = power.OrderByDescending(p => p.Value).FirstOrDefault();
				Guild topGuild;
				guilds.TryGetValue(top.Key ?? string.Empty, out topGuild);
				int mine;
				power.TryGetValue(request.guild ?? string.Empty, out mine);
				long start;
				int stage = occupyStage(request.blockId, request.brickX, request.brickZ, out start);
				response.occupying = stage < 5;
				response.canOccupy = stage < 4;
				response.occupiedDueTime = start + Math.Min(stage, 4) * occupyLength;
				response.threshold = occupyThreshold;
				response.topGuildId = topGuild == null ? string.Empty : topGuild.id;
				response.topGuildName = topGuild == null ? string.Empty : topGuild.name;
				response.topGuildPower = top.Value;
				response.myGuildPower = mine;
				response.occupyStage = Math.Min(stage, 4);
				for (int i = 0; i < 3; i++)
					response.occupyStartEndTime.Add(new FetchCommunalOccupyInfoProtoResponse.OccupyTimeProto {
						occupyStartTime = start + i * occupyLength, occupyEndTime = start + (i + 1) * occupyLength });
				return response;
			});
			// The followers sent add their power (the props table's) to the guild's share.
			on<OccupyCommunalityProtoRequest, OccupyCommunalityProtoResponse>((request, response) => {
				Profile user = users[request.userId];
				Guild guild = guildOf(user.userId);
				long start;
				if (guild == null || guild.id != request.guild)
					response.code = OccupyCommunalityProtoResponse.ResponseCode.EMPTY_USER_GUILD_OR_GUILD_MISMATCH;
				else if (occupyStage(request.blockId, request.brickX, request.brickZ, out start) > 3)
					response.code = OccupyCommunalityProtoResponse.ResponseCode.NONE;
				else if (request.parters.Any(p => !user.inventory.ContainsKey(p.propId) || user.inventory[p.propId] < p.propCount || p.propCount <= 0))
					response.code = OccupyCommunalityProtoResponse.ResponseCode.PARTER_RESOURCE_IS_NOT_ENOUGH;
				else
				{
					Dictionary<string, int> power = occupyOf(request.blockId, request.brickX, request.brickZ);
					int had;
					power.TryGetValue(guild.id, out had);
					power[guild.id] = had + request.parters.Sum(p => propColumn(p.propId, "power") * p.propCount);
					foreach (PropInfoProto parter in request.parters)
						give(user, parter.propId, -parter.propCount);
				}
				// The followers sent, as many as are left of each.
				response.userParters.AddRange(request.parters.Select(p => new PropInfoProto { propId = p.propId,
					propCount = user.inventory.ContainsKey(p.propId) ? user.inventory[p.propId] : 0 }));
				return response;
			});
		}
	}
}
