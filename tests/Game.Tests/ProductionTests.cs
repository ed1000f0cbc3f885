/*
 * Runs the home production jobs through the client UI: a workbench making and finishing a toy car
 * and being upgraded, a failed paid finish, summoning cats, and collecting and upgrading the money
 * cat. Each test seeds the owner's room, bench or money-cat state in the Server, enters the home
 * through JobTests.toMyHome, taps furniture and panels, and then checks both the screen labels and
 * the Server's records. place puts functional furniture into the owner's room, using the same
 * building type that toMyHome gives the villa.
 */
using System.Linq;
using GameServer;
using Xunit;

// The jobs of production at home: the workbench, the cats and the money cat.
public class ProductionTests
{
	const string room = "UI Root/RoomScene/";
	const string ui = "UI Root/Camera/";
	/// <summary>
	/// carBench is the furniture id of the bench that makes toyCar, the prop id the tests look up
	/// in benches and inventories.
	/// </summary>
	const int carBench = 990130101;
	const int toyCar = 6;

	/// <summary>
	/// Every piece goes at x 1, z 1; tests that place several pieces only look them up by id, not
	/// by position.
	/// </summary>
	static void place(Server server, string owner, int furnitureId)
	{
		server.room(owner, 30100).functionalItems.Add(new ZalteNo.UserRoomInteriorProto.InteriorPartProto { id = furnitureId, x = 1, z = 1 });
	}

	[Fact]
	public void AWorkbenchMakesAToyCarPaidToFinishAndIsUpgraded()
	{
		using (var server = JobTests.started())
		{
			// 60 cubes pay for one production (5) and the upgrade (50); 10 diamonds pay for
			// finishing early (2).
			var profile = new Server.Profile { userId = "w1", name = "Wendy", cube = 60, diamond = 10 };
			place(server, "w1", carBench);
			// A level 2 room lets the bench upgrade once, and after that the panel asks for room
			// level 3.
			server.room("w1", 30100).level = 2;
			using (var game = JobTests.toMyHome(server, profile))
			{
				string panel = ui + "WorkbenchPanel/";
				game.Await(room + "furnitureNode/" + carBench);
				game.Do("click " + room + "furnitureNode/" + carBench);
				game.Await(panel + "detailItem/nameLabel  \"Toy Car\"");
				game.Do("click " + panel + "produceBtn");
				game.Await("WorkbenchBubble");
				Assert.Equal(toyCar, server.bench("w1", carBench).producingProp);
				// 60 − 5 = 55: starting the toy car costs 5 cubes.
				Assert.Equal(55, profile.cube);

				// Finishing now costs a diamond a started half minute; the car goes into the inventory.
				game.Do("click " + room + "furnitureNode/" + carBench);
				game.Await(ui + "UseMoneyConfirm/priceLabel  \"2\"");
				game.Do("click " + ui + "UseMoneyConfirm/confirmBtn");
				// 10 − 2 = 8 diamonds after the paid finish.
				game.Await("diamondLabel  \"8\"");
				Assert.Equal(1, profile.inventory[toyCar]);

				game.Do("click " + room + "furnitureNode/" + carBench);
				// The upgrade costs 50 cubes, so 55 − 50 leaves the 5 awaited next.
				game.Await(panel + "upgradeNode/upgradePriceLabel  \"50\"");
				game.Do("click " + panel + "upgradeNode/upgradeBtn");
				game.Await("cubeLabel  \"5\"");
				Assert.True(server.bench("w1", carBench).upgrading);
				// Back when the upgrade is done, a tap finishes it: the bench is the next level's.
				server.bench("w1", carBench).upgradeDueTime = 1;
				game.Do("click " + room + "leaveBtn");
				game.Await("UI Root/MainScene/homeBtn");
				game.Do("click UI Root/MainScene/homeBtn");
				game.Await(room + "bubbleNode/WorkbenchBubble");
				game.Do("click " + room + "furnitureNode/" + carBench);
				// Polls at most 40 times, 250 ms apart, until the bubble leaves the room dump, so
				// the finishing tap has been handled before the bench is opened again.
				for (int i = 0; i < 40 && game.Await(room + "leaveBtn").Contains("WorkbenchBubble"); i++)
					System.Threading.Thread.Sleep(250);
				game.Do("click " + room + "furnitureNode/" + carBench);
				// The room is still level 2, so the upgraded bench can go no further.
				game.Await(panel + "upgradeHint/upgradeHintLabel  \"Needs room level 3\"");
				// The upgraded bench takes the next id, carBench + 1, and replaces the old one
				// instead of being added.
				Assert.Equal(carBench + 1, server.room("w1", 30100).functionalItems.Single().id);
			}
		}
	}

