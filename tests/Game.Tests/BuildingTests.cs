using System.Linq;
using System.Text.RegularExpressions;
using GameServer;
using Xunit;

// The map's buildings beyond building them: shops and their shopkeepers, communal buildings and
// occupying them, and my villa's outside in the customize scene.
public class BuildingTests
{
	const string room = "UI Root/RoomScene/";
	const string ui = "UI Root/Camera/";
	/// <summary>The block that the player stands in (near its corner), and the workbench of a new shop's room, whose product (prop 6) the shop sells.</summary>
	const int block = 414174150, workbench = 990130001, product = 6, follower = 4000001;

	/// <summary>A building of the type at brick (2, 2) of the player's block, in the building store.</summary>
	static Server.Building seed(Server server, string owner, int type)
	{
		var building = new Server.Building { regionIndex = 1, blockId = block, brickX = 2, brickY = 2, owner = owner, type = type, level = 1 };
		server.buildings.Add(building);
		return building;
	}

	/// <summary>Taps the building on the map (once the map shows it); then taps what that opens (if named), found by the end of its path, once it shows what is named; returns what it showed then.</summary>
	static string tapBuilding(Session game, string opens, string showing = null)
	{
		string shown = game.Await("/buildingNode/MapBuilding(Clone)", 40);
		game.Do("click " + Regex.Match(shown, "UI Root/MainScene/\\S+/buildingNode/MapBuilding\\(Clone\\)").Value);
		shown = game.Await(showing ?? opens);
		if (opens != null)
			game.Do("click " + Regex.Match(shown, "UI Root/\\S+" + Regex.Escape(opens)).Value);
		return shown;
	}

	/// <summary>A visitor enters another player's building from its detail panel, into the room scene.</summary>
	static void enterAsVisitor(Session game, string detail)
	{
		tapBuilding(game, detail + "/enterBtn");
		game.Await(room + "leaveBtn", 40);
	}

	[Fact]
	public void AShopIsStockedByItsOwnerAnotherPlayerBuysAndTheOwnerCollectsTheTakings()
	{
		using (var server = JobTests.started())
		{
			// My shop's build time is over: my tap finishes it, and its room holds the bench from then.
			Server.Building built = seed(server, "s1", 30200);
			built.level = 0;
			built.constructing = true;
			built.buildDueTime = 1000;
			var owner = new Server.Profile { userId = "s1", name = "Keeper", money = 1000, cube = 10, diamond = 14 };
			owner.inventory[301] = 1;
			Server.Shop shop = server.shop(block, 2, 2);
			using (var mine = JobTests.toMap(server, owner))
			{
				tapBuilding(mine, null, "/buildingNode/MapBuilding(Clone)");
				for (int i = 0; i < 40 && server.buildingAt(block, 2, 2).constructing; i++)
					System.Threading.Thread.Sleep(250);
				Assert.DoesNotContain("customizeBtn", tapBuilding(mine, "BuildingUpgradePanel/enterBtn"));
				// I make two of what my workbench makes, each finished at once for two diamonds.
				for (int made = 1; made <= 2; made++)
				{
					mine.Await(room + "furnitureNode/" + workbench, 40);
					mine.Do("click " + room + "furnitureNode/" + workbench);
					mine.Await(ui + "WorkbenchPanel/produceBtn");
					mine.Do("click " + ui + "WorkbenchPanel/produceBtn");
					mine.Await("WorkbenchBubble");
					mine.Do("click " + room + "furnitureNode/" + workbench);
					mine.Await(ui + "UseMoneyConfirm/confirmBtn");
					mine.Do("click " + ui + "UseMoneyConfirm/confirmBtn");
					mine.Await("diamondLabel  \"" + (14 - 2 * made) + "\"");
				}
				Assert.Equal(2, owner.inventory[product]);
				mine.Await(ui + "ShopKeeperBubble/bubbleSp");
				mine.Do("click " + ui + "ShopKeeperBubble/bubbleSp");
				// The first slot is empty: I stock two of what my workbench makes.
				string panel = ui + "ShopKeeperPanel/revealer/";
				mine.Await(panel + "line0/item");
				mine.Do("click " + panel + "line0/item");
				string stock = ui + "WorkBenchShopCtrlPanel/";
				mine.Await(stock + "okBtn");
				mine.Do("click " + stock + "sp_add");
				mine.Do("click " + stock + "sp_add");
				mine.Await(stock + "lb_count  \"2\"");
				mine.Do("click " + stock + "okBtn");
				mine.Await(panel + "line0/item/cntLabel  \"2\"");
				Assert.Equal(2, shop.slots[0].slotProp.propCount);
				Assert.Equal(0, owner.inventory[product]);
				// The third slot is locked: unlocking it takes its price in diamonds.
				mine.Do("click " + panel + "line1/item");
				mine.Do("click " + ui + "OSD/btn1");
				mine.Await("diamondLabel  \"0\"");
				Assert.Equal(0, shop.slots[2].unlockCondition);

				using (var game = JobTests.toMap(server, new Server.Profile { userId = "b1", name = "Buyer", money = 1000 }))
				{
					enterAsVisitor(game, "BuildingDetail_Shop");
					game.Await(ui + "ShopKeeperBubble/bubbleSp");
					game.Do("click " + ui + "ShopKeeperBubble/bubbleSp");
					game.Await(panel + "line0/item");
					game.Do("click " + panel + "line0/item");
					game.Await(ui + "ItemBuyConfirm/buyBtn");
					game.Do("click " + ui + "ItemBuyConfirm/buyBtn");
					game.Await("coinLabel  \"900\"");
					Assert.Equal(2, server.users["b1"].inventory[product]);
					Assert.Equal(0, shop.slots[0].slotProp.propCount);
					Assert.Equal(100, shop.earnings);
				}

				mine.Do("click " + room + "leaveBtn");
				mine.Await("UI Root/MainScene/homeBtn");
				// Both stocked, my backpack holds none of them, only my wood.
				mine.Do("click UI Root/MainScene/backPackBtn");
				Assert.DoesNotContain("line0/Toy Car", mine.Await("BackPackPanel/revealer/line0/Wood/cntLabel  \"1\""));
				mine.Do("click " + ui + "BackPackPanel/closeBtn");
				tapBuilding(mine, "BuildingUpgradePanel/enterBtn");
				mine.Await(ui + "MoneyBubble/bubbleSp");
				mine.Do("click " + ui + "MoneyBubble/bubbleSp");
				mine.Await("coinLabel  \"1100\"");
				Assert.Equal(0, shop.earnings);
			}
		}
	}

