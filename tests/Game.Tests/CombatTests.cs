using System;
using System.Diagnostics;
using System.Linq;
using System.Threading;
using GameServer;
using Xunit;

// Combat: enemies of the map's enemy points and my career's skill, dying and reviving, world bosses and their skills.
public class CombatTests
{
	const string main = "UI Root/MainScene/";

	/// <summary>Walks to the enemy (a tap on it lands on the ground at its feet), then holds and lets go of the attack
	/// button, until the stand-in holds what is waited for.</summary>
	internal static void attackUntil(Session game, string enemy, Func<bool> done)
	{
		var clock = Stopwatch.StartNew();
		while (!done())
		{
			Assert.True(clock.Elapsed.TotalSeconds < 40, "the attacks never got there\n" + game.Output);
			game.Do("click " + main + enemy);
			game.Do("press " + main + "attackBtn");
			game.Do("release");
			game.Await("attackBtn");
		}
	}

	/// <summary>Taps the boss of my region once its name board shows, which walks me to its feet (it stands a short walk from
	/// the README's location, out of its reach).</summary>
	static void toBoss(Session game, string name)
	{
		game.Await("Nameboard-" + name + "/");
		game.Do("click " + main + "worldBossNode/WorldBoss(Clone)");
	}

	/// <summary>Enemies left on the map (one unless asked for more), at the points beside the README's location (the others of
	/// the nine blocks around it farmed already), and the boss, whom attacks go to first, moved off.</summary>
	internal static void enemiesBesideMe(Server server, string userId, int count = 1)
	{
		server.bossBrickX = 21; server.bossBrickZ = 3;
		server.enemyPointBrick = new[] { 3, 21, 4, 21, 3, 20 }.Take(2 * count).ToArray();
		var farmed = new System.Collections.Generic.HashSet<string>();
		foreach (double lo in new[] { 121.495, 121.505, 121.515 })
			foreach (double la in new[] { 25.025, 25.035, 25.045 })
				foreach (string point in new[] { "0", "1", "2", "near", "near1", "near2" })
					farmed.Add(string.Format("e{0}-{1}", Server.blockAt(lo, la), point));
		for (int i = 0; i < count; i++)
			farmed.Remove(string.Format("e{0}-near{1}", Server.blockAt(121.5, 25.04), i == 0 ? "" : i.ToString()));
		server.farmedEnemyPoints[userId] = farmed;
	}

	[Fact]
	public void MyAttackKillsAnEnemyOfTheMapForItsCubesAndExperience()
	{
		using (var server = JobTests.started())
		{
			var me = new Server.Profile { userId = "u1", name = "Fighter", level = 5 };
			server.reputations["u1"] = 10000;
			enemiesBesideMe(server, "u1");
			using (var game = JobTests.toMap(server, me))
			{
				attackUntil(game, "enemyNode/Slime", () => { lock (server) return server.farmedEnemyPoints["u1"].Count == 54; });
				Assert.Equal(20, me.exp);
				game.Await("cubeLabel  \"1\"");
			}
		}
	}

	/// <summary>
	/// A level 12 player whom the enemies have killed (set in the stand-in: its revive is due in
	/// ten minutes) enters the map dead; the revive node shows, counting down, and its button
	/// offers the quick revive.
	/// </summary>
	static Session toDeath(Server server, Server.Profile me)
	{
		server.reviveDueTimes[me.userId] = Utils.dateToTimestamp(DateTime.Now.AddSeconds(server.reviveSeconds));
		var game = JobTests.toMap(server, me);
		game.Await(main + "reviveNode/reviveBtn", 40);
		game.Do("click " + main + "reviveNode/reviveBtn");
		game.Await(main + "reviveNode/quickReviveNode/confirmBtn");
		return game;
	}

