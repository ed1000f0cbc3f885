/*
 * Runs the quest goals that are done away from the quest giver: putting furniture and making a
 * prop at home, sponsoring another player and working in their home, and travelling far away. Each
 * quest is accepted at its NPC on the map, its goal is done through the UI, and the test waits for
 * the Server's quest state to show the accept, the progress JSON and the completion. The helpers
 * talk, accept and complete pair each tap with a wait on the Server state, so each step is
 * recorded before the next. mapBuilt keeps a transmit from being undone by the map's own start-up.
 */
using System;
using System.Collections.Generic;
using GameServer;
using Xunit;

// The quest goal kinds done in a home, at another player's card and by travelling: each quest is taken
// at its NPC on the map, its goal done as a player does it, and completed back at the NPC for its coins.
public class QuestGoalTests
{
	const string room = "UI Root/RoomScene/";
	const string ui = "UI Root/Camera/";
	const string dialog = "UI Root/Camera/QuestDialogPanel/";

	/// <summary>Taps an NPC on the map until its dialog shows the text (taps while the map is still being built go unheard).</summary>
	static void talk(Session game, string npc, string text)
	{
		// At most three taps: the exception filter lets the first two timeouts pass and rethrows
		// the third.
		for (int tries = 1; ; tries++)
		{
			game.Do("click UI Root/MainScene/npcNode/" + npc);
			try { game.Await(text, 10); return; }
			catch (Xunit.Sdk.XunitException) when (tries < 3) { }
		}
	}

	/// <summary>
	/// Returns only once the Server lists the quest as ongoing for the user.
	/// </summary>
	static void accept(Server server, Session game, string userId, string npc, string text, int questId)
	{
		talk(game, npc, text);
		game.Do("click " + dialog + "startNode/acceptBtn");
		// Until polls the condition, so the accept has reached the Server before the next step.
		game.Until(() => server.questState(userId).onGoing.ContainsKey(questId));
	}

	static void complete(Server server, Session game, string userId, string npc, string text, int questId)
	{
		talk(game, npc, text);
		game.Do("click " + dialog + "completeNode/completeBtn");
		game.Until(() => server.questState(userId).completed.Contains(questId));
	}

	[Fact]
	public void AChairPutAndAToyCarMadeAtHomeCompleteTheDecoratorsAndTheToymakersQuests()
	{
		using (var server = JobTests.started())
		{
			// The chair comes from the inventory for the decorator's quest, the bench from the
			// room for the toymaker's.
			const int chair = 400101, carBench = 990130101;
			var profile = new Server.Profile { userId = "g1", name = "Maker", money = 1000, cube = 60 };
			profile.inventory[chair] = 1;
			server.room("g1", 30100).functionalItems.Add(new ZalteNo.UserRoomInteriorProto.InteriorPartProto { id = carBench, x = 5, z = 5 });
			server.room("g1", 30100).level = 2;
			// The owned villa gives the player the home button used below.
			server.buildings.Add(new Server.Building { regionIndex = 1, blockId = 414138150, brickX = 10, brickY = 10, owner = "g1", type = 30100, level = 1 });
			using (var game = JobTests.toMap(server, profile))
			{
				game.Await("npcNode/Toymaker", 40);
				accept(server, game, "g1", "Decorator", "Could you put a wooden chair in yours?", 9101);
				accept(server, game, "g1", "Toymaker", "Make a toy car at your workbench!", 9102);

				game.Do("click UI Root/MainScene/homeBtn");
				game.Await(room + "furnitureNode/" + carBench);
				game.Do("click " + room + "furnitureNode/" + carBench);
				game.Await(ui + "WorkbenchPanel/detailItem/nameLabel  \"Toy Car\"");
				game.Do("click " + ui + "WorkbenchPanel/produceBtn");
				game.Await("Make a toy car at a workbench. 1/1");

				game.Do("click " + room + "editBtn");
				game.Await(room + "storageBtn");
				game.Do("click " + room + "storageBtn");
				game.Await("StoragePanel/revealer/line0/Wooden Chair");
				game.Do("click " + ui + "StoragePanel/revealer/line0/Wooden Chair");
				game.Await(ui + "FurnitureEditBoard/confirmBtn");
				game.Do("click " + ui + "FurnitureEditBoard/confirmBtn");
				game.Await("Put a wooden chair in your home. 1/1");
				// Progress is kept as JSON text, one count per goal kind.
				Assert.Equal("{\"putCnt\":1}", server.questState("g1").onGoing[9101]);
				Assert.Equal("{\"producedCnt\":1}", server.questState("g1").onGoing[9102]);

				game.Do("click " + room + "leaveBtn");
				game.Await("npcNode/Toymaker", 40);
				complete(server, game, "g1", "Decorator", "A chair makes a house a home.", 9101);
				complete(server, game, "g1", "Toymaker", "A fine toy car! You have a knack for it.", 9102);
				// The two rewards add 250 to the starting 1000 coins.
				game.Await("coinLabel  \"1250\"");
			}
		}
	}

