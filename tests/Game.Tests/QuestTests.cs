/*
 * Runs the quest flows from the map through the client UI: the quest list and giving up, taking
 * and completing quests at NPCs, handing props in to the Fairy Queen, the first-time guide, a
 * chain of quests across three NPCs, the daily enemy quest, collecting wood and a transmit quest.
 * Each test seeds the Server's quest state (ongoing ids with their progress text, completed ids,
 * hand-in lists and guide flags) before JobTests.toMap, then taps like a player and waits on both
 * the screen text and that quest state. talk adds a pause before the tap so that the NPC's status
 * is up to date, and mapBuilt waits for the map's start-up to end before a transmit.
 */
using System;
using GameServer;
using Xunit;

// Quests, hand-in and the guide, each from the map as a person taps them, against the server
// stand-in's quest state.
public class QuestTests
{
	/// <summary>
	/// Node path prefix of the quest list panel.
	/// </summary>
	const string list = "UI Root/Camera/QuestListPanel/";

	/// <summary>Taps an NPC on the map until its dialog shows text (taps while the map is still being built go unheard). The NPC
	/// rechecks its quest once a second (Npc.checkQuestStatusTask) and a tap before that opens the dialog of the status it was
	/// bound with (the ongoing one of a goal reached), which stays; the mark that shows the recheck is art that the screen does
	/// not list, so this lets the recheck run first.</summary>
	static string talk(Session game, string npc, string text)
	{
		// The 1.5 second pause is longer than the NPC's one-second recheck, so the tap opens the
		// dialog for the current status.
		game.Do("wait 1.5");
		for (int tries = 1; ; tries++)
		{
			game.Do("click UI Root/MainScene/npcNode/" + npc);
			// Returns the screen dump so callers can check what the dialog leaves out.
			try { return game.Await(text, 10); }
			catch (Xunit.Sdk.XunitException) when (tries < 3) { }
		}
	}

	/// <summary>Waits for the map to be built and its position sent (the game tip goes when helloWorld ends), so that a transmit is not undone by it.</summary>
	static void mapBuilt(Session game)
	{
		string shown = game.Await("goBar/regionLabel", 40);
		for (DateTime end = DateTime.Now.AddSeconds(20); shown.Contains("GameTipPanel"); shown = game.Await("goBar/regionLabel"))
			Assert.True(DateTime.Now < end, "the game tip stays");
	}

	[Fact]
	public void AnAcceptedQuestShowsInTheQuestListWithItsProgressAndIsGivenUpThere()
	{
		using (var server = JobTests.started())
		{
			var profile = new Server.Profile { userId = "q1", name = "Quester" };
			// An empty progress text seeds quest 2 as accepted with no progress.
			server.questState("q1").onGoing[2] = string.Empty;
			using (var game = JobTests.toMap(server, profile))
			{
				game.Do("click UI Root/MainScene/questBtn");
				string shown = game.Await("Toys for the Children");
				Assert.Contains("Bring the baker 2 toy cars.", shown);
				// The goal line carries its 0/2 count inside colour tags.
				Assert.Contains("Toy Car [FF2A00FF][0/2][-]", shown);

				game.Do("click " + list + "questNode/questContainer/QuestListItem/giveUpBtn");
				game.Await("QuestGiveUpConfirm/btn2");
				game.Do("click UI Root/Camera/QuestGiveUpConfirm/btn2");
				// Giving up removes the quest from the Server's ongoing list before the list is
				// checked on screen.
				game.Until(() => server.questState("q1").onGoing.Count == 0);
				// Checks the quest title is gone, using the quest tab as the sign that the screen
				// has been redrawn.
				game.AwaitGone("Toys for the Children", list + "questTab");
			}
		}
	}

