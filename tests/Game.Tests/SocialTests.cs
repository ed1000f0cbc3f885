using System;
using System.Linq;
using GameServer;
using Xunit;

// The social jobs: chat, friends, mail, gifts, player cards, invites, ranking, emotions; two
// players are two Sessions against one server stand-in.
public class SocialTests
{
	const string chat = "UI Root/Camera/ChatPanel/";

	static void openWorldChat(Session game)
	{
		game.Do("click UI Root/MainScene/chatBtn");
		game.Await(chat + "worldBtn");
		game.Do("click " + chat + "worldBtn");
	}

	[Fact]
	public void AWorldChatLineReachesTheOtherPlayerAndAnEmptyLineIsNotSent()
	{
		using (var server = JobTests.started())
		using (var alice = JobTests.toMap(server, new Server.Profile { userId = "ua", name = "Alice" }))
		using (var bob = JobTests.toMap(server, new Server.Profile { userId = "ub", name = "Bob" }))
		{
			openWorldChat(alice);
			openWorldChat(bob);
			alice.Do("click " + chat + "sendChatBtn");
			alice.Do("type " + chat + "chatInput hello from alice");
			alice.Do("click " + chat + "sendChatBtn");
			string shown = bob.Await("talkContent  \"hello from alice\"");
			Assert.Contains("talkerName  \"[FF84DE]Alice[-]\"", shown);
			Assert.Equal(new[] { "hello from alice" }, server.worldChat);
		}
	}
}