	[Fact]
	public void FinishingAProductionWithoutTheDiamondsShowsTheWarningAndTheProductionGoesOn()
	{
		using (var server = JobTests.started())
		{
			place(server, "w2", carBench);
			// Keeps the bench object so the last assertion reads the same record the Server
			// updates.
			Server.Bench bench = server.bench("w2", carBench);
			bench.producingProp = toyCar;
			bench.producingNumber = 1;
			bench.prodTotalTime = 3600;
			// An hour-long production that is still running, so tapping the bench offers a paid
			// finish.
			bench.prodDueTime = System.DateTimeOffset.UtcNow.AddHours(1).ToUnixTimeMilliseconds();
			using (var game = JobTests.toMyHome(server, new Server.Profile { userId = "w2", name = "Wendy", diamond = 0 }))
			{
				game.Await(room + "bubbleNode/WorkbenchBubble");
				game.Do("click " + room + "furnitureNode/" + carBench);
				game.Await(ui + "UseMoneyConfirm/confirmBtn");
				game.Do("click " + ui + "UseMoneyConfirm/confirmBtn");
				// With 0 diamonds the confirm can only show this warning.
				game.Await(ui + "NotEnoughMoneyWarning/contentLabel  \"You do not have enough diamonds.\"");
				Assert.Equal(toyCar, bench.producingProp);
			}
		}
	}

	[Fact]
	public void TheCatButtonSummonsTheNextCatWhichWorksInTheRoomThenShowsAllCats()
	{
		using (var server = JobTests.started())
		{
			// The Money Cat's and the Wood Cat's furniture are already placed, along with the
			// bench, so the next cat to summon is the Flower Cat.
			place(server, "c1", 990010101);
			place(server, "c1", 990100101);
			place(server, "c1", carBench);
			// Level 5 matches the unlock level the illustration later shows for the Flower Cat.
			using (var game = JobTests.toMyHome(server, new Server.Profile { userId = "c1", name = "Cathy", level = 5 }))
			{
				string catBtn = ui + "RoomSceneUIPatch_Home/catBtn";
				game.Await(room + "furnitureNode/990010101");
				game.Do("click " + catBtn);
				game.Await(ui + "CatUnlockPanel/nameLabel  \"Flower Cat\"");
				game.Do("click " + ui + "CatUnlockPanel/confirmBtn");
				game.Await(room + "bubbleNode/Nameboard-Flower Cat");
				// Summoning adds the Flower Cat's piece to the room's functional items.
				Assert.Contains(990020101, server.room("c1", 30100).functionalItems.Select(f => f.id));

				game.Do("click " + catBtn);
				// Once the room holds the summoned cat, the button opens the illustration of all
				// cats instead of another summon.
				game.Await(ui + "CatIllustration/container/Money Cat");
				game.Do("click " + ui + "CatIllustration/container/Flower Cat");
				game.Await(ui + "CatIllustration/descriptionLabel  \"Looks after the flowers in your home.\"");
				Assert.Contains("CatIllustration/unlockLvLabel  \"5\"", game.Await(ui + "CatIllustration/nameLabel  \"Flower Cat\""));
			}
		}
	}

	[Fact]
	public void ANewPlayersFirstWorkbenchIsTheWoodCatSummonedAfterTheMoneyCat()
	{
		// The new profile has no furniture, so the first summon is the Money Cat and the second
		// the Wood Cat, whose bench then makes the Wooden Chair.
		using (var server = JobTests.started())
		using (var game = JobTests.toMyHome(server, new Server.Profile { userId = "n1", name = "Newton" }))
		{
			string catBtn = ui + "RoomSceneUIPatch_Home/catBtn";
			game.Await(catBtn);
			game.Do("click " + catBtn);
			game.Await(ui + "CatUnlockPanel/nameLabel  \"Money Cat\"");
			game.Do("click " + ui + "CatUnlockPanel/confirmBtn");
			game.Await(room + "furnitureNode/990010101");
			game.Do("click " + catBtn);
			game.Await(ui + "CatUnlockPanel/nameLabel  \"Wood Cat\"");
			game.Do("click " + ui + "CatUnlockPanel/confirmBtn");
			game.Await(room + "bubbleNode/Nameboard-Wood Cat");
			game.Do("click " + room + "furnitureNode/990100101");
			game.Await(ui + "WorkbenchPanel/detailItem/nameLabel  \"Wooden Chair\"");
		}
	}