	[Fact]
	public void AQuestIsTakenAtItsNpcAndOffersNoCompletionThereWhileItsGoalIsNotReached()
	{
		using (var server = JobTests.started())
		using (var game = JobTests.toMap(server, new Server.Profile { userId = "q2", name = "Taker" }))
		{
			const string dialog = "UI Root/Camera/QuestDialogPanel/";
			game.Await("npcNode/Baker");
			talk(game, "Baker", "Could you bring me two toy cars?");
			game.Do("click " + dialog + "startNode/acceptBtn");
			// Quest 2 is the baker's, as its entry in the list test shows.
			game.Until(() => server.questState("q2").onGoing.ContainsKey(2));

			string shown = talk(game, "Baker", "Do you have the toy cars yet?");
			// While the goal is not reached, the dialog has no complete button and the Server has
			// no completion.
			Assert.DoesNotContain("completeBtn", shown);
			Assert.DoesNotContain(2, server.questState("q2").completed);
		}
	}

	[Fact]
	public void AQuestWhoseGoalIsReachedIsCompletedAtItsNpcForItsReward()
	{
		using (var server = JobTests.started())
		{
			var profile = new Server.Profile { userId = "q3", name = "Finisher", money = 1000 };
			// Two copies of prop 6 meet the two toy cars the goal asks for.
			profile.inventory[6] = 2;
			server.questState("q3").onGoing[2] = string.Empty;
			using (var game = JobTests.toMap(server, profile))
			{
				game.Await("npcNode/Baker");
				talk(game, "Baker", "The children will be so happy.");
				game.Do("click UI Root/Camera/QuestDialogPanel/completeNode/completeBtn");
				game.Until(() => server.questState("q3").completed.Contains(2));
				// Completing takes both toy cars, and the reward adds 300 to the 1000 coins.
				Assert.Equal(0, profile.inventory[6]);
				game.Await("coinLabel  \"1300\"");
			}
		}
	}

	[Fact]
	public void PropsHandedInToTheFairyQueenLeaveTheInventoryAndTheFullListEarnsHerReward()
	{
		using (var server = JobTests.started())
		{
			var profile = new Server.Profile { userId = "q4", name = "Giver", money = 1000, diamond = 10 };
			profile.inventory[6] = 2;
			Server.QuestState state = server.questState("q4");
			// The existing hand-in entries are cleared so that only the one set below shows.
			state.handIn.Clear();
			// With this entry the panel shows 0/2, and two taps hand in both copies of prop 6.
			state.handIn[1] = new[] { 6, 0, 2 };
			using (var game = JobTests.toMap(server, profile))
			{
				const string panel = "UI Root/Camera/HandInPanel/";
				game.Await("npcNode/Fairy Queen");
				game.Do("click UI Root/MainScene/npcNode/Fairy Queen");
				game.Await("handInCountLabel  \"0/2\"");
				game.Do("click " + panel + "grid/HandInItem");
				game.Await("handInCountLabel  \"1/2\"");
				game.Do("click " + panel + "grid/HandInItem");
				// Handing in the second prop empties the inventory and adds 300 coins.
				game.Until(() => profile.inventory[6] == 0);
				game.Await("coinLabel  \"1300\"");

				game.Do("click " + panel + "rewardBtn");
				game.Until(() => state.handInRewarded);
				game.Await("diamondLabel  \"15\"");
				// The full list's reward adds 5 diamonds to 10, and its button is gone once the
				// result panel shows.
				Assert.DoesNotContain(panel + "rewardBtn", game.Await("RewardResultPanel/okBtn"));
			}
		}
	}

	[Fact]
	public void ANewPlayerIsShownAroundByTheFairyQueenOnceTheMapIsBuiltAndTheGuideIsMarkedDone()
	{
		// firstGuide leaves the guide flag unset, so the Fairy Queen's welcome runs.
		using (var server = JobTests.started())
		using (var game = JobTests.toMap(server, new Server.Profile { userId = "q5", name = "Newcomer" }, firstGuide: true))
		{
			const string dialog = "UI Root/Camera/NpcDialog/";
			string shown = game.Await("Welcome Newcomer! I am the Fairy Queen of this town.", 40);
			Assert.Contains(dialog + "speakerLabel  \"Fairy Queen\"", shown);
			// Showing the guide sets the firstEnterGame bit in the Server's flag.
			game.Until(() => (server.questState("q5").guideFlag & GuideFlag.firstEnterGame) != 0);
			game.Do("click " + dialog + "mask");
			game.Await("The map around you is the real world.");
			game.Do("click " + dialog + "mask");
			game.Await("Let me show you around.");
		}
	}

