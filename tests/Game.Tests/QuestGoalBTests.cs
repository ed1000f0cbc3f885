using System;
using System.Diagnostics;
using System.Linq;
using System.Text.RegularExpressions;
using GameServer;
using Xunit;

// The quest goal kinds that progress in the estates and combat areas: an auction bid, a finished
// villa (build and own a building) and a world boss's death, each taken at its NPC and completed there.
public class QuestGoalBTests
{
	const string dialog = "UI Root/Camera/QuestDialogPanel/";

	/// <summary>Taps an NPC on the map until its dialog shows text (taps while the map is still being built go unheard).</summary>
	static void talk(Session game, string npc, string text)
	{
		game.Await("npcNode/" + npc, 40);
		for (int tries = 1; ; tries++)
		{
			game.Do("click UI Root/MainScene/npcNode/" + npc);
			try { game.Await(text, 10); return; }
			catch (Xunit.Sdk.XunitException) when (tries < 3) { }
		}
	}

	/// <summary>Takes the quest that an NPC offers.</summary>
	static void accept(Session game, Server server, string userId, string npc, string text, int questId)
	{
		talk(game, npc, text);
		game.Do("click " + dialog + "startNode/acceptBtn");
		game.Until(() => server.questState(userId).onGoing.ContainsKey(questId));
	}

	/// <summary>Completes a quest at its NPC once its goal is reached. The NPC rechecks its quest once a second
	/// (Npc.checkQuestStatusTask) and a tap before that opens the ongoing dialog, which stays; the mark that shows the
	/// recheck is art that the screen does not list, so this lets the recheck run first.</summary>
	static void complete(Session game, Server server, string userId, string npc, string text, int questId)
	{
		game.Do("wait 1.5");
		talk(game, npc, text);
		game.Do("click " + dialog + "completeNode/completeBtn");
		game.Until(() => server.questState(userId).completed.Contains(questId));
	}

	[Fact]
	public void ABidOnAFieldOfTheMapCompletesTheAuctioneersQuest()
	{
		using (var server = JobTests.started())
		using (var game = JobTests.toMap(server, new Server.Profile { userId = "g1", name = "Bidder", money = 1000 }))
		{
			accept(game, server, "g1", "Auctioneer", "Why not place a bid on a field?", 9201);

			const string field = "UI Root/MainScene/mapNode/MapBlock4-[0-9]+/auctionFieldNode/AuctionField";
			string shown = game.Await("MapBlock4-");
			while (!Regex.IsMatch(shown, field))
				shown = game.Await("MapBlock4-");
			game.Do("click " + Regex.Match(shown, field).Value);
			game.Await("AuctionFieldCard/curPriceLabel  \"100\"");
			game.Do("click UI Root/Camera/AuctionFieldCard/bidNode/bidBtn");
			game.Await("Bid on a field in an auction. 1/1");
			Assert.Equal("{\"bidCnt\":1}", server.questState("g1").onGoing[9201]);

			complete(game, server, "g1", "Auctioneer", "A fine bid!", 9201);
			game.Await("coinLabel  \"1050\"");
		}
	}

	[Fact]
	public void AVillaFinishedOnTheMapCompletesTheArchitectsBuildQuestAndTheLandlordsOwnQuest()
	{
		using (var server = JobTests.started())
		{
			// A villa of mine in the next block whose build time is over.
			server.buildings.Add(new Server.Building { regionIndex = 1, blockId = 414138151, brickX = 10, brickY = 10, owner = "g2", name = "Mine",
				type = 30100, constructing = true, buildDueTime = 1000 });
			server.questState("g2").onGoing[9203] = string.Empty;
			using (var game = JobTests.toMap(server, new Server.Profile { userId = "g2", name = "Builder", money = 1000 }))
			{
				accept(game, server, "g2", "Architect", "Finish building a villa!", 9202);

				game.Do("click UI Root/MainScene/mapNode/MapBlock5-414138151/buildingNode/MapBuilding(Clone)");
				game.Await("Finish building a villa. 1/1");
				Assert.Equal("{\"buildCnt\":1}", server.questState("g2").onGoing[9202]);

				complete(game, server, "g2", "Architect", "What a lovely villa you built!", 9202);
				complete(game, server, "g2", "Landlord", "A villa of your own!", 9203);
				game.Await("coinLabel  \"1700\"");
			}
		}
	}

	[Fact]
	public void AWorldBossBroughtDownCompletesTheBossHuntersQuestOnceItsMailIsTaken()
	{
		using (var server = JobTests.started())
		{
			server.reputations["g3"] = 10000;
			// The enemies of the nine blocks around me are beaten already, so that my attacks go to the boss.
			var beaten = new System.Collections.Generic.HashSet<string>();
			foreach (double lo in new[] { 121.495, 121.505, 121.515 })
				foreach (double la in new[] { 25.025, 25.035, 25.045 })
					for (int i = 0; i < 3; i++)
						beaten.Add(string.Format("e{0}-{1}", Server.blockAt(lo, la), i));
			server.farmedEnemyPoints["g3"] = beaten;
			using (var game = JobTests.toMap(server, new Server.Profile { userId = "g3", name = "Hunter", level = 25, money = 1000 }))
			{
				accept(game, server, "g3", "Boss Hunter", "A world boss roams this region.", 9204);

				Assert.True(System.Threading.SpinWait.SpinUntil(() => { lock (server) return server.worldBosses.Count > 0; }, 20000), "no boss asked for");
				// A long fight, set in the stand-in: the boss has little health left.
				lock (server)
					server.worldBosses.Values.Single().hp = 30;
				CombatTests.attackUntil(game, "worldBossNode/WorldBoss(Clone)", () => { lock (server) return server.worldBosses.Count == 0; });
				game.Until(() => server.questState("g3").onGoing[9204] == "{\"killedCount\":1}");

				const string mail = "UI Root/MainScene/harvestNode/container/HarvestItem";
				game.Await(mail, 40);
				game.Do("click " + mail);
				game.Await("MailDetail_Boss/recvAwardBtn");
				game.Do("click UI Root/Camera/MailDetail_Boss/recvAwardBtn");
				game.AwaitGone("MailDetail_Boss", "coinLabel");

				complete(game, server, "g3", "Boss Hunter", "The boss has fallen!", 9204);
				game.Await("coinLabel  \"1500\"");
			}
		}
	}
}
