/*
 * Drives a started server and a game session through the estate screens, then checks the server's
 * auctions, buildings, balances and unlocked slots against what the screen showed. Each test seeds
 * server state before JobTests.toMap or toMyHome opens the session, so the map is built from that
 * state. Steps follow one pattern: a click, then an Await for the text the click should bring,
 * since the screen updates only after the server answers. Three helpers support the tests:
 * middleField finds the auction field's node path, tapUntil retries taps the screen can ignore,
 * and won seeds an auction the player has already won.
 */
using System.Linq;
using System.Text.RegularExpressions;
using GameServer;
using Xunit;

// Estates as a person plays them from the map: land auctions and the buildings on won fields.
public class EstateTests
{
	/// <summary>The auction field of the block the player stands in, as the map shows it.</summary>
	static string middleField(Session game)
	{
		// The pattern accepts any block id after MapBlock4-, so the test needs no fixed id for the
		// field it taps.
		const string field = "UI Root/MainScene/mapNode/MapBlock4-[0-9]+/auctionFieldNode/AuctionField";
		// The block can show before its auction field does, so the output is awaited again until
		// the field's path appears. The loop has no bound of its own: it ends on a match or when
		// Await fails.
		string shown = game.Await("MapBlock4-");
		while (!Regex.IsMatch(shown, field))
			shown = game.Await("MapBlock4-");
		// Returns the first matching path, which callers put after "click ".
		return Regex.Match(shown, field).Value;
	}

	/// <summary>Taps until the screen shows text: a tap while the camera still comes back from a close look opens nothing.</summary>
	static void tapUntil(Session game, string path, string shown)
	{
		// The filter swallows a failed try only while i is below 5. Tries 0 to 4 are retried and
		// the sixth failure propagates, so there are at most six taps with a 3-second wait each.
		for (int i = 0; ; i++)
			try
			{
				game.Do("click " + path);
				game.Await(shown, 3);
				return;
			}
			catch (Xunit.Sdk.XunitException) when (i < 5) { }
	}

	/// <summary>
	/// One bid on the card raises the price from 100 to 150. Coins go from 1000 to 850, and the
	/// server records the bidder as holder and links the user to that auction's key.
	/// </summary>
	[Fact]
	public void ABidOnAFieldOfTheMapTakesTheCoinsAndShowsToTheNextReader()
	{
		using (var server = JobTests.started())
		using (var game = JobTests.toMap(server, new Server.Profile { userId = "u1", name = "Bidder", money = 1000 }))
		{
			game.Do("click " + middleField(game));
			game.Await("AuctionFieldCard/curPriceLabel  \"100\"");
			game.Do("click UI Root/Camera/AuctionFieldCard/bidNode/bidBtn");
			game.Await("moneyNode/coinLabel  \"850\"");
			// Single also checks that exactly one auction took a bid.
			Server.Auction auction = server.auctions.Values.Single(a => a.bids.Count > 0);
			Assert.Equal("u1", auction.curUserId);
			Assert.Equal(150, auction.curPrice);
			Assert.Equal(auction.key, server.userAuction["u1"]);
		}
	}

	[Fact]
	public void ABidAboveMyCoinsShowsTheNotEnoughMoneyWarningAndSendsNothing()
	{
		using (var server = JobTests.started())
		using (var game = JobTests.toMap(server, new Server.Profile { userId = "u1", name = "Poor", money = 120 }))
		{
			// 120 coins are below the 150 a bid costs. The card warns, no auction gains a bid and
			// the balance stays at 120.
			game.Do("click " + middleField(game));
			game.Await("AuctionFieldCard/curPriceLabel  \"100\"");
			game.Do("click UI Root/Camera/AuctionFieldCard/bidNode/bidBtn");
			game.Await("You do not have enough coins.");
			Assert.All(server.auctions.Values, a => Assert.Empty(a.bids));
			Assert.Equal(120, server.users["u1"].money);
		}
	}

