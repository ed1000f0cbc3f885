/*
 * Covers buying and selling through the client: store commodities and diamond products, the map
 * trader and a guild merchant. Each test checks the labels on screen and the profile the server
 * keeps. Most tests drive a Session. The paid purchase runs a UnityPlayer.Player in this process
 * instead, so it can set the purchase manager's static switch, and it resets that switch in a
 * finally.
 */
using System;
using GameServer;
using Xunit;

// The store: diamonds through the store plug-ins, commodities for diamonds, the merchant, the trading shop.
public class StoreTests
{
	/// <summary>
	/// Prefix of every store panel path.
	/// </summary>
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
			// Buyer starts with 30 diamonds; one commodity costs 20, leaving 10, and gives 5 of
			// prop 10002.
			game.Await("moneyNode/diamondLabel  \"10\"");
			Assert.Equal(5, server.users["u1"].inventory[10002]);

			game.Do("click " + store + "container/CommodityBuyItem");
			// 10 is less than 20, so the second buy shows the warning and changes neither diamonds
			// nor props.
			game.Do("click " + store + "buyBoard/buyBoardConfirmBtn");
			game.Await("UI Root/Camera/NotEnoughMoneyWarning");
			Assert.Equal(10, server.users["u1"].diamond);
			Assert.Equal(5, server.users["u1"].inventory[10002]);

