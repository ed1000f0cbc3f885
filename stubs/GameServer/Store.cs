// Stand-in for the game's servers: the store area (the diamond store's products, commodities for
// diamonds). A purchase adds diamonds only when the client hands in a store receipt, which the
// store plug-ins' stand-in (stubs/Store) never gives outside a test's own TestPurchasesSucceed.
using System.Collections.Generic;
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
		};

		/// <summary>The diamond store's products (the client's Iap table ids) and the diamonds each gives.</summary>
		public readonly Dictionary<int, int> iapDiamonds = new Dictionary<int, int> { { 1, 60 } };

		/// <summary>The store tokens already handed in, so one purchase adds diamonds once.</summary>
		readonly HashSet<string> iapTokens = new HashSet<string>();

		partial void addStore()
		{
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

		/// <summary>The Iap id in a Google Play product id ("google.product.hmm_1"), as the client's IapManager makes them.</summary>
		static int iapIdOf(string productId)
		{
			int id;
			return int.TryParse(productId.Substring(productId.LastIndexOf('_') + 1).Replace("discount", ""), out id) ? id : 0;
		}
	}
}