	[Fact]
	public void ABidWithEveryBuildingSlotTakenOpensTheEstateCertificateThatBuysOneMore()
	{
		using (var server = JobTests.started())
		{
			// The two buildings are seeded so that the bid, instead of placing a bid, opens the
			// certificate panel that sells another slot.
			server.buildings.Add(new Server.Building { regionIndex = 1, blockId = 414138151, brickX = 10, brickY = 10, owner = "u1", name = "One", type = 30100, level = 1 });
			server.buildings.Add(new Server.Building { regionIndex = 1, blockId = 414138151, brickX = 5, brickY = 5, owner = "u1", name = "Two", type = 30100, level = 1 });
			using (var game = JobTests.toMap(server, new Server.Profile { userId = "u1", name = "Owner", money = 1000, diamond = 50 }))
			{
				// Waiting for the second building's plate ensures both buildings are on the map
				// before the bid. The "#2" suffix tells the second clone's path from the first.
				game.Await("MapBlock5-414138151/buildingNode/MapBuilding(Clone)#2/BuildingPlate(Clone)/nameMesh  \"Two\"");
				game.Do("click " + middleField(game));
				game.Await("AuctionFieldCard/curPriceLabel  \"100\"");
				game.Do("click UI Root/Camera/AuctionFieldCard/bidNode/bidBtn");
				// The slot costs 10 diamonds, so 50 becomes 40. The bid itself is not sent: every
				// auction stays without bids.
				game.Await("EstateCertificatePanel/unlockPriceLabel  \"10\"");
				game.Do("click UI Root/Camera/EstateCertificatePanel/buyBtn");
				game.Await("moneyNode/diamondLabel  \"40\"");
				Assert.Equal(1, server.unlockedBuildingSlots["u1"]);
				Assert.All(server.auctions.Values, a => Assert.Empty(a.bids));
				game.AwaitGone("EstateCertificatePanel", "moneyNode/diamondLabel");
			}
		}
	}

	[Fact]
	public void ALostBidsMoneyComesBackFromTheAuctionPanel()
	{
		using (var server = JobTests.started())
		{
			// I bid 150 on a field that another player then won with 200.
			Server.Auction lost = server.auctionIn(1, 414138150);
			lost.bids["u1"] = 150;
			lost.bids["u2"] = 200;
			lost.curPrice = 200;
			lost.curUserId = "u2";
			lost.curUserName = "Rich";
			lost.dueTime = 1000;
			server.userAuction["u1"] = lost.key;
			using (var game = JobTests.toMap(server, new Server.Profile { userId = "u1", name = "Loser", money = 850 }))
			{
				game.Do("click UI Root/MainScene/auctionBtn");
				game.Await("bid/failure/winnerLabel  \"Rich\"");
				game.Do("click UI Root/MainScene/uiNormalNode/AuctionPanel/bid/failure/takeBackBtn");
				// Taking back refunds the 150, so 850 becomes 1000, and the user's link to the
				// auction is removed.
				game.Await("moneyNode/coinLabel  \"1000\"");
				Assert.False(server.userAuction.ContainsKey("u1"));
			}
		}
	}

	/// <summary>A field of the player's block (or of the block named) whose auction I won.</summary>
	static Server.Auction won(Server server, string userId, int blockId = 414138150)
	{
		// Sets the user as sole bidder and current holder at 150 and links the user to the
		// auction. Returns it so that callers can check whether its key survives a build.
		Server.Auction won = server.auctionIn(1, blockId);
		won.bids[userId] = 150;
		won.curPrice = 150;
		won.curUserId = userId;
		won.curUserName = "Winner";
		won.dueTime = 1000;
		server.userAuction[userId] = won.key;
		return won;
	}

