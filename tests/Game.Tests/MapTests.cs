using System;
using System.Linq;
using System.Threading;
using System.Text.RegularExpressions;
using GameServer;
using Xunit;

// The map's jobs, as a person does them on the main scene: typed lines into the player, against
// the server stand-in. The device stands at 25.04,121.5 (Session), a corner of the middle block.
public class MapTests
{
	const string main = "UI Root/MainScene/";
	const string blocks = main + "mapNode/";

	/// <summary>
	/// The map once built and open to taps: goBar's region label shows after the blocks and the
	/// buttons are done, and the game tip goes when helloWorld ends.
	/// </summary>
	static string mapShown(Session game)
	{
		string shown = game.Await("goBar/regionLabel", 40);
		for (DateTime until = DateTime.Now.AddSeconds(20); shown.Contains("GameTipPanel") && DateTime.Now < until; )
			shown = game.Await("goBar/regionLabel");
		Assert.DoesNotContain("GameTipPanel", shown);
		return shown;
	}

	static string blockName(string shown, int index)
	{
		return Regex.Match(shown, "MapBlock" + index + "-[0-9]+").Value;
	}

	[Fact]
	public void TheMapAroundMeShowsNineBlocksWithRoadNamesResourcePointsAndNpcsAndOnlyTheButtonsOfMyLevel()
	{
		using (var server = JobTests.started())
		using (var game = JobTests.toMap(server, new Server.Profile { userId = "u1", name = "Walker" }))
		{
			string shown = mapShown(game);
			for (int i = 0; i < 9; i++)
			{
				string block = blocks + blockName(shown, i);
				Assert.Contains(block + "/roadNameNode/RoadPlate(Clone)/nameText  \"Harbour Road\"", shown);
				Assert.Contains(block + "/resourcePointNode/ResourcePoint(Clone)  [button]", shown);
			}
			// The NPCs of the client's table stand in the blocks.
			Assert.Contains(main + "npcNode/Mayor  [button]", shown);
			Assert.Contains(main + "npcNode/Baker  [button]", shown);
			// Level 1 with no estate: refreshButtons hides the home and map buttons; no auction is seen.
			Assert.Contains(main + "transmitBtn  [button]", shown);
			Assert.DoesNotContain(main + "homeBtn", shown);
			Assert.DoesNotContain(main + "mapBtn", shown);
			Assert.DoesNotContain("uiAuctionSeeNode", shown);
			Assert.DoesNotContain("NullReferenceException", game.Output);
		}
	}

	/// <summary>The blocks whose landforms the map server fails to send still finish: the map is built, with no road plate.</summary>
	[Fact]
	public void TheMapIsBuiltWhenTheLandformsFailToCome()
	{
		using (var server = JobTests.started())
		{
			server.landformDown = true;
			using (var game = JobTests.toMap(server, new Server.Profile { userId = "u1", name = "Walker" }))
			{
				string shown = mapShown(game);
				Assert.Contains("resourcePointNode/ResourcePoint(Clone)  [button]", shown);
				Assert.DoesNotContain("RoadPlate", shown);
			}
		}
	}

	[Fact]
	public void TappingAResourcePointWalksThereAndPutsItsPropInTheInventoryOnce()
	{
		using (var server = JobTests.started())
		using (var game = JobTests.toMap(server, new Server.Profile { userId = "u1", name = "Picker" }))
		{
			// The block up and right of the middle one starts at the device's corner; its first point is a tree.
			string block = blocks + blockName(mapShown(game), 7) + "/resourcePointNode/";
			game.Do("click " + block + "ResourcePoint(Clone)");
			game.Await("CollectTip/cntLabel  \"1\"");
			Assert.Equal(1, server.users["u1"].inventory[301]);
			Assert.Single(server.collectedPoints["u1"]);
			Assert.Equal(3, Regex.Matches(game.Await(main + "goBar"), Regex.Escape(block) + "ResourcePoint").Count);
		}
	}

