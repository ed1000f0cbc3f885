/*
 * Exercises the social features with one or two client Sessions on one started server. Each test
 * checks both the screen text a client shows and the collections the server holds: chat lines,
 * friend sets, mails, reputations and invites. Fixtures put state on the server before a session
 * reaches the map, such as friend sets, planted mails or room items, so the client finds it on
 * arrival. Checks that cross from one player to the other wait on the second client, often with a
 * longer timeout, because the change reaches it only through the server.
 */
using System;
using System.Linq;
using GameServer;
using Xunit;

// The social jobs: chat, friends, mail, gifts, player cards, invites, ranking, emotions; two
// players are two Sessions against one server stand-in.
public class SocialTests
{
	/// <summary>
	/// Prefix of every chat panel path.
	/// </summary>
	const string chat = "UI Root/Camera/ChatPanel/";


	/// <summary>
	/// Opens the chat and switches to the world channel. Both players need this before Alice sends,
	/// so Bob's panel shows the same channel.
	/// </summary>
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
			// This click comes before anything is typed. The empty line must not reach the server,
			// which the last assert checks by expecting exactly one line.
			alice.Do("click " + chat + "sendChatBtn");
			alice.Do("type " + chat + "chatInput hello from alice");
			alice.Do("click " + chat + "sendChatBtn");
			string shown = bob.Await("talkContent  \"hello from alice\"");
			// The sender's name is wrapped in colour markup, and the exact markup is part of the
			// expected text.
			Assert.Contains("talkerName  \"[FF84DE]Alice[-]\"", shown);
			// Exactly one entry proves that the first, empty send was dropped.
			Assert.Equal(new[] { "hello from alice" }, server.worldChat);
		}
	}

	[Fact]
	public void TheChatClosesAndWhileItIsOpenTheFriendButtonClosesItForTheFriendPanel()
	{
		using (var server = JobTests.started())
		using (var game = JobTests.toMap(server, new Server.Profile { userId = "u1", name = "Talker" }))
		{
			game.Do("click UI Root/MainScene/chatBtn");
			game.Await(chat + "closeBtn");
			game.Do("click " + chat + "closeBtn");
			// AwaitGone takes the name that must vanish and a path that must show, so the close is
			// confirmed with the main screen back.
			game.AwaitGone("ChatPanel", "UI Root/MainScene/chatBtn");
			game.Do("click UI Root/MainScene/chatBtn");
			game.Await(chat + "closeBtn");
			// With the chat still open, the friend button must both close the chat and open the
			// friend panel.
			game.Do("click UI Root/MainScene/friendBtn");
			game.AwaitGone("ChatPanel", friends + "btnFindFriend");
		}
	}

	/// <summary>
	/// Const fields can be declared after the members that use them, as this one is.
	/// </summary>
	const string friends = "UI Root/Camera/FriendPanel/";
	/// <summary>
	/// Path of the first mail item on the main screen, where incoming mail appears.
	/// </summary>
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
			// An unknown name must be refused before a valid one is tried.
			alice.Do("type " + friends + "uiInput Nobody");
			alice.Do("click " + friends + "btnFindFriend");
			alice.Await("This player does not exist.");
			alice.Do("type " + friends + "uiInput Bob");
			alice.Do("click " + friends + "btnFindFriend");
			alice.Await("Your friend request has been sent to this player.");

			// Bob waits with a longer timeout, 40, because the request reaches him only through
			// the server.
			bob.Await(mail, 40);
			bob.Do("click " + mail);
			bob.Await("Alice wants to be your friend.");
			bob.Do("click UI Root/Camera/MailDetail_FriendRequest/acceptBtn");
			bob.Do("click UI Root/MainScene/friendBtn");
			string shown = bob.Await("playerName  \"Alice\"");
			// The count shows one friend out of a cap of 150.
			Assert.Contains("friendCount  \"1/150\"", shown);
			// Accepting adds Bob to Alice's set on the server, not only to Bob's list.
			Assert.Contains("ub", server.friends["ua"]);

			bob.Do("click " + friends + "grid/FriendItem/btnDelete");
			bob.Await("Remove this friend?");
			// The dialog's btn1 confirms the removal.
			bob.Do("click UI Root/Camera/OSD/btn1");
			bob.Await("Friend removed.");
			// Alice's set is emptied as well, so removal works both ways.
			Assert.Empty(server.friends["ua"]);
		}
	}

	[Fact]
	public void TwoFriendsRowsHoldNoListOfTheirOwnAndTheListClosesAndOpensAgain()
	{
		using (var server = JobTests.started())
		{
			// Bob and Carol exist only on the server, and Alice's set holds both, so her list has
			// two rows.
			server.users["ub"] = new Server.Profile { userId = "ub", name = "Bob" };
			server.users["uc"] = new Server.Profile { userId = "uc", name = "Carol" };
			server.friends["ua"] = new System.Collections.Generic.HashSet<string> { "ub", "uc" };
			using (var alice = JobTests.toMap(server, new Server.Profile { userId = "ua", name = "Alice" }))
			{
				alice.Do("click UI Root/MainScene/friendBtn");
				// The #2 marks the second copy of the row name, so the wait ends only when both
				// rows are shown.
				string shown = alice.Await(friends + "grid/FriendItem#2/playerName");
				// The friend count must appear once on the whole screen; a row carrying its own
				// list would add another.
				Assert.Single(shown.Split('\n'), line => line.Contains("friendCount"));
				alice.Do("click " + friends + "closeBtn");
				alice.AwaitGone("FriendPanel", "UI Root/MainScene/friendBtn");
				alice.Do("click UI Root/MainScene/friendBtn");
				// Reopening the panel must build both rows again.
				alice.Await(friends + "grid/FriendItem#2/playerName");
			}
		}
	}

	/// <summary>
	/// Makes Alice and Bob friends both ways on the server and returns fresh profiles. The caller
	/// passes these to toMap and keeps them, because the later asserts read these same objects.
	/// </summary>
	static Server.Profile[] friendsAliceAndBob(Server server)
	{
		server.friends["ua"] = new System.Collections.Generic.HashSet<string> { "ub" };
		server.friends["ub"] = new System.Collections.Generic.HashSet<string> { "ua" };
		return new[] { new Server.Profile { userId = "ua", name = "Alice" }, new Server.Profile { userId = "ub", name = "Bob" } };
	}

	[Fact]
	public void AGiftToAFriendLeavesMyInventoryAndArrivesAsAGiftMail()
	{
		using (var server = JobTests.started())
		{
			Server.Profile[] both = friendsAliceAndBob(server);
			// Alice starts with 150 diamonds and two of prop 100101. The gift takes one prop and
			// 100 diamonds, leaving 1 and 50.
			both[0].diamond = 150;
			both[0].inventory[100101] = 2;
			using (var alice = JobTests.toMap(server, both[0]))
			using (var bob = JobTests.toMap(server, both[1]))
			{
				alice.Do("click UI Root/MainScene/friendBtn");
				alice.Await(friends + "grid/FriendItem/btnGift");
				alice.Do("click " + friends + "grid/FriendItem/btnGift");
				alice.Await("SendGiftPanel/propName  \"Plain Wallpaper\"");
				alice.Do("click UI Root/Camera/SendGiftPanel/btnSendGift");
				alice.Await("Gift sent.");
				Assert.Equal(1, both[0].inventory[100101]);
				Assert.Equal(50, both[0].diamond);

				bob.Await(mail, 40);
				bob.Do("click " + mail);
				bob.Await("Alice sent you a gift.");
				bob.Do("click UI Root/Camera/MailDetail_Gift/recvBtn");
				// Until polls the condition instead of checking once, since the prop reaches Bob's
				// inventory after the click.
				bob.Until(() => both[1].inventory.ContainsKey(100101));
				// The gift mail is deleted from the server once claimed.
				Assert.Empty(server.mails);
			}
		}
	}

	[Fact]
	public void AMailToAFriendShowsOnTheirMapAndTheReplyGoesBackWhileTheMailReadIsGone()
	{
		using (var server = JobTests.started())
		{
			Server.Profile[] both = friendsAliceAndBob(server);
			using (var alice = JobTests.toMap(server, both[0]))
			using (var bob = JobTests.toMap(server, both[1]))
			{
				alice.Do("click UI Root/MainScene/friendBtn");
				alice.Await(friends + "grid/FriendItem/btnChat");
				alice.Do("click " + friends + "grid/FriendItem/btnChat");
				alice.Await("FriendSendMailNode/receiveName  \"Bob\"");
				alice.Do("type UI Root/Camera/FriendSendMailNode/uiInput see you at noon");
				alice.Do("click UI Root/Camera/FriendSendMailNode/btnSend");
				// Waits for the mail to be stored before Bob looks for it.
				alice.Until(() => server.mails.Count == 1);

				bob.Await(mail, 40);
				bob.Do("click " + mail);
				bob.Await("MailDetail_Chat/content  \"see you at noon\"");
				bob.Await("MailDetail_Chat/senderName  \"Alice\"");
				bob.Do("click UI Root/Camera/MailDetail_Chat/btnReply");
				bob.Await("ReplyFriendMailNode/btnReply");
				bob.Do("type UI Root/Camera/ReplyFriendMailNode/uiInput fine");
				bob.Do("click UI Root/Camera/ReplyFriendMailNode/btnReply");
				// Once read, Bob's mail is gone, so the only mail left is the reply addressed to
				// Alice.
				bob.Until(() => server.mails.Count == 1 && server.mails[0].receiver == "ua");
				Assert.Equal("fine", server.mails[0].content);
				// A reply is stored with the chat type.
				Assert.Equal((int)Mail.kType.chat, server.mails[0].type);
			}
		}
	}

	[Fact]
	public void ASponsorshipArrivesAsAMailWhoseMoneyIsTakenOnce()
	{
		using (var server = JobTests.started())
		{
			var alice = new Server.Profile { userId = "ua", name = "Alice" };
			var bob = new Server.Profile { userId = "ub", name = "Bob", money = 1000 };
			server.users["ua"] = alice;
			// The mail is planted before Bob logs in; its content is the amount, here 120.
			server.mails.Add(new ZalteNo.MailMessageProto { mailId = 7, sender = "ua", receiver = "ub", type = (int)Mail.kType.sponsor, content = "120" });
			using (var game = JobTests.toMap(server, bob))
			{
				game.Await(mail, 40);
				game.Do("click " + mail);
				game.Await("MailDetail_SponsorResponse/name  \"Alice\"");
				game.Await("MailDetail_SponsorResponse/money  \"120\"");
				game.Do("click UI Root/Camera/MailDetail_SponsorResponse/btnOK");
				// The amount is added once: 1000 + 120 = 1120. Afterwards the mail is gone from
				// the server, so it cannot be taken again.
				game.Await("moneyNode/coinLabel  \"1120\"");
				Assert.Empty(server.mails);
			}
		}
	}

	const string card = "UI Root/Camera/PlayerCard/";

	[Fact]
	public void TappingAPlayerOpensTheirCardWhereASponsorshipUnlocksAskingThemAsAFriend()
	{
		using (var server = JobTests.started())
		{
			// The card reads reputation from the server, so Alice's 7 appears on her label.
			server.reputations["ua"] = 7;
			server.reputations["ub"] = 100;
			using (var alice = JobTests.toMap(server, new Server.Profile { userId = "ua", name = "Alice", level = 3 }))
			using (var bob = JobTests.toMap(server, new Server.Profile { userId = "ub", name = "Bob", money = 1000 }))
			{
				// Bob waits for Alice's name board on his own map before tapping her.
				bob.Await("Nameboard-Alice/playerNameLabel", 40);
				bob.Do("click UI Root/MainScene/playerNode/Alice");
				string shown = bob.Await(card + "nameLabel  \"Alice\"");
				Assert.Contains(card + "levelLabel  \"3\"", shown);
				Assert.Contains(card + "reputation  \"7\"", shown);
				// This first friend click comes before any sponsorship and must send nothing. The
				// Single below requires the sponsorship mail to be the only mail.
				bob.Do("click " + card + "friendBtn");
				bob.Do("click " + card + "sponsorBtn");
				// The sponsorship costs 158, so 1000 - 158 = 842, and the mail carries that
				// amount.
				bob.Await("moneyNode/coinLabel  \"842\"");
				Assert.Equal("158", server.mails.Single().content);
				bob.Do("click " + card + "friendBtn");
				bob.Await("Your friend request has been sent to this player.");
				// After the sponsorship the friend button does send a request, and it is the
				// newest mail.
				Assert.Equal((int)Mail.kType.friendRequest, server.mails.Last().type);
				bob.Do("click " + card + "giftBtn");
				bob.Await("SendGiftPanel/btnSendGift");
			}
		}
	}

	[Fact]
	public void TheRankStatueOfMyHomeShowsTheWorldsFirstPlayer()
	{
		using (var server = JobTests.started())
		{
			server.users["ua"] = new Server.Profile { userId = "ua", name = "Alice" };
			// Alice has the higher reputation, 300 against Bob's 100, so she is first.
			server.reputations["ua"] = 300;
			server.reputations["ub"] = 100;
			// Places item 8900001 at (2, 2) in Bob's room 30100, so it shows in his home.
			server.room("ub", 30100).functionalItems.Add(new ZalteNo.UserRoomInteriorProto.InteriorPartProto { id = 8900001, x = 2, z = 2 });
			using (var bob = JobTests.toMap(server, new Server.Profile { userId = "ub", name = "Bob", level = 5 }))
			{
				bob.Do("click UI Root/MainScene/homeBtn");
				// The statue's node gets a child named after the first player, here Alice.
				bob.Await("UI Root/RoomScene/furnitureNode/8900001/Alice", 30);
			}
		}
	}

	/// <summary>
	/// Waits until an object that shows only a sprite (which the show command does not list) is on
	/// the screen: typing at it then finds an object there that is no input field.
	/// </summary>
	static void awaitSprite(Session game, string path)
	{
		// Retypes every 200 ms for up to 10 seconds. The reply naming the path as no input field
		// appears only once an object exists at that path.
		DateTime end = DateTime.Now.AddSeconds(10);
		while (!game.Output.Contains("no input field at " + path))
		{
			if (DateTime.Now > end)
				throw new Xunit.Sdk.XunitException("never shown: " + path + "\n" + game.Output);
			// The typed text itself does not matter; only the reply it causes is checked.
			game.Do("type " + path + " ?");
			System.Threading.Thread.Sleep(200);
		}
	}

	[Fact]
	public void AnEmotionShowsOverMeAndOverMeOnTheOtherPlayersMap()
	{
		using (var server = JobTests.started())
		using (var alice = JobTests.toMap(server, new Server.Profile { userId = "ua", name = "Alice" }))
		using (var bob = JobTests.toMap(server, new Server.Profile { userId = "ub", name = "Bob" }))
		{
			bob.Await("Nameboard-Alice/playerNameLabel", 40);
			alice.Do("click UI Root/MainScene/emotionBtn");
			alice.Await("UI Root/Camera/EmotionPanel/container/3");
			// Bob's log must not already hold the bubble reply before the click, or the later wait
			// would pass at once.
			Assert.DoesNotContain("no input field at UI Root/Camera/EmotionBubble", bob.Output);
			alice.Do("click UI Root/Camera/EmotionPanel/container/3");
			awaitSprite(alice, "UI Root/Camera/EmotionBubble");
			awaitSprite(bob, "UI Root/Camera/EmotionBubble");
		}
	}

	[Fact]
	public void AnInviteCodeTypedByANewPlayerCountsForTheInviterAndAnUnknownOneIsRefused()
	{
		using (var server = JobTests.started())
		{
			var alice = new Server.Profile { userId = "ua", name = "Alice" };
			server.users["ua"] = alice;
			// A Session created without a data path starts with no saved data, as a new install.
			using (var newcomer = new Session())
			{
				string create = "UI Root/CreateCharacterScene/";
				JobTests.toLoginPanel(newcomer, server);
				newcomer.Do("click UI Root/LoginScene/loginPanel/anonymousBtn");
				newcomer.Await("ServerPanel/container/ServerListItem");
				newcomer.Do("click UI Root/Camera/ServerPanel/container/ServerListItem");
				newcomer.Await(create + "nameField");
				newcomer.Do("type " + create + "nameField Newbie");
				// An unknown code must be refused with a warning before character creation goes
				// on.
				newcomer.Do("type " + create + "inviteCodeField nobody");
				newcomer.Do("click " + create + "okBtn");
				newcomer.Await("This invite code does not exist.");
				newcomer.Do("click UI Root/Camera/Warning/btn1");
				// The invite code is the inviter's user id.
				newcomer.Do("type " + create + "inviteCodeField ua");
				newcomer.Do("click " + create + "okBtn");
				// One entry in invitedBy shows that the newcomer is counted for Alice.
				newcomer.Until(() => server.invitedBy.Count == 1);
			}
			using (var game = JobTests.toMap(server, alice))
			{
				game.Do("click UI Root/MainScene/avatarNode");
				game.Await("SettingPanel/inviteBtn");
				game.Do("click UI Root/Camera/SettingPanel/inviteBtn");
				string shown = game.Await("InvitePanel/container/item/nickNameLabel  \"Newbie\"");
				Assert.Contains("myInviteCodeLabel  \"ua\"", shown);
			}
		}
	}

	[Fact]
	public void AnInviteesRewardIsTakenOnceTheyAreOfTheLevelAndHaveBoundAPhone()
	{
		using (var server = JobTests.started())
		{
			var alice = new Server.Profile { userId = "ua", name = "Alice", diamond = 10 };
			// Newbie is at the required level, is invited by Alice and has an account bound to its
			// id. These are the conditions the reward needs, according to the test's name.
			server.users["un"] = new Server.Profile { userId = "un", name = "Newbie", level = Server.inviteeLevel };
			server.invitedBy["un"] = "ua";
			server.accounts["0900000099"] = new Server.Account { account = "0900000099", userId = "un" };
			using (var game = JobTests.toMap(server, alice))
			{
				const string item = "UI Root/Camera/InvitePanel/container/item/";
				game.Do("click UI Root/MainScene/avatarNode");
				game.Await("SettingPanel/inviteBtn");
				game.Do("click UI Root/Camera/SettingPanel/inviteBtn");
				game.Await(item + "nickNameLabel  \"Newbie\"");
				game.Do("click " + item + "rewardBtn");
				game.Await("RewardResultPanel/okBtn");
				// Diamonds rise from 10 by Server.inviteRewardDiamonds.
				game.Await("diamondLabel  \"" + (10 + Server.inviteRewardDiamonds) + "\"");
				// The invitee is recorded as rewarded, so the reward is taken once.
				Assert.Contains("un", server.inviteRewarded);
			}
		}
	}
}
