using System;
using System.Diagnostics;
using System.Threading;
using GameServer;
using Xunit;

// Combat: enemies of the map's enemy points, dying and reviving.
public class CombatTests
{
	const string main = "UI Root/MainScene/";

	/// <summary>Holds and lets go of the attack button until the stand-in holds what is waited for.</summary>
	static void attackUntil(Session game, Func<bool> done)
	{
		var clock = Stopwatch.StartNew();
		while (!done())
		{
			Assert.True(clock.Elapsed.TotalSeconds < 40, "the attacks never got there\n" + game.Output);
			game.Do("press " + main + "attackBtn");
			game.Do("release");
			game.Await("attackBtn");
		}
	}

	[Fact]
	public void MyAttackKillsAnEnemyOfTheMapForItsCubesAndExperience()
	{
		using (var server = JobTests.started())
		{
			var me = new Server.Profile { userId = "u1", name = "Fighter", level = 5 };
			server.reputations["u1"] = 10000;
			using (var game = JobTests.toMap(server, me))
			{
				attackUntil(game, () => { lock (server) return server.farmedEnemyPoints.ContainsKey("u1") && server.farmedEnemyPoints["u1"].Count > 0; });
				Assert.Equal(20, me.exp);
				game.Await("cubeLabel  \"1\"");
			}
		}
	}
}