	[Fact]
	public void WalkingBackOntoMyBeaconPlaysItAwayAndAnNpcTappedThenStillTalks()
	{
		using (var server = JobTests.started())
		using (var game = JobTests.toMap(server, new Server.Profile { userId = "u1", name = "Homer" }))
		{
			// Away to a resource point, which places my beacon where I stood; then a tap on the beacon walks me back onto it.
			game.Do("click " + blocks + blockName(mapShown(game), 7) + "/resourcePointNode/ResourcePoint(Clone)");
			game.Await("CollectTip/cntLabel  \"1\"");
			game.Do("click " + main + "beaconNode/Beacon(Clone)");
			game.Do("click " + main + "npcNode/Mayor");
			game.Await("QuestDialogPanel/startNode/acceptBtn");
			Assert.DoesNotContain("nothing active", game.Output);
			Assert.DoesNotContain("Exception", game.Output);
		}
	}

	[Fact]
	public void WithoutButterfliesTheTransmitButtonWarnsAndSendsNothing()
	{
		using (var server = JobTests.started())
		using (var game = JobTests.toMap(server, new Server.Profile { userId = "u1", name = "Stayer" }))
		{
			mapShown(game);
			game.Do("click " + main + "transmitBtn");
			game.Await("You do not have enough butterflies.");
			Assert.Equal(0, server.positions["u1"].dueTime);
			Assert.DoesNotContain("TransmitConfirm", game.Await("Warning/contextLabel"));
		}
	}

	[Fact]
	public void TransmitTakesMeElsewhereForAButterflyAndLocateBringsMeBack()
	{
		using (var server = JobTests.started())
		{
			var profile = new Server.Profile { userId = "u1", name = "Flyer" };
			profile.inventory[Server.wingProp] = 2;
			using (var game = JobTests.toMap(server, profile))
			{
				string home = blockName(mapShown(game), 4);
				game.Do("click " + main + "transmitBtn");
				game.Await("TransmitConfirm/btn2");
				game.Do("click UI Root/Camera/TransmitConfirm/btn2");
				Assert.True(SpinWait.SpinUntil(() => server.positions["u1"].dueTime > 0, 20000));
				Server.Position at = server.positions["u1"];
				game.Await(blocks + "MapBlock4-" + Server.blockAt(at.lo, at.la) + "/", 40);
				mapShown(game);
				Assert.Equal(1, profile.inventory[Server.wingProp]);
				Assert.True(server.positions["u1"].dueTime > 0);

				game.Do("click " + main + "locateBtn");
				game.Await("TransmitConfirm/btn2");
				game.Do("click UI Root/Camera/TransmitConfirm/btn2");
				game.Await(blocks + home + "/", 40);
				Assert.Equal(0, server.positions["u1"].dueTime);
			}
		}
	}

	[Fact]
	public void AFullGoBarPaysItsCubesAndWalkingFillsItAgain()
	{
		using (var server = JobTests.started())
		{
			// The bar is full, as a long walk would leave it.
			server.goStates["u1"] = new Server.GoState { distance = Server.goDistanceMax };
			using (var game = JobTests.toMap(server, new Server.Profile { userId = "u1", name = "Goer", cube = 5 }))
			{
				string point = blocks + blockName(mapShown(game), 7) + "/resourcePointNode/ResourcePoint(Clone)";
				game.Do("click " + main + "goBar/cubeBubble");
				game.Await("moneyNode/cubeLabel  \"" + (5 + Server.goRewards[0]) + "\"");
				Assert.Equal(1, server.goStates["u1"].rewards);
				Assert.Equal(0, server.goStates["u1"].distance);

				game.Do("click " + point);
				game.Await("CollectTip/cntLabel");
				Assert.True(server.goStates["u1"].distance > 0);
			}
		}
	}

