using System;
using GameServer;
using Xunit;

// Quest pins on the minimap and in the room, and the guides after the first, each as a new player meets them.
public class GuideTests
{
	const string ui = "UI Root/Camera/";

	[Fact]
	public void ANewPlayerIsLedFromTheFairyQueenToThePostmanThenToTheMapAndTheQuestPinAndNotAgainAfterANewStart()
	{
		using (var server = JobTests.started())
		{
			var profile = new Server.Profile { userId = "g1", name = "Rookie", level = 2 };
			profile.inventory[Server.wingProp] = 1;
			using (var game = JobTests.toMap(server, profile, firstGuide: true))
			{
				game.Await("I am the Fairy Queen of this town.", 40);
				game.Do("click " + ui + "NpcDialog/mask");
				game.Await("The map around you is the real world.");
				game.Do("click " + ui + "NpcDialog/mask");
				game.Await("Let me show you around.");
				game.Do("click " + ui + "NpcDialog/mask");

				// The intro points at the postman's bubble; his quest to find somebody starts the map's guide.
				game.Await(ui + "UIStrongGuidePanel/NpcBubble");
				game.Do("click " + ui + "UIStrongGuidePanel/NpcBubble");
				game.Await("I have a letter for the baker at the bakery.");
				game.Do("click " + ui + "QuestDialogPanel/startNode/acceptBtn");
				game.Await("This is the map. People you need to find are marked on it.");
				game.Do("click " + ui + "NpcDialog/mask");
				game.Await("Tap a marker to see where to go.");
				game.Do("click " + ui + "NpcDialog/mask");
				game.Await(ui + "UIStrongGuidePanel/mapBtn");
				game.Do("click " + ui + "UIStrongGuidePanel/mapBtn");

				// On the minimap the quest's button is pointed at; its pin's detail flies me to the baker.
				game.Await(ui + "UIStrongGuidePanel/questBtn");
				game.Until(() => (server.questState("g1").guideFlag & GuideFlag.findSb) != 0);
				Assert.Contains(ui + "MiniMapPanel/scroller/mapItem/A Letter for the Baker", game.Await(ui + "UIStrongGuidePanel/questBtn"));
				game.Do("click " + ui + "UIStrongGuidePanel/questBtn");
				string shown = game.Await("MapPinDetail_Quest/questNameLabel  \"A Letter for the Baker\"");
				Assert.Contains("goalLabel  \"Find the baker at the bakery.\"", shown);
				game.Do("click " + ui + "MapPinDetail_Quest/transmitBtn");
				game.Until(() => server.positions["g1"].dueTime > 0);
				Assert.Equal(25.042, server.positions["g1"].la, 6);
			}

			// A new start with the flags the server kept: no introduction, the pin is not pointed at again.
			using (var game = JobTests.toMap(server, profile, firstGuide: true))
			{
				// The minimap places its pins within the map, so it is opened once the map is built.
				game.Await("goBar/regionLabel", 40);
				game.Do("click UI Root/MainScene/mapBtn");
				string shown = game.Await(ui + "MiniMapPanel/questBtnNode/container/questBtn");
				Assert.DoesNotContain("UIStrongGuidePanel", shown);
				Assert.DoesNotContain("Fairy Queen of this town", shown);
			}
		}
	}

