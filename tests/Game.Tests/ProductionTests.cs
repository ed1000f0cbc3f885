using System.Linq;
using GameServer;
using Xunit;

// The jobs of production at home: the workbench, the cats and the money cat.
public class ProductionTests
{
	const string room = "UI Root/RoomScene/";
	const string ui = "UI Root/Camera/";
	const int carBench = 990130101;
	const int toyCar = 6;

	static Session toMyHome(Server server, Server.Profile profile)
	{
		Session game = JobTests.toMap(server, profile);
		game.Do("click UI Root/MainScene/homeBtn");
		game.Await(room + "leaveBtn");
		return game;
	}

	static void place(Server server, string owner, int furnitureId)
	{
		server.room(owner, 30100).functionalItems.Add(new ZalteNo.UserRoomInteriorProto.InteriorPartProto { id = furnitureId, x = 1, z = 1 });
	}

	[Fact]
	public void AWorkbenchMakesAToyCarPaidToFinishAndIsUpgraded()
	{
		using (var server = JobTests.started())
		{
			var profile = new Server.Profile { userId = "w1", name = "Wendy", cube = 60, diamond = 10 };
			place(server, "w1", carBench);
			server.room("w1", 30100).level = 2;
			using (var game = toMyHome(server, profile))
			{
				string panel = ui + "WorkbenchPanel/";
				game.Await(room + "furnitureNode/" + carBench);
				game.Do("click " + room + "furnitureNode/" + carBench);
				game.Await(panel + "detailItem/nameLabel  \"Toy Car\"");
				game.Do("click " + panel + "produceBtn");
				game.Await("WorkbenchBubble");
				Assert.Equal(toyCar, server.bench("w1", carBench).producingProp);
				Assert.Equal(55, profile.cube);

				// Finishing now costs a diamond a started half minute; the car goes into the inventory.
				game.Do("click " + room + "furnitureNode/" + carBench);
				game.Await(ui + "UseMoneyConfirm/priceLabel  \"2\"");
				game.Do("click " + ui + "UseMoneyConfirm/confirmBtn");
				game.Await("diamondLabel  \"8\"");
				Assert.Equal(1, profile.inventory[toyCar]);

				game.Do("click " + room + "furnitureNode/" + carBench);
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
				game.Await(room + "reputationLabel  \"20\"");
				game.Do("click " + room + "furnitureNode/" + carBench);
				game.Await(panel + "upgradeHint/upgradeHintLabel  \"Needs room level 3\"");
				Assert.Equal(carBench + 1, server.room("w1", 30100).functionalItems.Single().id);
			}
		}
	}
}