	[Fact]
	public void AVillaBuiltOnMyWonFieldStandsOnTheMapAndAFinishedOneIsCompleted()
	{
		using (var server = JobTests.started())
		{
			// Reputation 12 is seeded so the test can check that later answers do not reset the
			// avatar's label.
			Server.Auction field = won(server, "u1");
			server.reputations["u1"] = 12;
			// A villa of mine in the next block whose build time is over.
			server.buildings.Add(new Server.Building { regionIndex = 1, blockId = 414138151, brickX = 10, brickY = 10, owner = "u1", name = "Old",
				type = 30100, constructing = true, buildDueTime = 1000 });
			using (var game = JobTests.toMap(server, new Server.Profile { userId = "u1", name = "Winner", money = 1000 }))
			{
				const string panel = "UI Root/MainScene/closeUiCamera/BuildingCreatePanel/";
				// Tapping a won field opens the build panel rather than an auction card.
				game.Do("click " + middleField(game));
				game.Await(panel + "categoryContainer/BuildingCreateCategory");
				game.Do("click " + panel + "categoryContainer/BuildingCreateCategory");
				game.Await(panel + "categoryLabel  \"Villa\"");
				game.Do("click " + panel + "buildBtn");
				// Awaiting the new model in block 414138150 confirms the build reached the map.
				// The same output is then checked for the plate and the reputation label.
				string shown = game.Await("MapBlock4-414138150/buildingNode/MapBuilding(Clone)/model/30003(Clone)");
				// A new building carries no name: it gets no plate until it is named.
				Assert.DoesNotContain("MapBlock4-414138150/buildingNode/MapBuilding(Clone)/BuildingPlate", shown);
				// The build's answer keeps my reputation.
				Assert.Contains("avatarNode/avatar/reputationLabel  \"12\"", shown);
				// The server side of the build: a constructing villa at brick 10,10. Coins go from
				// 1000 to 900, and the won auction's entry is gone.
				Server.Building villa = server.buildingAt(414138150, 10, 10);
				Assert.True(villa.constructing);
				Assert.Equal(30100, villa.type);
				Assert.Equal(900, server.users["u1"].money);
				Assert.False(server.auctions.ContainsKey(field.key));

				// Tapping the old villa, whose buildDueTime lies in the past, completes it. Its
				// model turns into its boxes and constructing clears, with the level unchanged at
				// 1.
				game.Do("click UI Root/MainScene/mapNode/MapBlock5-414138151/buildingNode/MapBuilding(Clone)");
				// The finish's answer keeps it too.
				Assert.Contains("avatarNode/avatar/reputationLabel  \"12\"", game.Await("MapBlock5-414138151/buildingNode/MapBuilding(Clone)/model/Box-10101"));
				Server.Building old = server.buildingAt(414138151, 10, 10);
				Assert.False(old.constructing);
				Assert.Equal(1, old.level);
			}
		}
	}

	/// <summary>On my won big field (the guild hall's size, in the next block) I, who lead no guild, have nothing to build: the build is refused.</summary>
	[Fact]
	public void ABuildOnAFieldWithNothingICanBuildIsRefused()
	{
		using (var server = JobTests.started())
		{
			// The won field lies in block 414138151. The panel lists no category, the build is
			// refused, no building appears at 10,10 and the auction is kept.
			Server.Auction field = won(server, "u1", 414138151);
			using (var game = JobTests.toMap(server, new Server.Profile { userId = "u1", name = "Winner", money = 1000 }))
			{
				const string panel = "UI Root/MainScene/closeUiCamera/BuildingCreatePanel/";
				game.Await("MapBlock5-414138151/auctionFieldNode/AuctionField");
				game.Do("click UI Root/MainScene/mapNode/MapBlock5-414138151/auctionFieldNode/AuctionField");
				Assert.DoesNotContain("categoryContainer/BuildingCreateCategory", game.Await(panel + "buildBtn"));
				game.Do("click " + panel + "buildBtn");
				game.Await("You cannot build any more buildings.");
				Assert.Null(server.buildingAt(414138151, 10, 10));
				Assert.True(server.auctions.ContainsKey(field.key));
			}
		}
	}