	[Fact]
	public void AnAcceptedQuestForWhatMyWorkbenchMakesIsListedInMyRoomAndOpensTheWorkbench()
	{
		using (var server = JobTests.started())
		{
			var profile = new Server.Profile { userId = "g2", name = "Maker", cube = 60 };
			server.questState("g2").onGoing[2] = string.Empty;
			server.room("g2", 30100).functionalItems.Add(new ZalteNo.UserRoomInteriorProto.InteriorPartProto { id = 990130101, x = 1, z = 1 });
			using (var game = JobTests.toMyHome(server, profile))
			{
				game.Await("UI Root/RoomScene/questNode/container/itemPrefab/progressLabel  \"0/2\"");
				game.Do("click UI Root/RoomScene/questNode/container/itemPrefab");
				game.Await(ui + "WorkbenchPanel/detailItem/nameLabel  \"Toy Car\"");
			}
		}
	}
	[Fact]
	public void TheDecoratorsQuestLeadsANewHomeOwnerHomeThenThroughEditingToTheChairInStorageAndIsMarkedDone()
	{
		using (var server = JobTests.started())
		{
			var profile = new Server.Profile { userId = "g3", name = "Settler", money = 1000 };
			profile.inventory[400101] = 1;
			server.buildings.Add(new Server.Building { regionIndex = 1, blockId = 414138150, brickX = 10, brickY = 10, owner = "g3", type = 30100, level = 1 });
			using (var game = JobTests.toMap(server, profile, guideFlag: ~(GuideFlag.putFurniture | GuideFlag.enterHome)))
			{
				game.Await("npcNode/Decorator", 40);
				for (int tries = 1; ; tries++)
				{
					game.Do("click UI Root/MainScene/npcNode/Decorator");
					try { game.Await("Could you put a wooden chair in yours?", 10); break; }
					catch (Xunit.Sdk.XunitException) when (tries < 3) { }
				}
				game.Do("click " + ui + "QuestDialogPanel/startNode/acceptBtn");

				// The guide points at the home button; the first entry into the home is introduced.
				game.Await(ui + "UIStrongGuidePanel/homeBtn");
				game.Do("click " + ui + "UIStrongGuidePanel/homeBtn");
				game.Await("This is your home. You can place furniture here.", 40);
				game.Do("click " + ui + "NpcDialog/mask");
				game.Await("Tap the edit button to move things around.");
				game.Do("click " + ui + "NpcDialog/mask");
				game.Until(() => (server.questState("g3").guideFlag & GuideFlag.enterHome) != 0);

				// In editing, the storage button and then the chair the quest asks for are pointed at.
				game.Do("click UI Root/RoomScene/editBtn");
				game.Await(ui + "UIStrongGuidePanel/storageBtn");
				game.Do("click " + ui + "UIStrongGuidePanel/storageBtn");
				game.Await(ui + "UIStrongGuidePanel/Wooden Chair");
				game.Until(() => (server.questState("g3").guideFlag & GuideFlag.putFurniture) != 0);
			}
		}
	}
	[Fact]
	public void TheArchitectsQuestLeadsANewPlayerThroughTheAuctionToBuildingAVillaAndThenHome()
	{
		using (var server = JobTests.started())
		{
			var profile = new Server.Profile { userId = "g4", name = "Founder", money = 500 };
			using (var game = JobTests.toMap(server, profile, guideFlag: ~GuideFlag.build))
			{
				game.Await("npcNode/Architect", 40);
				for (int tries = 1; ; tries++)
				{
					game.Do("click UI Root/MainScene/npcNode/Architect");
					try { game.Await("Every landowner needs a home. Finish building a villa!", 10); break; }
					catch (Xunit.Sdk.XunitException) when (tries < 3) { }
				}
				game.Do("click " + ui + "QuestDialogPanel/startNode/acceptBtn");
				game.Await("Empty land can be won at the auction.");
				game.Do("click " + ui + "NpcDialog/mask");
				game.Await("Win a plot to build your own villa.");
				game.Do("click " + ui + "NpcDialog/mask");
				game.Await(ui + "UIStrongGuidePanel/auctionBtn");
				game.Do("click " + ui + "UIStrongGuidePanel/auctionBtn");

				// A field of the list, then the bid button; the auction ends a few seconds after the bid.
				string field = System.Text.RegularExpressions.Regex.Match(game.Await(ui + "UIStrongGuidePanel/1-"), "UI Root/Camera/UIStrongGuidePanel/1-[0-9-]+").Value;
				foreach (Server.Auction auction in server.auctions.Values)
					auction.dueTime = DateTimeOffset.UtcNow.ToUnixTimeMilliseconds() + 6000;
				game.Do("click " + field);
				game.Await(ui + "UIStrongGuidePanel/bidBtn");
				game.Do("click " + ui + "UIStrongGuidePanel/bidBtn");
				game.Await("bid/success/finalPriceLabel  \"150\"", 30);

				// From the won field to its bubble, the villa and the build button.
				game.Do("click UI Root/MainScene/uiNormalNode/UIStrongGuidePanel/buildBtn");
				game.Await("UI Root/MainScene/uiNormalNode/UIStrongGuidePanel/bubbleSp", 40);
				game.Do("click UI Root/MainScene/uiNormalNode/UIStrongGuidePanel/bubbleSp");
				game.Await(ui + "UIStrongGuidePanel/BuildingCreateCategory");
				game.Do("click " + ui + "UIStrongGuidePanel/BuildingCreateCategory");
				game.Await(ui + "UIStrongGuidePanel/buildBtn");
				game.Do("click " + ui + "UIStrongGuidePanel/buildBtn");

				// The villa takes the ten seconds its table gives; tapped when done, the guide points home.
				game.Until(() => server.buildings.Exists(b => b.owner == "g4"));
				Server.Building villa = server.buildings.Find(b => b.owner == "g4");
				game.Until(() => villa.buildDueTime < DateTimeOffset.UtcNow.ToUnixTimeMilliseconds(), 15);
				game.Do("click " + System.Text.RegularExpressions.Regex.Match(game.Await("buildingNode/MapBuilding(Clone)"), "UI Root/MainScene/mapNode/MapBlock[0-9]-[0-9]+/buildingNode/MapBuilding\\(Clone\\)").Value);
				game.Await("Your villa is finished! Go inside and have a look.", 30);
				game.Do("click " + ui + "NpcDialog/mask");
				game.Await(ui + "UIStrongGuidePanel/homeBtn");
				game.Until(() => (server.questState("g4").guideFlag & GuideFlag.build) != 0);
			}
		}
	}
	[Fact]
	public void TheSentrysQuestToDefeatEnemiesPointsAFighterAtTheAttackButtonOnce()
	{
		using (var server = JobTests.started())
		{
			var profile = new Server.Profile { userId = "g5", name = "Fighter", level = 5 };
			using (var game = JobTests.toMap(server, profile, guideFlag: ~GuideFlag.attack))
			{
				game.Await("npcNode/Sentry", 40);
				for (int tries = 1; ; tries++)
				{
					game.Do("click UI Root/MainScene/npcNode/Sentry");
					try { game.Await("Wild creatures roam the streets. Drive three of them off!", 10); break; }
					catch (Xunit.Sdk.XunitException) when (tries < 3) { }
				}
				game.Do("click " + ui + "QuestDialogPanel/startNode/acceptBtn");

				// The bubble over the attack button is shown as the flag is kept, so it never shows again.
				game.Until(() => (server.questState("g5").guideFlag & GuideFlag.attack) != 0);
				Assert.True(server.questState("g5").onGoing.ContainsKey(9106));
			}
		}
	}
}