	[Fact]
	public void PlayersNearMeShowWithTheirNamesOneSeesTheOtherArriveATapOpensTheirCardAndOneSeesTheOtherFlyAway()
	{
		using (var server = JobTests.started())
		{
			var alice = new Server.Profile { userId = "u1", name = "Alice" };
			alice.inventory[Server.wingProp] = 1;
			using (var first = JobTests.toMap(server, alice))
			{
				mapShown(first);
				using (var second = JobTests.toMap(server, new Server.Profile { userId = "u2", name = "Bob" }))
				{
					second.Await("Nameboard-Alice/playerNameLabel  \"Alice\"", 40);
					first.Await("Nameboard-Bob/playerNameLabel  \"Bob\"", 40);
					mapShown(second);
					second.Do("click " + main + "playerNode/Alice");
					second.Await("PlayerCard");

					// Alice flies away: her action's push takes her off Bob's map.
					first.Do("click " + main + "transmitBtn");
					first.Await("TransmitConfirm/btn2");
					first.Do("click UI Root/Camera/TransmitConfirm/btn2");
					string shown = second.Await("goBar/regionLabel");
					for (DateTime until = DateTime.Now.AddSeconds(20); shown.Contains("playerNode/Alice") && DateTime.Now < until; )
						shown = second.Await("goBar/regionLabel");
					Assert.DoesNotContain("playerNode/Alice", shown);
					Assert.DoesNotContain("Nameboard-Alice", shown);
				}
			}
		}
	}

	[Fact]
	public void TheSuperuserArrowsMoveASuperuserAndAreNotThereForOthers()
	{
		Environment.SetEnvironmentVariable("GAME_SERVER_SUPER_USERS", "u0, u1");
		using (var server = JobTests.started())
		{
			Environment.SetEnvironmentVariable("GAME_SERVER_SUPER_USERS", null);
			using (var game = JobTests.toMap(server, new Server.Profile { userId = "u1", name = "Admin" }))
			{
				game.Await("cheatNode/laLabel  \"La:25.0400\"");
				mapShown(game);
				game.Do("click " + main + "cheatNode/upBtn");
				game.Await("cheatNode/laLabel  \"La:25.0439\"", 40);
				game.Await("cheatNode/loLabel  \"Lo:121.5000\"");
			}
			using (var game = JobTests.toMap(server, new Server.Profile { userId = "u2", name = "Plain" }))
				Assert.DoesNotContain("cheatNode", mapShown(game));
		}
	}

	[Fact]
	public void TheMinimapShowsMyEstateItsTogglesShowTheHospitalAndTheBossAndTheHospitalsPinTeleportsMeThere()
	{
		using (var server = JobTests.started())
		{
			var profile = new Server.Profile { userId = "u1", name = "Mapper", level = 2 };
			profile.inventory[Server.wingProp] = 1;
			server.buildings.Add(new Server.Building { regionIndex = 1, blockId = Server.blockAt(121.7, 25.2), brickX = 5, brickY = 5,
				owner = "u1", name = "Rose Villa", type = 30100, level = 1 });
			server.buildings.Add(new Server.Building { regionIndex = 1, blockId = Server.blockAt(121.8, 25.3), brickX = 5, brickY = 5,
				owner = "u2", name = "Tulip Villa", type = 30100, level = 1 });
			server.guilds["g1"] = new Server.Guild { id = "g1", name = "Knights", captain = "u1", level = 1, members = { "u1" } };
			server.occupyOf(Server.blockAt(121.534, 25.064), 10, 10)["g1"] = 40;
			using (var game = JobTests.toMap(server, profile))
			{
				mapShown(game);
				game.Until(() => { lock (server) return server.worldBosses.Count > 0; });
				game.Do("click " + main + "mapBtn");
				const string panel = "UI Root/Camera/MiniMapPanel/";
				// My estate and another's, the hot one, stand on the minimap (out of the blocks around me); the hospital shows only by its toggle.
				game.Await(panel + "scroller/mapItem/Rose Villa");
				string shown = game.Await(panel + "scroller/mapItem/Tulip Villa");
				Assert.DoesNotContain("mapItem/City Hospital", shown);
				game.Do("click " + panel + "toggleNode/communalToggleNode/hospitalToggle");
				game.Await(panel + "scroller/mapItem/City Hospital");
				// So does the boss of my region, in the district of the communal building nearest to it.
				game.Do("click " + panel + "toggleNode/bossToggleNode/bossToggle");
				game.Await(panel + "scroller/mapItem/Werewolf");
				game.Do("click " + panel + "scroller/mapItem/Werewolf");
				game.Await("MapPinDetail_Boss/CBDLabel  \"Central District\"");
				game.Do("click " + panel + "scroller/mapItem/City Hospital");
				Assert.Contains("MapPinDetail_Communal/basic/nameLabel  \"City Hospital\"", game.Await("MapPinDetail_Communal/occupy/ongoing/progressLabel  \"40/100\""));
				game.Do("click UI Root/Camera/MapPinDetail_Communal/basic/transmitBtn");
				Assert.True(SpinWait.SpinUntil(() => server.positions["u1"].dueTime > 0, 20000));
				Assert.Equal(121.534, server.positions["u1"].lo, 3);
				Assert.Equal(0, profile.inventory[Server.wingProp]);
				Assert.DoesNotContain("MiniMapPanel", game.Await(blocks + "MapBlock4-" + Server.blockAt(121.534, 25.064) + "/buildingNode/MapBuilding(Clone)", 40));
			}
		}
	}