	[Fact]
	public void QuestsToFindTheBakerTakenAtTheMayorAndThePostmanAreBothCompletedAtHerAndTheExperienceLevelsUp()
	{
		using (var server = JobTests.started())
		{
			var profile = new Server.Profile { userId = "q6", name = "Walker", money = 1000 };
			using (var game = JobTests.toMap(server, profile))
			{
				game.Await("npcNode/Mayor");
				talk(game, "Mayor", "Hello Walker! My friend the baker is new in town.");
				game.Do("click UI Root/Camera/QuestDialogPanel/startNode/acceptBtn");
				// The Mayor's quest (1) and the Postman's (9301) both end at the baker.
				game.Until(() => server.questState("q6").onGoing.ContainsKey(1));
				talk(game, "Postman", "I have a letter for the baker");
				game.Do("click UI Root/Camera/QuestDialogPanel/startNode/acceptBtn");
				game.Until(() => server.questState("q6").onGoing.ContainsKey(9301));

				// The baker holds one quest: the letter, then the Mayor's greeting once the letter is done.
				talk(game, "Baker", "A letter for me? How kind of you!");
				game.Do("click UI Root/Camera/QuestDialogPanel/completeNode/completeBtn");
				// The letter, quest 9301, has to be completed before the baker offers the Mayor's
				// greeting.
				game.Until(() => server.questState("q6").completed.Contains(9301));
				talk(game, "Baker", "Oh hello! Thank you for coming to see me.");
				game.Do("click UI Root/Camera/QuestDialogPanel/completeNode/completeBtn");
				game.Until(() => server.questState("q6").completed.Contains(1));
				// The two rewards add 200 to 1000 coins.
				game.Await("coinLabel  \"1200\"");
				// 50 + 50 reaches the 100 of level 1.
				game.Await("avatar/levelLabel  \"2\"");
			}
		}
	}

	[Fact]
	public void EachPlayerHasTheDailyQuestToDefeatEnemiesInTheDailyTabRewardedOnceTheThirdKillCounts()
	{
		using (var server = JobTests.started())
		{
			var profile = new Server.Profile { userId = "q7", name = "Hunter", level = 5, money = 1000 };
			// A high reputation is given, with three enemies seeded next to the player.
			server.reputations["q7"] = 10000;
			CombatTests.enemiesBesideMe(server, "q7", 3);
			using (var game = JobTests.toMap(server, profile))
			{
				game.Do("click UI Root/MainScene/questBtn");
				// With no ongoing quest, the main tab shows its empty hint, and the daily quest is
				// only under the daily tab.
				game.Await(list + "questNode/questEmptyHintLabel");
				game.Do("click " + list + "dailyTab");
				string shown = game.Await("Pest Control");
				Assert.True(shown.Contains("progressLabel  \"0/3\"") && !shown.Contains("questEmptyHintLabel"), shown);
				game.Do("click " + list + "closeBtn");
				// Each kill has to add a point to the farmed list: the first waits for 52 entries,
				// the third for 54. The read locks the server object so that it does not run
				// alongside other code that locks it.
				for (int kills = 1; kills <= 3; kills++)
					CombatTests.attackUntil(game, "enemyNode/Slime", () => { lock (server) return server.farmedEnemyPoints["q7"].Count >= 51 + kills; });
				// The third kill's cube (a later attack's "out of range" may already have replaced its "Slime 3/3" on the screen).
				game.Await("cubeLabel  \"3\"");
				game.Do("click UI Root/MainScene/questBtn");
				// Opening the list again makes a second panel named with #2, so the later taps use
				// that name.
				game.Await("QuestListPanel#2/dailyTab");
				game.Do("click UI Root/Camera/QuestListPanel#2/dailyTab");
				shown = game.Await("Pest Control");
				Assert.True(shown.Contains("progressLabel  \"3/3\""), shown);
				game.Do("click UI Root/Camera/QuestListPanel#2/dailyNode/dailyContainer/DailyListItem/rewardBtn");
				game.Until(() => server.questState("q7").completed.Contains(101));
				// The daily reward adds 200 to the 1000 coins.
				game.Await("coinLabel  \"1200\"");
				// The reward button must leave once the coin label shows.
				game.AwaitGone("rewardBtn", "coinLabel");
			}
		}
	}