	[Fact]
	public void MyVillaIsRenamedGivenAPlateUpgradedAndQuicklyFinishedWhichRaisesItsRoomForTheMoneyCat()
	{
		using (var server = JobTests.started())
		{
			// A level 1 villa with one box, plus a room item 990010101 in the user's room of type
			// 30100. The room item is the money cat that the last step upgrades.
			var villa = new Server.Building { regionIndex = 1, blockId = 414138150, brickX = 10, brickY = 10, owner = "u1", type = 30100, level = 1 };
			villa.boxes.Add(new ZalteNo.BuildingBrickProtoResponse { modelId = 10101, classify = 1 });
			server.buildings.Add(villa);
			server.room("u1", 30100).functionalItems.Add(new ZalteNo.UserRoomInteriorProto.InteriorPartProto { id = 990010101, x = 1, z = 1 });
			using (var game = JobTests.toMap(server, new Server.Profile { userId = "u1", name = "Owner", money = 2000, cube = 20, diamond = 500 }))
			{
				const string building = "UI Root/MainScene/mapNode/MapBlock4-414138150/buildingNode/MapBuilding(Clone)";
				const string panel = "UI Root/MainScene/closeUiCamera/BuildingUpgradePanel/";
				game.Await(building + "/model/Box-10101");
				game.Do("click " + building);
				// A finished villa's panel shows neither the building's quick finish nor the rename field until the plate is tapped.
				string shown = game.Await(panel + "categoryLabel  \"Villa\"");
				Assert.DoesNotContain(panel + "constructingNode", shown);
				Assert.DoesNotContain(panel + "renamePanel", shown);
				game.Do("click " + panel + "namePlate");
				game.Do("type " + panel + "renamePanel/renameField Sunny Villa");
				game.Do("click " + panel + "renamePanel/renameConfirmBtn");
				// Renaming asks for confirmation in an OSD dialog, and btn1 accepts it.
				game.Await("UI Root/Camera/OSD");
				game.Do("click UI Root/Camera/OSD/btn1");
				game.Await(building + "/BuildingPlate(Clone)/nameMesh  \"Sunny Villa\"");
				Assert.Equal("Sunny Villa", villa.name);

				game.Do("click " + panel + "namePlate");
				// The second plate (100 diamonds), for the first that it has: the second row of one name, as show names it.
				game.Await("BuildingPlateChangePanel/container/item#2");
				game.Do("click UI Root/Camera/BuildingPlateChangePanel/container/item#2");
				game.Await("UseMoneyConfirm/confirmBtn");
				game.Do("click UI Root/Camera/UseMoneyConfirm/confirmBtn");
				// Each Await returns the current output, so the loop spins until the plate panel
				// no longer appears in it.
				while (game.Await(panel + "upgradeNode/upgradeBtn").Contains("BuildingPlateChangePanel")) { }
				Assert.Equal(1, villa.plateId);
				// Reopened, the bought plate is in use and priced no more.
				game.Do("click " + panel + "namePlate");
				// After the purchase, item#2 shows its in-use label and no price node.
				Assert.DoesNotContain("item#2/priceNode", game.Await("BuildingPlateChangePanel/container/item#2/inUseNode/inUseLabel  \"In use\""));

				// Level 2 takes a minute to build: two diamonds finish it at once.
				game.Do("click " + panel + "upgradeNode/upgradeBtn");
				game.Await(building + "/model/30003(Clone)");
				Assert.True(villa.constructing);
				Assert.Equal(1000, server.users["u1"].money);
				Assert.Equal(10, server.users["u1"].cube);
				// tapUntil is needed here because a tap while the camera returns opens nothing.
				tapUntil(game, building, panel + "constructingNode/quickBtn");
				game.Do("click " + panel + "constructingNode/quickBtn");
				// Diamonds: 500, minus 100 for the plate, minus 2 for the quick finish, gives 398.
				game.Await("moneyNode/diamondLabel  \"398\"");
				game.Await(building + "/model/Box-10101");
				Assert.Equal(2, villa.level);
				Assert.False(villa.constructing);

				// Its room is of level 2 now, which the money cat's upgrade asks for.
				game.Do("click UI Root/MainScene/homeBtn");
				game.Await("UI Root/RoomScene/furnitureNode/990010101");
				game.Do("click UI Root/RoomScene/furnitureNode/990010101");
				// With the villa at level 2, the cat's upgrade costs 0 and replaces item 990010101
				// with 990010102.
				game.Await("MoneyCatPanel/upgradeBtn/upgradePriceLabel  \"0\"");
				game.Do("click UI Root/Camera/MoneyCatPanel/upgradeBtn");
				game.Await("UI Root/RoomScene/furnitureNode/990010102");
			}
		}
	}

	[Fact]
	public void TheVillasUpgradePanelCountsMyCoinsAndCubesFromMyBalances()
	{
		using (var server = JobTests.started())
		{
			// Level 2 asks 1000 coins and 10 cubes, level 3 5000 and 50.
			server.buildings.Add(new Server.Building { regionIndex = 1, blockId = 414138150, brickX = 10, brickY = 10, owner = "u1", type = 30100, level = 1 });
			server.buildings.Add(new Server.Building { regionIndex = 1, blockId = 414138151, brickX = 10, brickY = 10, owner = "u1", type = 30100, level = 2 });
			using (var game = JobTests.toMap(server, new Server.Profile { userId = "u1", name = "Owner", money = 50000, cube = 20 }))
			{
				const string materials = "BuildingUpgradePanel/upgradeNode/materialNode/";
				const string building = "UI Root/MainScene/mapNode/MapBlock{0}/buildingNode/MapBuilding(Clone)";
				// The second building must be on the map before the first is tapped, so the later
				// tap on it does not miss.
				game.Await(string.Format(building, "5-414138151"));
				tapUntil(game, string.Format(building, "4-414138150"), materials + "material1/progressLabel  \"[FFFFFFFF]50000[-]/1000\"");
				Assert.Contains(materials + "material2/progressLabel  \"[FFFFFFFF]20[-]/10\"", game.Await(materials));
				// Its panel opens over the first one, as show names it: BuildingUpgradePanel#2.
				tapUntil(game, string.Format(building, "5-414138151"), "material2/progressLabel  \"[FF0000FF]20[-]/50\"");
			}
		}
	}

