// Stand-in for the game's servers: the store area (the diamond store's products, commodities for
// diamonds, the merchant's stall, selling props to the trading shop). A purchase adds diamonds only when the client hands in a store receipt, which the
// store plug-ins' stand-in (stubs/Store) never gives outside a test's own TestPurchasesSucceed.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using ZalteNo;

namespace GameServer
{
	public partial class Server
	{
		/// <summary>A commodity of the store: its price in diamonds and the props it gives.</summary>
		public class Commodity
		{
			public int id, price, propId, propCount;
		}

		/// <summary>The store's commodities, priced in diamonds (the client's CommodityBuyN rows).</summary>
		public readonly List<Commodity> commodities = new List<Commodity> {
			new Commodity { id = 1, price = 20, propId = 10002, propCount = 5 },
			new Commodity { id = 2, price = 50, propId = 6, propCount = 1 },
			new Commodity { id = 3, price = 10, propId = wingProp, propCount = 1 },
		};

		/// <summary>The diamond store's products (the client's Iap table ids) and the diamonds each gives.</summary>
		public readonly Dictionary<int, int> iapDiamonds = new Dictionary<int, int> { { 1, 60 } };

		/// <summary>The store tokens already handed in, so one purchase adds diamonds once.</summary>
		readonly HashSet<string> iapTokens = new HashSet<string>();

		/// <summary>Each user's merchant stall: one prop a slot, a count of 0 for a slot sold out.</summary>
		public readonly Dictionary<string, List<PropInfoProto>> merchantStalls = new Dictionary<string, List<PropInfoProto>>();
		/// <summary>What a refresh of the merchant's stall costs, in diamonds.</summary>
		public int merchantRefreshPrice = 10;

		/// <summary>The client's prop prices (the Prop table's Price column), for the props that have one.</summary>
		static Dictionary<int, int> propPrices()
		{
			string[] lines = File.ReadAllLines(Path.Combine(UnityEngine.Host.resourcesRoot, "CommonData", "Prop.csv"));
			string[] header = lines[0].Split(',');
			int id = Array.IndexOf(header, "id"), price = Array.IndexOf(header, "Price");
			return lines.Skip(1).Select(line => line.Split(',')).Where(cells => cells.Length > price && int.Parse(cells[price]) > 0)
				.ToDictionary(cells => int.Parse(cells[id]), cells => int.Parse(cells[price]));
		}

		/// <summary>A stocked stall: one of each prop that has a price.</summary>
		static List<PropInfoProto> stocked()
		{
			return propPrices().Keys.Select(propId => new PropInfoProto { propId = propId, propCount = 1 }).ToList();
		}

		List<PropInfoProto> stallOf(string userId)
		{
			List<PropInfoProto> stall;
			if (!merchantStalls.TryGetValue(userId, out stall))
				merchantStalls[userId] = stall = stocked();
			return stall;
		}

		static long merchantRefreshDue()
		{
			return DateTimeOffset.UtcNow.AddHours(1).ToUnixTimeMilliseconds();
		}

		static void addProps(Profile user, int propId, int count)
		{
			int had;
			user.inventory.TryGetValue(propId, out had);
			user.inventory[propId] = Math.Max(0, had + count);
		}

