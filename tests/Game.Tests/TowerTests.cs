using System;
using GameServer;
using Xunit;

// The tower, from its keeper on the map: its stages completed for the props they ask, up to the top,
// against the server stand-in's tower state.
public class TowerTests
{
	const string tower = "UI Root/TowerScene/";
	const string panel = "UI Root/Camera/TowerStagePanel/contentNode/";

	/// <summary>Taps a stage of the tower, completes it with the props it asks for, and takes its reward.</summary>
	static string complete(Session game, string stage)
	{
		game.Do("click " + tower + stage);
		string shown = game.Await(panel + "completeBtn");
		game.Do("click " + panel + "completeBtn");
		game.Await("RewardResultPanel/okBtn");
		game.Do("click UI Root/Camera/RewardResultPanel/okBtn");
		return shown;
	}

	[Fact]
	public void TheTowerKeeperOpensTheTowerWhoseStagesAreCompletedForTheirRewardsUpToTheTopAndLeavingGoesBackToTheMap()
	{
		using (var server = JobTests.started())
		{
			var profile = new Server.Profile { userId = "t1", name = "Climber", money = 1000, diamond = 0 };
			profile.inventory[301] = 2;
			profile.inventory[302] = 1;
			using (var game = JobTests.toMap(server, profile))
			{
				game.Await("npcNode/Tower Keeper");
				for (int tries = 1; ; tries++)
				{
					game.Do("click UI Root/MainScene/npcNode/Tower Keeper");
					try { game.Await("TowerEntrancePanel/enterBtn", 10); break; }
					catch (Xunit.Sdk.XunitException) when (tries < 3) { }
				}
				game.Do("click UI Root/Camera/TowerEntrancePanel/enterBtn");
				game.Await(tower + "stage1");

				string shown = complete(game, "stage1");
				Assert.Contains("\"1 - 1\"", shown);
				Assert.Contains("Wood", shown);
				game.AwaitGone("RewardResultPanel", tower + "stage2");
				Assert.Equal(1100L, profile.money);
				Assert.Equal(0, profile.inventory[301]);

				complete(game, "stage2");
				game.AwaitGone("RewardResultPanel", tower + "stage2");
				Assert.True(server.towerState("t1").complete);
				Assert.Equal(5, profile.diamond);

				game.Do("click " + tower + "leaveBtn");
				game.Await("UI Root/MainScene/moneyNode/coinLabel", 40);
			}
		}
	}
}