	[Fact]
	public void MyEstatesListMyVillaAndBuyOneMoreSlot()
	{
		using (var server = JobTests.started())
		{
			// A level 3 villa named Hilltop. The estate list names its row after the building's
			// name.
			var villa = new Server.Building { regionIndex = 1, blockId = 414138151, brickX = 10, brickY = 10, owner = "u1", type = 30100, level = 3, name = "Hilltop" };
			villa.boxes.Add(new ZalteNo.BuildingBrickProtoResponse { modelId = 10101, classify = 1 });
			server.buildings.Add(villa);
			using (var game = JobTests.toMap(server, new Server.Profile { userId = "u1", name = "Owner", diamond = 50 }))
			{
				const string panel = "UI Root/Camera/EstatePanel/";
				// My estates are fetched while the map is built.
				game.Await("MapBlock5-414138151/buildingNode/MapBuilding(Clone)/model/Box-10101");
				game.Do("click UI Root/MainScene/estateBtn");
				game.Await(panel + "container/Hilltop/nameLabel  \"Hilltop\"");
				game.Do("click " + panel + "unlockBtn");
				// One more slot costs 10 diamonds, so 50 becomes 40 and the server records one
				// unlocked slot.
				game.Await("UseMoneyConfirm/priceLabel  \"10\"");
				game.Do("click UI Root/Camera/UseMoneyConfirm/confirmBtn");
				game.Await("moneyNode/diamondLabel  \"40\"");
				Assert.Equal(1, server.unlockedBuildingSlots["u1"]);
				// Flying to it closes the list once the server agreed.
				game.Do("click " + panel + "container/Hilltop/transmitBtn");
				// Spins until the output no longer contains EstatePanel, that is, until the list
				// has closed.
				while (game.Await("moneyNode/diamondLabel").Contains("EstatePanel")) { }
			}
		}
	}

	[Fact]
	public void MyEstatesPinOnTheMinimapFliesMeThereForFree()
	{
		// The pin detail is where the move and demolish panels pick their buildings; nothing of the client opens those panels.
		using (var server = JobTests.started())
		{
			// The building is placed in the block that Server.blockAt gives for these coordinates,
			// so its pin shows on the minimap.
			int block = Server.blockAt(121.7, 25.2);
			server.buildings.Add(new Server.Building { regionIndex = 1, blockId = block, brickX = 5, brickY = 5, owner = "u1", name = "Rose Villa", type = 30100, level = 1 });
			using (var game = JobTests.toMap(server, new Server.Profile { userId = "u1", name = "Owner", level = 2 }))
			{
				const string detail = "UI Root/Camera/MapPinDetail_Estate/";
				// A GameTipPanel over the map can hide the buttons, so the output is awaited again
				// until it is gone.
				string shown = game.Await("goBar/regionLabel", 40);
				while (shown.Contains("GameTipPanel"))
					shown = game.Await("goBar/regionLabel");
				game.Do("click UI Root/MainScene/mapBtn");
				game.Await("UI Root/Camera/MiniMapPanel/scroller/mapItem/Rose Villa");
				game.Do("click UI Root/Camera/MiniMapPanel/scroller/mapItem/Rose Villa");
				// At level 2 and without wings, the pin's detail offers only the free flight
				// button.
				Assert.DoesNotContain(detail + "transmitBtn", game.Await(detail + "freeTransmitBtn"));
				game.Do("click " + detail + "freeTransmitBtn");
				// The flight has landed when the target block's map node shows and the minimap is
				// no longer in the output.
				Assert.DoesNotContain("MiniMapPanel", game.Await("UI Root/MainScene/mapNode/MapBlock4-" + block + "/", 40));
				// Without wings: only a free flight takes me there.
				Assert.False(server.users["u1"].inventory.ContainsKey(Server.wingProp));
			}
		}
	}