	[Fact]
	public void ADeadPlayerRevivesAtOnceForDiamonds()
	{
		using (var server = JobTests.started())
		{
			var me = new Server.Profile { userId = "u1", name = "Fighter", level = 12, diamond = 100 };
			using (var game = toDeath(server, me))
			{
				game.Do("click " + main + "reviveNode/quickReviveNode/confirmBtn");
				game.Await(main + "attackBtn");
				Assert.DoesNotContain("reviveNode", game.Await("diamondLabel  \"" + me.diamond + "\""));
				Assert.InRange(me.diamond, 80, 99);
				Assert.False(server.reviveDueTimes.ContainsKey("u1"));
			}
		}
	}

	[Fact]
	public void AQuickReviveWithTooFewDiamondsWarnsAndDoesNotRevive()
	{
		using (var server = JobTests.started())
		{
			var me = new Server.Profile { userId = "u1", name = "Fighter", level = 12, diamond = 1 };
			using (var game = toDeath(server, me))
			{
				game.Do("click " + main + "reviveNode/quickReviveNode/confirmBtn");
				string shown = game.Await("You do not have enough diamonds.");
				Assert.Contains(main + "reviveNode/reviveBtn", shown);
				Assert.Equal(1, me.diamond);
				Assert.True(server.reviveDueTimes.ContainsKey("u1"));
			}
		}
	}

	[Fact]
	public void TheBossOfMyRegionFallsToMyAttacksAndMailsMeMyRank()
	{
		using (var server = JobTests.started())
		{
			var me = new Server.Profile { userId = "u1", name = "Fighter", level = 5 };
			server.reputations["u1"] = 10000;
			using (var game = JobTests.toMap(server, me))
			{
				Assert.True(SpinWait.SpinUntil(() => { lock (server) return server.worldBosses.Count > 0; }, 20000), "no boss asked for");
				// A long fight, set in the stand-in: the boss has little health left.
				lock (server)
					server.worldBosses.Values.Single().hp = 30;
				attackUntil(game, "worldBossNode/WorldBoss(Clone)", () => { lock (server) return server.worldBosses.Count == 0; });
				lock (server)
					Assert.Equal(1, server.mails.Single(m => m.type == (int)Mail.kType.bossAward && m.receiver == "u1").myBossRank);
			}
		}
	}

	[Fact]
	public void TheClothStatueOfMyHomeChangesMyCareer()
	{
		using (var server = JobTests.started())
		{
			const int soldierStatue = 2001003;
			server.room("k1", 30100).decorations.Add(new ZalteNo.UserRoomInteriorProto.InteriorPartProto { id = soldierStatue, x = 2, z = 3 });
			server.reputations["k1"] = 100;
			using (var game = JobTests.toMyHome(server, new Server.Profile { userId = "k1", name = "Squire", level = 5 }))
			{
				game.Await("UI Root/RoomScene/furnitureNode/" + soldierStatue);
				game.Do("click UI Root/RoomScene/furnitureNode/" + soldierStatue);
				game.Await("nameLabel  \"Soldier\"");
				game.Do("click UI Root/Camera/ClothStatuePanel/confirmBtn");
				game.Await("Outfit changed.");
				Assert.Equal(3, server.users["k1"].careerId);
			}
		}
	}

	/// <summary>
	/// My career's skill (career 1's, from the skill button) hits the enemy that I walked to (the one
	/// left beside me, the boss moved off): the damage shows on the enemy's name board.
	/// </summary>
	[Fact]
	public void MyCareerSkillHitsAnEnemy()
	{
		using (var server = JobTests.started())
		{
			var me = new Server.Profile { userId = "u1", name = "Fighter", level = 5, careerId = 1 };
			server.reputations["u1"] = 16;
			enemiesBesideMe(server, "u1");
			using (var game = JobTests.toMap(server, me))
			{
				game.Await("Nameboard-Slime");
				// A cast stops my walk, so the tap on the slime comes after it: a cast that found the slime out of
				// range is cast again, from the slime's feet, once its cooldown (10 seconds) is over.
				string shown;
				for (int tries = 1; ; tries++)
				{
					game.Do("click " + main + "skillBtn");
					game.Do("click " + main + "enemyNode/Slime");
					try { shown = game.Await("/normalHudText/HUDText entry  \"", 12); break; }
					catch (Xunit.Sdk.XunitException) when (tries < 3) { }
				}
				Assert.Contains("Nameboard-Slime/normalHudText/HUDText entry", shown);
			}
		}
	}