	[Fact]
	public void BuyingWhatTheShopNoLongerHoldsIsRefusedAndTakesNoCoins()
	{
		using (var server = JobTests.started())
		{
			seed(server, "s1", 30200);
			server.users["s1"] = new Server.Profile { userId = "s1", name = "Keeper" };
			ZalteNo.ManufactureShopSlotInfoProto slot = server.shop(block, 2, 2).slots[0];
			slot.slotProp = new ZalteNo.PropInfoProto { propId = product, propCount = 2 };
			using (var game = JobTests.toMap(server, new Server.Profile { userId = "b1", name = "Buyer", money = 1000 }))
			{
				enterAsVisitor(game, "BuildingDetail_Shop");
				game.Await(ui + "ShopKeeperBubble/bubbleSp");
				game.Do("click " + ui + "ShopKeeperBubble/bubbleSp");
				game.Await(ui + "ShopKeeperPanel/revealer/line0/item");
				// Meanwhile another buyer takes the whole stock.
				slot.slotProp = new ZalteNo.PropInfoProto();
				game.Do("click " + ui + "ShopKeeperPanel/revealer/line0/item");
				game.Await(ui + "ItemBuyConfirm/buyBtn");
				game.Do("click " + ui + "ItemBuyConfirm/buyBtn");
				game.Await("This shop slot is empty.");
				Assert.Equal(1000, server.users["b1"].money);
				Assert.False(server.users["b1"].inventory.ContainsKey(product));
			}
		}
	}