	[Fact]
	public void AWindowBoughtInTheCustomizeSceneIsAddedToMyVillaForItsDiamondsMovedAndDeleted()
	{
		using (var server = JobTests.started())
		{
			// The villa starts with two boxes: the base box and box 10301 at x 1. The window
			// bought later becomes the third.
			var villa = new Server.Building { regionIndex = 1, blockId = 414138150, brickX = 10, brickY = 10, owner = "u1", type = 30100, level = 1, name = "Rose" };
			villa.boxes.Add(new ZalteNo.BuildingBrickProtoResponse { modelId = 10101, classify = 1 });
			villa.boxes.Add(new ZalteNo.BuildingBrickProtoResponse { modelId = 10301, classify = 3, x = 1 });
			server.buildings.Add(villa);
			using (var game = JobTests.toMap(server, new Server.Profile { userId = "u1", name = "Owner", diamond = 100 }))
			{
				const string building = "UI Root/MainScene/mapNode/MapBlock4-414138150/buildingNode/MapBuilding(Clone)";
				const string scene = "UI Root/BuildingCustomizeScene/";
				const string model = scene + "environmentNode/MapBuilding(Clone)/model/";
				game.Await(building + "/model/Box-10101");
				tapUntil(game, building, "BuildingUpgradePanel/customizeBtn");
				game.Do("click UI Root/MainScene/closeUiCamera/BuildingUpgradePanel/customizeBtn");
				// The scene holds the villa being customized and its shop, no other building.
				Assert.DoesNotContain(scene + "building", game.Await(scene + "shop/classifyScrollView/container/Window"));
				game.Do("click " + scene + "shop/classifyScrollView/container/Window");
				game.Await(scene + "shop/goodsScrollView/container/Round Window");
				game.Do("click " + scene + "shop/goodsScrollView/container/Round Window");
				string shown = game.Await("BuildingBoxPlaceholder");
				// The placeholder's full path is not known beforehand, so it is cut from the
				// output with a regex.
				game.Do("click " + Regex.Match(shown, scene + "\\S+BuildingBoxPlaceholder\\S*").Value);
				game.Await(scene + "operationBoard/confirmBtn");
				game.Do("click " + scene + "operationBoard/confirmBtn");
				// Until polls the server's box list, since the purchase is confirmed there. The
				// window costs 50 of the 100 diamonds.
				game.Until(() => villa.boxes.Count == 3);
				Assert.Equal(50, server.users["u1"].diamond);
				// The window's entry is kept so the swap can be checked against its position.
				var window = villa.boxes.Single(b => b.modelId == 10201);

				// Moved: the window swaps places with the box on the ground.
				game.AwaitGone(scene + "operationBoard/confirmBtn", scene + "leaveBtn");
				// Selecting the window and then box 10301 and confirming swaps them. The window
				// lands at x 1, y 0 and box 10301 takes the window's coordinates.
				game.Do("click " + model + "Box-10201");
				game.Await(scene + "operationBoard/deleteBtn");
				game.Do("click " + model + "Box-10301");
				game.Do("click " + scene + "operationBoard/confirmBtn");
				game.Until(() => villa.boxes.Any(b => b.modelId == 10201 && b.x == 1 && b.y == 0));
				Assert.Contains(villa.boxes, b => b.modelId == 10301 && b.x == window.x && b.y == window.y && b.z == window.z);

				// Deleted, once I confirm.
				game.AwaitGone(scene + "operationBoard/confirmBtn", scene + "leaveBtn");
				// Deleting needs the OSD confirmation. The box list then goes back to two entries,
				// with no window left.
				game.Do("click " + model + "Box-10201");
				game.Await(scene + "operationBoard/deleteBtn");
				game.Do("click " + scene + "operationBoard/deleteBtn");
				game.Await("UI Root/Camera/OSD/btn1");
				game.Do("click UI Root/Camera/OSD/btn1");
				game.Until(() => villa.boxes.Count == 2);
				Assert.DoesNotContain(villa.boxes, b => b.modelId == 10201);
				// The map's copy of the named villa, hidden behind the scene, reloaded its plate each time without an exception.
				Assert.DoesNotContain("Exception", game.Output);
			}
		}
	}
}