	[Fact]
	public void SponsoringAPlayerAndWorkingInTheirHomeCompleteThePatronsAndTheForemansQuests()
	{
		using (var server = JobTests.started())
		{
			server.users["h1"] = new Server.Profile { userId = "h1", name = "Homer" };
			// Homer's position puts him on this player's map, where his nameboard can be tapped.
			server.positions["h1"] = new Server.Position { lo = 121.5, la = 25.04 };
			// Friendship is recorded in both directions.
			server.friends["h1"] = new HashSet<string> { "g2" };
			server.friends["g2"] = new HashSet<string> { "h1" };
			server.room("h1", 30100).decorations.Add(new ZalteNo.UserRoomInteriorProto.InteriorPartProto { id = 400101, x = 2, z = 3 });
			var profile = new Server.Profile { userId = "g2", name = "Helper", money = 1000 };
			// A reputation of 100 is given before sign-in.
			server.reputations["g2"] = 100;
			using (var game = JobTests.toMap(server, profile))
			{
				game.Await("npcNode/Patron", 40);
				accept(server, game, "g2", "Patron", "Sponsor another player from their card.", 9104);
				accept(server, game, "g2", "Foreman", "Go and work a part time job in somebody's home.", 9103);

				game.Await("Nameboard-Homer/playerNameLabel", 40);
				game.Do("click UI Root/MainScene/playerNode/Homer");
				game.Await(ui + "PlayerCard/sponsorBtn");
				game.Do("click " + ui + "PlayerCard/sponsorBtn");
				game.Await("Sponsor another player. 1/1");
				Assert.Equal("{\"sponsoredCount\":1}", server.questState("g2").onGoing[9104]);
				// Sponsoring costs coins; the amount after it is recorded so the expected total
				// does not depend on the price.
				game.Until(() => profile.money < 1000);
				long sponsored = profile.money;

				game.Do("click " + ui + "PlayerCard/homeBtn");
				game.Await(ui + "InteractionBubble/bubbleSp", 30);
				game.Do("click " + ui + "InteractionBubble/bubbleSp");
				game.Await(ui + "FurnitureInteractionStartConfirm/startBtn");
				game.Do("click " + ui + "FurnitureInteractionStartConfirm/startBtn");
				// The HUD made on the map stays with the hidden map while in the room: the count is seen at the stand-in.
				game.Until(() => server.questState("g2").onGoing[9103] == "{\"workCnt\":1}");

				game.Do("click " + room + "leaveBtn");
				game.Await("npcNode/Patron", 40);
				complete(server, game, "g2", "Patron", "Generous! The town thanks you.", 9104);
				complete(server, game, "g2", "Foreman", "Honest work for an honest wage. Well done!", 9103);
				// The Patron's 160 and the Foreman's 140 are added to what was left after
				// sponsoring.
				game.Await("coinLabel  \"" + (sponsored + 160 + 140) + "\"");
			}
		}
	}

	[Fact]
	public void TransmittingFarFromWhereTheWanderersQuestWasTakenCompletesIt()
	{
		using (var server = JobTests.started())
		{
			var profile = new Server.Profile { userId = "g3", name = "Rover", money = 1000 };
			// The wing prop is what the transmit uses.
			profile.inventory[Server.wingProp] = 1;
			using (var game = JobTests.toMap(server, profile))
			{
				// Waits before accepting so that a later transmit is not undone by the map's
				// start-up.
				mapBuilt(game);
				accept(server, game, "g3", "Wanderer", "Travel 2000 metres away and tell me about it!", 9105);

				game.Do("click UI Root/MainScene/transmitBtn");
				game.Await("TransmitConfirm/btn2");
				game.Do("click UI Root/Camera/TransmitConfirm/btn2");
				// The transmit is done once the Server gives the position a due time.
				game.Until(() => server.positions["g3"].dueTime > 0);
				Server.Position at = server.positions["g3"];
				// The block name comes from Server.blockAt at the new coordinates, so the wait
				// holds wherever the transmit lands.
				game.Await("mapNode/MapBlock4-" + Server.blockAt(at.lo, at.la) + "/", 40);
				mapBuilt(game);
				game.Until(() => server.questState("g3").onGoing[9105].StartsWith("{\"curDistance\":"));

				complete(server, game, "g3", "Wanderer", "You have seen the world beyond the town!", 9105);
				// 1000 + 170 from the Wanderer's reward.
				game.Await("coinLabel  \"1170\"");
			}
		}
	}

	/// <summary>Waits for the map to be built and its position sent (the game tip goes when helloWorld ends), so that a transmit is not undone by it.</summary>
	static void mapBuilt(Session game)
	{
		// Each Await returns the whole screen dump, which is checked for the tip panel.
		string shown = game.Await("goBar/regionLabel", 40);
		// Fetches the dump again until the tip is gone; if it is still there after 20 seconds, the
		// assertion fails.
		for (DateTime end = DateTime.Now.AddSeconds(20); shown.Contains("GameTipPanel"); shown = game.Await("goBar/regionLabel"))
			Assert.True(DateTime.Now < end, "the game tip stays");
	}
}