	[Fact]
	public void TheShootMoneyIncidentComesWithItsAttackAloneAndItsOkButtonCountsItsDiamonds()
	{
		using (var server = JobTests.started())
		{
			// Two throws short of the incident, as many attacks would leave it.
			server.throwsToIncident["u1"] = server.shootMoneyIncidentEvery - 2;
			using (var game = JobTests.toMap(server, new Server.Profile { userId = "u1", name = "Thrower", level = 5, diamond = 10 }))
			{
				mapShown(game);
				string shown = null;
				for (DateTime until = DateTime.Now.AddSeconds(40); shown == null || !shown.Contains("ShootMoneyIncidentPanel"); )
				{
					Assert.True(DateTime.Now < until, "no incident\n" + game.Output);
					game.Do("press " + main + "attackBtn");
					game.Do("release");
					shown = game.Await("attackBtn");
				}
				// The attack before it brought none: one panel, with the incident's diamonds.
				shown = game.Await("ShootMoneyIncidentPanel/rewardCntLabel  \"" + server.shootMoneyIncidentDiamonds + "\"");
				Assert.Single(Regex.Matches(shown, "ShootMoneyIncidentPanel/rewardCntLabel"));
				game.Do("click UI Root/Camera/ShootMoneyIncidentPanel/okBtn");
				game.Await("moneyNode/diamondLabel  \"" + (10 + server.shootMoneyIncidentDiamonds) + "\"");
				Assert.Equal(10 + server.shootMoneyIncidentDiamonds, server.users["u1"].diamond);
			}
		}
	}

	[Fact]
	public void AnotherPlayersVillaShowsTheRewardChestOfItsLevel()
	{
		using (var server = JobTests.started())
		{
			server.buildings.Add(new Server.Building { regionIndex = 1, blockId = Server.blockAt(121.5, 25.04), brickX = 5, brickY = 5,
				owner = "u2", name = "Tulip Villa", type = 30100, level = 2 });
			using (var game = JobTests.toMap(server, new Server.Profile { userId = "u1", name = "Visitor" }))
			{
				string building = blocks + blockName(mapShown(game), 4) + "/buildingNode/MapBuilding(Clone)";
				game.Do("click " + building);
				// Level 2's chest (the villa level table) holds coins, cubes and diamonds (the chest table).
				const string chest = "UI Root/Camera/BuildingDetail_Villa/workRewardListNode/";
				string shown = game.Await(chest + "reward3/nameLabel");
				Assert.Contains(chest + "reward1/nameLabel  \"Coin\"", shown);
				Assert.Contains(chest + "reward2/nameLabel  \"Cube\"", shown);
				Assert.Contains(chest + "reward3/nameLabel  \"Diamond\"", shown);
			}
		}
	}
}
