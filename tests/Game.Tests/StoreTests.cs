using GameServer;
using Xunit;

// The store: diamonds through the store plug-ins, commodities for diamonds, the merchant, the trading shop.
public class StoreTests
{
	const string store = "UI Root/Camera/IapStorePanel/";

	[Fact]
	public void ACommodityCostsDiamondsAndGivesItsPropAndTooFewDiamondsShowTheWarning()
	{
		using (var server = JobTests.started())
		using (var game = JobTests.toMap(server, new Server.Profile { userId = "u1", name = "Buyer", diamond = 30 }))
		{
			game.Do("click UI Root/MainScene/moneyNode/coinNode");
			game.Await(store + "container/CommodityBuyItem");
			game.Do("click " + store + "container/CommodityBuyItem");
			game.Await(store + "buyBoard/buyBoardConfirmBtn");
			game.Do("click " + store + "buyBoard/buyBoardConfirmBtn");
			game.Await("moneyNode/diamondLabel  \"10\"");
			Assert.Equal(5, server.users["u1"].inventory[10002]);

			game.Do("click " + store + "container/CommodityBuyItem");
			game.Do("click " + store + "buyBoard/buyBoardConfirmBtn");
			game.Await("UI Root/Camera/NotEnoughMoneyWarning");
			Assert.Equal(10, server.users["u1"].diamond);
			Assert.Equal(5, server.users["u1"].inventory[10002]);
		}
	}

	[Fact]
	public void BuyingDiamondsAsAPersonRunsItIsCancelledAndAddsNoDiamonds()
	{
		using (var server = JobTests.started())
		using (var game = JobTests.toMap(server, new Server.Profile { userId = "u1", name = "Payer", diamond = 10 }))
		{
			game.Do("click UI Root/MainScene/moneyNode/diamondNode");
			game.Await(store + "container/google.product.hmm_1/nameLabel  \"Pile of Diamonds\"");
			game.Do("click " + store + "container/google.product.hmm_1");
			game.Await(store + "buyBoard/buyBoardConfirmBtn");
			game.Do("click " + store + "buyBoard/buyBoardConfirmBtn");
			SettingsTests.logged(game, "Store stand-in: purchase of google.product.hmm_1 cancelled");
			Assert.Equal(10, server.users["u1"].diamond);
			game.Await("moneyNode/diamondLabel  \"10\"");
		}
	}
}