			// The pieces were new to my inventory; the pet panel counts them.
			game.Do("click UI Root/MainScene/petBtn");
			// The pet panel shows the 5 new pieces against the 10 needed.
			game.Await("PetPanel/container/PetPanelItem/pieceLabel  \"5/10\"");
		}
	}

	[Fact]
	public void BuyingDiamondsAsAPersonRunsItIsCancelledAndAddsNoDiamonds()
	{
		using (var server = JobTests.started())
		using (var game = JobTests.toMap(server, new Server.Profile { userId = "u1", name = "Payer", diamond = 10 }))
		{
			game.Do("click UI Root/MainScene/moneyNode/diamondNode");
			// Awaiting the product's name ensures the list has loaded before the click.
			game.Await(store + "container/google.product.hmm_1/nameLabel  \"Pile of Diamonds\"");
			game.Do("click " + store + "container/google.product.hmm_1");
			game.Await(store + "buyBoard/buyBoardConfirmBtn");
			game.Do("click " + store + "buyBoard/buyBoardConfirmBtn");
			// Without the test switch the purchase is cancelled, so diamonds stay at 10.
			SettingsTests.logged(game, "Store stand-in: purchase of google.product.hmm_1 cancelled");
			Assert.Equal(10, server.users["u1"].diamond);
			game.Await("moneyNode/diamondLabel  \"10\"");
		}
	}

	/// <summary>Runs the player in this process until its screens show the text.</summary>
	static void await(UnityPlayer.Player player, string text)
	{
		// Each step advances the player by Wait(0.3) and reads Show again. After 40 seconds the
		// current screen goes into the failure.
		for (DateTime until = DateTime.Now.AddSeconds(40); !player.Show().Contains(text); player.Wait(0.3))
			if (DateTime.Now > until)
				throw new Xunit.Sdk.XunitException("never shown: " + text + "\n" + player.Show());
	}

	/// <summary>
	/// A paid purchase: the player runs in this process (so that this test, and nothing else, can
	/// make the store plug-ins' stand-in let the purchase pass); the receipt goes to the server
	/// stand-in, which adds the product's diamonds.
	/// </summary>
	[Fact]
	public void APaidPurchaseHandsTheReceiptToTheServerAndAddsTheDiamonds()
	{
		using (var server = JobTests.started())
		{
			server.users["u1"] = new Server.Profile { userId = "u1", name = "Payer", diamond = 10 };
			// The server stores the md5 of the password, which is typed in plain at login.
			server.accounts["0900999999"] = new Server.Account { account = "0900999999", userId = "u1", password = Utils.md5Encrypt("secret1") };
			Environment.SetEnvironmentVariable("UNITY_LOCATION", "25.04,121.5");
			var player = new UnityPlayer.Player(Console.Out);
			player.Start();
			try
			{
				// A fresh player first shows the terms, then the notice, then the login panel, and
				// each must be passed in this order.
				await(player, "Terms of Use");
				player.Run("click UI Root/LoginScene/declareAgreeBtn");
				await(player, server.notice);
				player.Run("click UI Root/LoginScene/noticeCloseBtn");
				await(player, "UI Root/LoginScene/loginPanel/loginBtn");
				player.Run("type UI Root/LoginScene/loginPanel/accountField 0900999999");
				player.Run("type UI Root/LoginScene/loginPanel/pwField secret1");
				player.Run("click UI Root/LoginScene/loginPanel/loginBtn");
				await(player, "UI Root/Camera/ServerPanel/container/ServerListItem");
				player.Run("click UI Root/Camera/ServerPanel/container/ServerListItem");
				await(player, "moneyNode/diamondLabel  \"10\"");

				player.Run("click UI Root/MainScene/moneyNode/diamondNode");
				await(player, store + "container/google.product.hmm_1");
				player.Run("click " + store + "container/google.product.hmm_1");
				await(player, store + "buyBoard/buyBoardConfirmBtn");
				// The switch is set only once the confirm button shows, just before the click, so
				// only this purchase passes.
				AndroidInAppPurchaseManager.TestPurchasesSucceed = true;
				player.Run("click " + store + "buyBoard/buyBoardConfirmBtn");
				// The product adds 60 diamonds: 10 + 60 = 70, and the server's record must match.
				await(player, "moneyNode/diamondLabel  \"70\"");
				Assert.Equal(70, server.users["u1"].diamond);
			}
			finally
			{
				// Reset in the finally so a failing test does not leave purchases passing for
				// other tests in the process.
				AndroidInAppPurchaseManager.TestPurchasesSucceed = false;
				player.Stop();
			}
		}
	}

	[Fact]
	public void TheTraderBuysAPropForHalfItsPriceAndTakesItFromTheInventory()
	{
		var profile = new Server.Profile { userId = "m1", name = "Seller", money = 100 };
		// Seller has 100 coins and 3 of prop 6.
		profile.inventory[6] = 3;
		using (var server = JobTests.started())
		using (var game = JobTests.toMap(server, profile))
		{
			const string shop = "UI Root/Camera/SystemTradingShopPanel/";
			game.Await("npcNode/Trader");
			game.Do("click UI Root/MainScene/npcNode/Trader");
			game.Await(shop + "btnSell");
			// press holds btnAdd down until release, raising the count to all 3.
			game.Do("press " + shop + "btnAdd");
			game.Await(shop + "propCount  \"3\"");
			game.Do("release");
			// 3 props sell for 75, half their price; coins go to 100 + 75 = 175 and the inventory
			// entry reaches 0.
			game.Await(shop + "propPrice  \"75\"");
			game.Do("click " + shop + "btnSell");
			game.Await("coinLabel  \"175\"");
			Assert.Equal(0, profile.inventory[6]);
		}
	}

	/// <summary>A member of a guild enters its hall from the map and taps the guild's merchant.</summary>
	static Session toGuildMerchant(Server server, Server.Profile profile)
	{
		// The guild has this player as captain and only member, and is registered before toMap so
		// the client finds it.
		var guild = new Server.Guild { id = "g1", name = "Knights", captain = profile.userId, level = 1, regionIndex = 1, blockId = 4000, brickX = 3, brickZ = 4 };
		guild.members.Add(profile.userId);
		server.guilds[guild.id] = guild;
		Session game = JobTests.toMap(server, profile);
		game.Do("click UI Root/MainScene/guildBtn");
		game.Await("Nameboard-Merchant/MerchantBubble");
		// Taps the merchant's furniture node in the hall, which opens the merchant panel.
		game.Do("click UI Root/RoomScene/furnitureNode/990310001");
		game.Await(merchant + "container/MerchantItem");
		return game;
	}

	/// <summary>
	/// Used by the helper above as well as by the tests below.
	/// </summary>
	const string merchant = "UI Root/Camera/MerchantPanel/";

	[Fact]
	public void TheGuildMerchantSellsASlotAtItsPriceInCoins()
	{
		var profile = new Server.Profile { userId = "m2", name = "Buyer", money = 1000 };
		using (var server = JobTests.started())
		using (var game = toGuildMerchant(server, profile))
		{
			game.Do("click " + merchant + "container/MerchantItem(Clone)");
			game.Await("UI Root/Camera/ItemBuyConfirm/buyBtn");
			game.Do("click UI Root/Camera/ItemBuyConfirm/buyBtn");
			// The slot costs 300 coins: 1000 - 300 = 700, and it gives one of prop 6.
			game.Await("coinLabel  \"700\"");
			Assert.Equal(1, profile.inventory[6]);
		}
	}

	[Fact]
	public void ARefreshOfTheGuildMerchantCostsItsPriceInDiamondsAndRestocksTheStall()
	{
		var profile = new Server.Profile { userId = "m3", name = "Refresher", diamond = 25 };
		using (var server = JobTests.started())
		{
			// The stall is planted with prop 6 sold out, at count 0.
			server.merchantStalls["m3"] = new System.Collections.Generic.List<ZalteNo.PropInfoProto> { new ZalteNo.PropInfoProto { propId = 6, propCount = 0 } };
			using (var game = toGuildMerchant(server, profile))
			{
				// A refresh costs 10 diamonds: 25 - 10 = 15, and the stall's count goes back to 1.
				game.Await(merchant + "refreshPriceLabel  \"10\"");
				game.Do("click " + merchant + "refreshBtn");
				game.Await("diamondLabel  \"15\"");
				Assert.Equal(1, server.merchantStalls["m3"][0].propCount);
			}
		}
	}

	/// <summary>The store, the backpack and the quest list have a close button that hides them; each opens again, as a second copy.</summary>
	[Fact]
	public void TheStoreTheBackpackAndTheQuestListCloseByTheirCloseButtonAndOpenAgain()
	{
		using (var server = JobTests.started())
		using (var game = JobTests.toMap(server, new Server.Profile { userId = "u1", name = "Closer" }))
		{
			// Each pair holds a main-screen button and the panel it opens.
			foreach (var (button, panel) in new[] { ("moneyNode/coinNode", "IapStorePanel"), ("backPackBtn", "BackPackPanel"), ("questBtn", "QuestListPanel") })
			{
				game.Do("click UI Root/MainScene/" + button);
				game.Await("UI Root/Camera/" + panel + "/closeBtn");
				game.Do("click UI Root/Camera/" + panel + "/closeBtn");
				// Waits for the panel path to vanish while the coin label shows.
				game.AwaitGone("UI Root/Camera/" + panel + "/", "moneyNode/coinLabel");
				game.Do("click UI Root/MainScene/" + button);
				// The reopened panel is a second copy, named with #2.
				game.Await("UI Root/Camera/" + panel + "#2/closeBtn");
				game.Do("click UI Root/Camera/" + panel + "#2/closeBtn");
			}
		}
	}
}