	/// <summary>
	/// The boss of my region casts its skill (the WorldBoss table's skill, a bullet that leaves its debuff on whom it hits)
	/// every few seconds, out of reach of a new player standing at the README's location: two of its casts pass with no
	/// damage on my name board. Tapped, it walks me to its feet, where its damage shows on my name board until I am down.
	/// </summary>
	[Fact]
	public void TheBossOfMyRegionKnocksDownOnlyWhoWalksToIt()
	{
		using (var server = JobTests.started())
		{
			using (var game = JobTests.toMap(server, new Server.Profile { userId = "u1", name = "Newcomer" }))
			{
				int skill = WorldBossManager.sharedManager().getSkillId(1);
				int damage = UnityEngine.Mathf.RoundToInt(WorldBossManager.sharedManager().getAttackPower(1) * BossSkillManager.sharedManager().getDamageFactor(skill));
				float cast = WorldBossManager.sharedManager().getAttackIntervalMax(1) + BossSkillManager.sharedManager().getWarningTime(skill) + BossSkillManager.sharedManager().getChargeTime(skill);
				game.Await("Nameboard-Werewolf/");
				for (var stand = Stopwatch.StartNew(); stand.Elapsed.TotalSeconds < 2 * cast; )
					Assert.DoesNotContain("Nameboard-me/npcNormalHudText/HUDText entry", game.Await("moneyNode/coinLabel"));
				toBoss(game, "Werewolf");
				game.Await("Nameboard-me/npcNormalHudText/HUDText entry  \"" + damage + "\"", 30);
				game.Await("You are down!", 40);
			}
		}
	}

	/// <summary>
	/// The WorldBoss table's second boss lobs its skill's bomb (BossSkill row 2, leaving its buff on
	/// whom it hits) at me: its damage shows on my name board.
	/// </summary>
	[Fact]
	public void TheBombBossLobsItsBombAtMe()
	{
		using (var server = JobTests.started())
		{
			server.bossType = 2;
			using (var game = JobTests.toMap(server, new Server.Profile { userId = "u1", name = "Fighter", level = 5 }))
			{
				toBoss(game, "Bomber Ogre");
				int damage = UnityEngine.Mathf.RoundToInt(WorldBossManager.sharedManager().getAttackPower(2) * BossSkillManager.sharedManager().getDamageFactor(WorldBossManager.sharedManager().getSkillId(2)));
				game.Await("Nameboard-me/npcNormalHudText/HUDText entry  \"" + damage + "\"", 30);
			}
		}
	}

	/// <summary>
	/// The detective's skill (career 4's, from the skill button) is a buff on me that dodges every
	/// hit: the boss's skill, which lands on me otherwise, misses.
	/// </summary>
	[Fact]
	public void TheDetectivesSkillMakesTheBossMissMe()
	{
		using (var server = JobTests.started())
		{
			var me = new Server.Profile { userId = "u1", name = "Sleuth", level = 5, careerId = 4 };
			server.reputations["u1"] = 150;
			using (var game = JobTests.toMap(server, me))
			{
				// At the boss's feet (its first hit shows), the skill's buff makes the next miss.
				toBoss(game, "Werewolf");
				game.Await("Nameboard-me/npcNormalHudText/HUDText entry", 30);
				game.Do("click " + main + "skillBtn");
				game.Await("Nameboard-me/normalHudText/HUDText entry  \"miss\"", 15);
			}
		}
	}
}