	[Fact]
	public void ANewVillasRoomHoldsTheMoneyCatWhoseRateTheLuxuryGuidePointsAtWhenTheNextCatIsSummoned()
	{
		using (var server = JobTests.started())
		{
			// My first villa, whose build time is over: tapped on the map, it is finished.
			server.buildings.Add(new Server.Building { regionIndex = 1, blockId = 414138150, brickX = 10, brickY = 10, owner = "n2", type = 30100, constructing = true, buildDueTime = 1000 });
			// Every guide except luxuryChange is marked done, so only that guide runs when the
			// next cat is summoned.
			using (var game = JobTests.toMap(server, new Server.Profile { userId = "n2", name = "Newton" }, guideFlag: ~GuideFlag.luxuryChange))
			{
				const string building = "UI Root/MainScene/mapNode/MapBlock4-414138150/buildingNode/MapBuilding(Clone)";
				game.Await(building);
				game.Do("click " + building);
				// The finished model replaces the construction one, which shows the tap completed
				// the build.
				game.Await(building + "/model/Box-10101");
				game.Do("click UI Root/MainScene/homeBtn");
				// The rate of a new player's reputation, 0.
				game.Await(ui + "RoomSceneUIPatch_Home/coinRateLabel  \"0\"");
				// The new villa's room already holds the Money Cat's piece.
				Assert.Contains(room + "furnitureNode/990010101", game.Await(room + "leaveBtn"));

				// The next cat raises the room's luxury (its floor and wall, 20) to my reputation; the guide points at the rate.
				game.Do("click " + ui + "RoomSceneUIPatch_Home/catBtn");
				game.Await(ui + "CatUnlockPanel/nameLabel  \"Wood Cat\"");
				game.Do("click " + ui + "CatUnlockPanel/confirmBtn");
				game.Await(ui + "NpcDialog/mask");
				game.Do("click " + ui + "NpcDialog/mask");
				game.Await(ui + "UIStrongGuidePanel/coinRateNode");
				game.Do("click " + ui + "UIStrongGuidePanel/coinRateNode");
				// After the luxury rises, the rate reads 9 instead of 0.
				game.Await(ui + "MoneyCatPanel/rateLabel  \"9\"");
				// Output is checked for "Exception" so that an error logged during the guide fails
				// the test.
				Assert.DoesNotContain("Exception", game.Output);
			}
		}
	}

	[Fact]
	public void TheMoneyCatsCoinsGoToMyCoinsAndTheCatIsUpgraded()
	{
		using (var server = JobTests.started())
		{
			// The level 2 money cat, in a level 3 room, with a reputation of 100.
			place(server, "m1", 990010102);
			server.room("m1", 30100).level = 3;
			server.reputations["m1"] = 100;
			// Ten hours at the level 2 rate for reputation 100: 26 coins an hour.
			server.moneyCatCollected["m1"] = System.DateTimeOffset.UtcNow.AddHours(-10).ToUnixTimeMilliseconds();
			// 150 cubes pay the 100 upgrade, leaving the 50 asserted below.
			var profile = new Server.Profile { userId = "m1", name = "Midas", cube = 150 };
			using (var game = JobTests.toMyHome(server, profile))
			{
				game.Await(room + "bubbleNode/MoneyBubble");
				game.Do("click " + room + "furnitureNode/990010102");
				// The tap collects the coins and turns them into the coin label, and profile.money
				// holds the same 1260.
				game.Await("coinLabel  \"1260\"");
				Assert.Equal(1260, profile.money);

				game.Do("click " + room + "furnitureNode/990010102");
				game.Await(ui + "MoneyCatPanel/upgradeBtn/upgradePriceLabel  \"100\"");
				game.Do("click " + ui + "MoneyCatPanel/upgradeBtn");
				// The upgraded piece replaces the old one in the room under the next id,
				// 990010103.
				game.Await(room + "furnitureNode/990010103");
				Assert.Equal(50, profile.cube);
				Assert.Equal(990010103, server.room("m1", 30100).functionalItems.Single().id);
			}
		}
	}
}
