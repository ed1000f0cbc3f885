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

	const string friends = "UI Root/Camera/FriendPanel/";
	const string mail = "UI Root/MainScene/harvestNode/container/HarvestItem";

	[Fact]
	public void AFriendAskedByNameAcceptsFromTheMailAndIsRemovedAgain()
	{
		using (var server = JobTests.started())
		using (var alice = JobTests.toMap(server, new Server.Profile { userId = "ua", name = "Alice" }))
		using (var bob = JobTests.toMap(server, new Server.Profile { userId = "ub", name = "Bob" }))
		{
			alice.Do("click UI Root/MainScene/friendBtn");
			alice.Await(friends + "btnFindFriend");
			alice.Do("type " + friends + "uiInput Nobody");
			alice.Do("click " + friends + "btnFindFriend");
			alice.Await("This player does not exist.");
			alice.Do("type " + friends + "uiInput Bob");
			alice.Do("click " + friends + "btnFindFriend");
			alice.Await("You have already sent a friend request to this player.");

			bob.Await(mail, 40);
			bob.Do("click " + mail);
			bob.Await("Alice wants to be your friend.");
			bob.Do("click UI Root/Camera/MailDetail_FriendRequest/acceptBtn");
			bob.Do("click UI Root/MainScene/friendBtn");
			string shown = bob.Await("playerName  \"Alice\"");
			Assert.Contains("friendCount  \"1/150\"", shown);
			Assert.Contains("ub", server.friends["ua"]);

			bob.Do("click " + friends + "grid/FriendItem/btnDelete");
			bob.Await("Remove this friend?");
			bob.Do("click UI Root/Camera/OSD/btn1");
			bob.Await("Friend removed.");
			Assert.Empty(server.friends["ua"]);
			System.IO.File.WriteAllText("/tmp/social/out.txt", bob.Output);
		}
	}
}