		partial void addStore()
		{
			// The merchant: its slots as the client prices them (the prop's price times 6, in coins for
			// the first three slots and in cubes at 600 coins a cube for the rest).
			on<QueryMerchantProtoRequest, QueryMerchantProtoResponse>((request, response) => {
				response.merchant.AddRange(stallOf(request.userId));
				response.refreshDueTime = merchantRefreshDue();
				response.refreshPrice = merchantRefreshPrice;
				return response;
			});
			on<BuyGoodsFromMerchantProtoRequest, BuyGoodsFromMerchantProtoResponse>((request, response) => {
				Profile user = users[request.userId];
				List<PropInfoProto> stall = stallOf(request.userId);
				PropInfoProto slot = request.slot >= 1 && request.slot <= stall.Count ? stall[request.slot - 1] : null;
				long coins = slot == null ? 0 : (long)Math.Ceiling(propPrices()[slot.propId] * 6f) * slot.propCount;
				long cubes = (long)Math.Ceiling(coins / 600f);
				if (slot == null || slot.propCount == 0 || (request.slot <= 3 ? user.money < coins : user.cube < cubes))
					response.code = BuyGoodsFromMerchantProtoResponse.ResponseCode.NONE;
				else
				{
					if (request.slot <= 3)
						user.money -= coins;
					else
						user.cube -= (int)cubes;
					addProps(user, slot.propId, slot.propCount);
					slot.propCount = 0;
				}
				response.userMoney = user.money;
				response.userDiamond = user.diamond;
				response.userProp.AddRange(user.props());
				return response;
			});
			on<RefreshMerchantProtoRequest, RefreshMerchantProtoResponse>((request, response) => {
				Profile user = users[request.userId];
				if (user.diamond < merchantRefreshPrice)
					response.code = RefreshMerchantProtoResponse.ResponseCode.NONE;
				else
				{
					user.diamond -= merchantRefreshPrice;
					merchantStalls[request.userId] = stocked();
				}
				response.merchant.AddRange(stallOf(request.userId));
				response.refreshDueTime = merchantRefreshDue();
				response.refreshPrice = merchantRefreshPrice;
				response.userDiamond = user.diamond;
				return response;
			});

			// The trade NPCs stand two bricks from the user, in the user's own block: the client walks the
			// player to an NPC before talking, and only within its move range around the player's place.
			around<QueryNpcProtoRequest, QueryNpcProtoResponse>((request, response) => {
				Position at = position(request.userId);
				int blockId = blockAt(at.lo, at.la);
				double startLo = blockId % blocksPerRow * blockSize - 180, startLa = blockId / blocksPerRow * blockSize - 90;
				int x = Math.Clamp((int)((at.lo - startLo) / blockSize * MapBlock.xWidth), 0, MapBlock.xWidth - 1);
				int z = Math.Clamp((int)((at.la - startLa) / blockSize * MapBlock.zWidth), 0, MapBlock.zWidth - 1);
				foreach (int npcId in tradeNpcs())
				{
					response.worldNpc.RemoveAll(npc => npc.npcId == npcId);
					response.worldNpc.Insert(0, new NpcInfoProto { npcId = npcId, regionIndex = request.regionIndex, blockId = blockId,
						brickX = x < MapBlock.xWidth / 2 ? x + 2 : x - 2, brickZ = z < MapBlock.zWidth / 2 ? z + 2 : z - 2 });
				}
				return response;
			});

			// The trading shop buys props at half their price, rounded up, as the client shows it.
			on<TradeUserInventoryProtoRequest, TradeUserInventoryProtoResponse>((request, response) => {
				Profile user = users[request.userId];
				int had, price;
				user.inventory.TryGetValue(request.goods.propId, out had);
				if (request.goods.propCount <= 0 || had < request.goods.propCount || !propPrices().TryGetValue(request.goods.propId, out price))
					response.code = TradeUserInventoryProtoResponse.ResponseCode.NONE;
				else
				{
					addProps(user, request.goods.propId, -request.goods.propCount);
					user.money += (long)Math.Ceiling(request.goods.propCount * price * 0.5);
				}
				user.inventory.TryGetValue(request.goods.propId, out had);
				response.userMoney = user.money;
				response.userProp = new PropInfoProto { propId = request.goods.propId, propCount = had };
				return response;
			});

			on<FetchCommodityPropListV3ProtoRequest, FetchCommodityPropListV2ProtoResponse>((request, response) => {
				foreach (Commodity c in commodities)
				{
					var proto = new FetchCommodityPropListV2ProtoResponse.CommodityProto { commodity = c.id, propId = 3, price = c.price };
					proto.prop.Add(new PropInfoProto { propId = c.propId, propCount = c.propCount });
					response.commodity.Add(proto);
				}
				return response;
			});
			on<BuyCommodityPropV2ProtoRequest, BuyCommodityPropV2ProtoResponse>((request, response) => {
				Profile user = users[request.userId];
				Commodity c = commodities.FirstOrDefault(x => x.id == request.commodity);
				if (c == null)
					response.code = BuyCommodityPropV2ProtoResponse.ResponseCode.UNKNOWN_COMMODITY_ID;
				else if (user.diamond < c.price)
					response.code = BuyCommodityPropV2ProtoResponse.ResponseCode.NOT_ENOUGH_DIAMOND;
				else
				{
					user.diamond -= c.price;
					int count;
					user.inventory.TryGetValue(c.propId, out count);
					user.inventory[c.propId] = count + c.propCount;
					response.propReward.Add(new PropInfoProto { propId = c.propId, propCount = c.propCount });
					response.nextPrice = c.price;
				}
				response.userMoney = user.money;
				response.userCube = user.cube;
				response.userDiamond = user.diamond;
				response.userHeart = user.heart;
				response.userProp.AddRange(user.props());
				return response;
			});
			on<QueryUserIapShopListProtoRequest, QueryUserIapShopListProtoResponse>((request, response) => {
				foreach (int iapId in iapDiamonds.Keys)
					response.userIapItem.Add(new QueryUserIapShopListProtoResponse.UserIapItem { iapId = iapId });
				return response;
			});
			on<GooglePlayIapProtoRequest, GooglePlayIapProtoResponse>((request, response) => {
				Profile user = users[request.userId];
				int diamonds;
				if (!iapDiamonds.TryGetValue(iapIdOf(request.productId), out diamonds))
					response.code = GooglePlayIapProtoResponse.ResponseCode.UNKNOWN_PRODUCT_ID;
				else if (!iapTokens.Add(request.token))
					response.code = GooglePlayIapProtoResponse.ResponseCode.DUPLICATED_ORDER_ID;
				else
					user.diamond += diamonds;
				response.userDiamond = user.diamond;
				return response;
			});
		}

		/// <summary>The NPCs of the client's NPC table whose type is trade.</summary>
		static List<int> tradeNpcs()
		{
			string[] lines = File.ReadAllLines(Path.Combine(UnityEngine.Host.resourcesRoot, "CommonData", "NpcSetting.csv"));
			string[] header = lines[0].Split(',');
			int id = Array.IndexOf(header, "npcId"), type = Array.IndexOf(header, "npcType");
			return lines.Skip(1).Select(line => line.Split(',')).Where(cells => cells.Length > type && cells[type] == ((int)Npc.kNpcType.trade).ToString())
				.Select(cells => int.Parse(cells[id])).ToList();
		}

		/// <summary>The Iap id in a Google Play product id ("google.product.hmm_1"), as the client's IapManager makes them.</summary>
		static int iapIdOf(string productId)
		{
			int id;
			return int.TryParse(productId.Substring(productId.LastIndexOf('_') + 1).Replace("discount", ""), out id) ? id : 0;
		}
	}
}