	[Fact]
	public void WoodCollectedOnTheMapCountsForTheWoodcuttersQuestWhichIsThenCompletedThere()
	{
		using (var server = JobTests.started())
		{
			var profile = new Server.Profile { userId = "q8", name = "Picker", money = 1000 };
			server.questState("q8").onGoing[3] = string.Empty;
			using (var game = JobTests.toMap(server, profile))
			{
				// The block up and right of the middle one starts at the device's corner; its first point is a tree.
				string shown = game.Await("goBar/regionLabel", 40);
				// Takes the first MapBlock7 name from the dump, so the test does not depend on
				// which block id it is.
				string block = System.Text.RegularExpressions.Regex.Match(shown, "MapBlock7-[0-9]+").Value;
				game.Do("click UI Root/MainScene/mapNode/" + block + "/resourcePointNode/ResourcePoint(Clone)");
				game.Await("Collect wood from a tree. 1/1");
				// Collecting wood records the count for quest 3 in the Server.
				Assert.Equal("{\"collectedCnt\":1}", server.questState("q8").onGoing[3]);

				talk(game, "Woodcutter", "Fine wood! That will keep the fire going.");
				game.Do("click UI Root/Camera/QuestDialogPanel/completeNode/completeBtn");
				game.Until(() => server.questState("q8").completed.Contains(3));
				// The Woodcutter's reward adds 150 to 1000 coins.
				game.Await("coinLabel  \"1150\"");
			}
		}
	}

	[Fact]
	public void AQuestToGoSomewhereTransmitsThereFromTheQuestListAndIsCompletedOnArrival()
	{
		using (var server = JobTests.started())
		{
			var profile = new Server.Profile { userId = "q9", name = "Tourist", money = 1000 };
			// The wing prop lets the quest list's transmit button move the player.
			profile.inventory[Server.wingProp] = 1;
			server.questState("q9").onGoing[4] = string.Empty;
			using (var game = JobTests.toMap(server, profile))
			{
				mapBuilt(game);
				game.Do("click UI Root/MainScene/questBtn");
				game.Await("Sightseeing");
				game.Do("click " + list + "questNode/questContainer/QuestListItem/transmitBtn");
				game.Await("TransmitConfirm/btn2");
				game.Do("click UI Root/Camera/TransmitConfirm/btn2");
				// The transmit is done once the Server gives the position a due time.
				game.Until(() => server.positions["q9"].dueTime > 0);
				// The transmit goes to the quest's coordinates, compared to six decimal places.
				Assert.Equal(121.525, server.positions["q9"].lo, 6);
				Assert.Equal(25.055, server.positions["q9"].la, 6);

				// The client rebuilds the map at the new place; its block name comes from
				// Server.blockAt at the same coordinates.
				game.Await("mapNode/MapBlock4-" + Server.blockAt(121.525, 25.055) + "/", 40);
				mapBuilt(game);
				talk(game, "Explorer", "You made it to the harbour and back!");
				game.Do("click UI Root/Camera/QuestDialogPanel/completeNode/completeBtn");
				game.Until(() => server.questState("q9").completed.Contains(4));
				// The Explorer's reward adds 250 to 1000 coins.
				game.Await("coinLabel  \"1250\"");
			}
		}
	}
}