	[Fact]
	public void FollowersSentToACommunalBuildingAddToMyGuildsPowerWhichTheNextLookShowsAndItsRoomOpens()
	{
		using (var server = JobTests.started())
		{
			seed(server, "city", 3800200).name = "City Hospital";
			var guild = new Server.Guild { id = "g1", name = "Knights", captain = "o1", level = 1 };
			guild.members.Add("o1");
			server.guilds[guild.id] = guild;
			var profile = new Server.Profile { userId = "o1", name = "Squirer" };
			profile.inventory[follower] = 2;
			using (var game = JobTests.toMap(server, profile))
			{
				string detail = "BuildingDetail_CommunalOccupy/";
				tapBuilding(game, detail + "ongoing/occupyBtn");
				string panel = ui + "OccupyPanel/";
				game.Await(panel + "scrollView/grid/partnerItem");
				game.Do("click " + panel + "scrollView/grid/partnerItem");
				game.Await(panel + "occupyValue  \"5\"");
				game.Do("click " + panel + "scrollView/grid/partnerItem");
				game.Await(panel + "occupyValue  \"10\"");
				game.Do("click " + panel + "btnOccupy");
				for (int i = 0; i < 40 && game.Await("moneyNode/coinLabel").Contains("OccupyPanel"); i++)
					System.Threading.Thread.Sleep(250);
				Assert.Equal(10, server.occupyOf(block, 2, 2)["g1"]);
				Assert.Equal(0, profile.inventory[follower]);

				tapBuilding(game, detail + "enterBtn", detail + "ongoing/progressLabel  \"10/100\"");
				game.Await(room + "ownerNameLabel  \"City Hospital\"", 40);
			}
		}
	}

	[Fact]
	public void AnOccupyRoundGoesByTheClockThroughItsStagesAndJudgingToItsEndWhichTheLeadingGuildWins()
	{
		using (var server = JobTests.started())
		{
			seed(server, "city", 3800200).name = "City Hospital";
			foreach (string[] g in new[] { new[] { "g1", "Knights", "o1" }, new[] { "g2", "Rivals", "o2" } })
			{
				server.guilds[g[0]] = new Server.Guild { id = g[0], name = g[1], captain = g[2], level = 1 };
				server.guilds[g[0]].members.Add(g[2]);
			}
			server.occupyOf(block, 2, 2)["g1"] = 10;
			server.occupyOf(block, 2, 2)["g2"] = 5;
			// Stages of five seconds; the round begins at the building's first look.
			server.occupyLength = 5000;
			const string detail = "BuildingDetail_CommunalOccupy/";
			using (var game = JobTests.toMap(server, new Server.Profile { userId = "o1", name = "Knight" }))
			{
				// The panel fetches again as each stage ends: the second stage is over, then the round.
				tapBuilding(game, null, detail + "ongoing/stage2Label  \"Ended\"");
				string shown = game.Await(detail + "end/guildNameLabel  \"Knights\"", 40);
				Assert.Contains(detail + "end/finalPowerLabel  \"10\"", shown);
				Assert.Contains(detail + "end/winNode/winLabel  \"Won\"", shown);
				Assert.DoesNotContain(detail + "end/closeBtn", shown);
			}
			using (var game = JobTests.toMap(server, new Server.Profile { userId = "o2", name = "Rival" }))
				Assert.Contains(detail + "end/loseNode/loseLabel  \"Lost\"", tapBuilding(game, detail + "end/closeBtn", detail + "end/guildNameLabel  \"Knights\""));
		}
	}

	[Fact]
	public void ANewDoorPickedInTheCustomizeSceneStaysOnMyVillaOnTheMap()
	{
		using (var server = JobTests.started())
		{
			seed(server, "v1", 30100).boxes.Add(new ZalteNo.BuildingBrickProtoResponse { x = 0, y = 0, z = 0, modelId = 10101, classify = 1 });
			var profile = new Server.Profile { userId = "v1", name = "Villager", diamond = 50 };
			using (var game = JobTests.toMap(server, profile))
			{
				tapBuilding(game, "BuildingUpgradePanel/customizeBtn");
				string scene = "UI Root/BuildingCustomizeScene/";
				game.Await(scene + "shop/goodsScrollView/container/Iron Door");
				game.Do("click " + scene + "shop/goodsScrollView/container/Iron Door");
				string shown = game.Await("BuildingBoxPlaceholder");
				game.Do("click " + Regex.Match(shown, "UI Root/BuildingCustomizeScene/\\S+BuildingBoxPlaceholder\\S*").Value);
				game.Await(scene + "operationBoard/confirmBtn");
				game.Do("click " + scene + "operationBoard/confirmBtn");
				game.Await(scene + "leaveBtn");
				game.Do("click " + scene + "leaveBtn");
				game.Await("buildingNode/MapBuilding(Clone)/model/Box-10102", 40);
				Assert.Equal(10102, server.buildingAt(block, 2, 2).boxes.Single().modelId);
				game.Await("diamondLabel  \"20\"");
			}
			using (var game = JobTests.toMap(server, profile))
				game.Await("buildingNode/MapBuilding(Clone)/model/Box-10102", 40);
		}
	}
}
