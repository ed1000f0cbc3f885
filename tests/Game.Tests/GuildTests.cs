/*
 * Each test starts a Server with JobTests.started and seeds users, guilds, reputations or
 * buildings straight into its collections. It then signs a player in with JobTests.toMap and
 * drives the screens with Session.Do click and type commands. Session.Await waits for a path or
 * text to appear and returns the whole shown output, which later assertions search. The Guild
 * objects the tests hold are the entries stored in server.guilds. Asserting on their members,
 * applicants, notice, energy or level after an awaited screen therefore checks what the server
 * itself recorded.
 */
using System.Linq;
using GameServer;
using Xunit;

// The guild's jobs, each from the map: register at the registrar and finish the hall, find and join a
// guild and the captain's answer, the hall and its keepers, members quitting and kicked, the hall on
// the map.
public class GuildTests
{
	const string main = "UI Root/MainScene/";
	const string mail = "UI Root/MainScene/harvestNode/container/HarvestItem";

	/// <summary>
	/// The id is "g" plus the count before adding plus one, so the first seeded guild is g1 and a
	/// second one g2. The captain starts as the only member, and the guild sits at block 4000,
	/// brick 3,4 unless a test moves it. Tests that pass level 0 then expect finishing the hall to
	/// raise it to 1.
	/// </summary>
	static Server.Guild seedGuild(Server server, string captain, string name, int level = 1)
	{
		var guild = new Server.Guild { id = "g" + (server.guilds.Count + 1), name = name, captain = captain, level = level,
			regionIndex = 1, blockId = 4000, brickX = 3, brickZ = 4 };
		guild.members.Add(captain);
		server.guilds[guild.id] = guild;
		return guild;
	}

	[Fact]
	public void APlayerWithoutAGuildAppliesToARecommendedOne()
	{
		using (var server = JobTests.started())
		{
			// The captain must be in server.users for the recommended guild's row to show the name
			// "Captain".
			server.users["c1"] = new Server.Profile { userId = "c1", name = "Captain", level = 12 };
			Server.Guild guild = seedGuild(server, "c1", "Knights");
			using (var game = JobTests.toMap(server, new Server.Profile { userId = "a1", name = "Applicant", level = 9 }))
			{
				game.Do("click " + main + "guildBtn");
				// The returned output already holds the whole row, so the guild's name is checked
				// in it without another wait.
				string shown = game.Await("GuildItem(Clone)/captainLabel  \"Captain\"");
				Assert.Contains("GuildItem(Clone)/nameLabel  \"Knights\"", shown);
				game.Do("click UI Root/Camera/GuildRecommendPanel/container/GuildItem(Clone)/applyBtn");
				game.Await("Your application has been sent.");
				// The applicant is stored on the seeded guild object itself.
				Assert.Equal(new[] { "a1" }, guild.applicants);
			}
		}
	}

	const string ui = "UI Root/Camera/";
	const string room = "UI Root/RoomScene/";
	/// <summary>
	/// The hall keeper's furniture node in the hall room; clicking it opens GuildKeeperPanel.
	/// </summary>
	const string keeper = "UI Root/RoomScene/furnitureNode/990300001";

	/// <summary>The captain (or a member) enters the hall with guildBtn; the hall has loaded once the rewarder's or informer's state shows.</summary>
	static void toHall(Session game, string loaded = "bubbleNode/MoneyBubble")
	{
		// Loading the hall room takes longer than a plain panel, so this wait passes 30 as its
		// limit.
		game.Do("click " + main + "guildBtn");
		game.Await(loaded, 30);
	}

	[Fact]
	public void TheCaptainRejectsOneApplicationAndAcceptsAnotherWhoseApplicantIsToldByMail()
	{
		using (var server = JobTests.started())
		{
			server.users["a1"] = new Server.Profile { userId = "a1", name = "Applicant", level = 9 };
			server.users["b1"] = new Server.Profile { userId = "b1", name = "Refused", level = 9 };
			Server.Guild guild = seedGuild(server, "c1", "Knights");
			// b1 is added first, so the first application row is "Refused", and once it is
			// rejected the first row becomes "Applicant".
			guild.applicants.AddRange(new[] { "b1", "a1" });
			// With no index on GuildApplyItem, this path is always the first row of the list.
			const string firstRow = ui + "GuildKeeperPanel/applyNode/applyContainer/GuildApplyItem";
			using (var game = JobTests.toMap(server, new Server.Profile { userId = "c1", name = "Captain", level = 12 }))
			{
				toHall(game);
				game.Do("click " + keeper);
				game.Await("memberNode/handleBtn");
				game.Do("click " + ui + "GuildKeeperPanel/memberNode/handleBtn");
				game.Await("GuildApplyItem/nickNameLabel  \"Refused\"");
				// Clicking a row is what brings up its reject and accept buttons, so each of those
				// steps is preceded by a click on the row.
				game.Do("click " + firstRow);
				game.Await("GuildApplyItem/rejectBtn");
				game.Do("click " + firstRow + "/rejectBtn");
				// The list redraws after the reject. Each Await returns the next output, and the
				// loop goes on while that output still names "Refused". The assertion fails the
				// test after 50 such outputs.
				for (int shows = 0; game.Await("GuildApplyItem/nickNameLabel").Contains("nickNameLabel  \"Refused\""); shows++)
					Assert.True(shows < 50, "the rejected application stayed in the list");
				Assert.Equal(new[] { "a1" }, guild.applicants);
				game.Do("click " + firstRow);
				game.Await("GuildApplyItem/acceptBtn");
				game.Do("click " + firstRow + "/acceptBtn");
				// 2/20 counts the captain plus the accepted applicant.
				game.Await("guildItem/memberCntLabel  \"2/20\"");
				Assert.Equal(new[] { "c1", "a1" }, guild.members);
				Assert.Empty(guild.applicants);
			}
			// The applicant signs in with the same Profile the server holds. The join notice waits
			// with a longer limit of 40 because the mail arrives after the map loads.
			using (var game = JobTests.toMap(server, server.users["a1"]))
			{
				game.Await(mail, 40);
				game.Do("click " + mail);
				game.Await("You have joined the guild Knights.");
				game.Do("click " + ui + "MailDetail_Notify/okBtn");
				toHall(game);
				// The room's owner label showing the guild's name shows that the new member now
				// enters the guild's hall.
				game.Await(room + "ownerNameLabel  \"Knights\"");
			}
		}
	}

	[Fact]
	public void TheHallsKeepersPostTheNoticePayTheDailyRewardEmptyTheEnergyRankTheGuildsAndOpenTheShops()
	{
		using (var server = JobTests.started())
		{
			server.users["m1"] = new Server.Profile { userId = "m1", name = "Member", level = 9 };
			Server.Guild guild = seedGuild(server, "c1", "Knights");
			guild.members.Add("m1");
			server.users["x1"] = new Server.Profile { userId = "x1", name = "Rival", level = 12 };
			seedGuild(server, "x1", "Rivals");
			// A full energy of 100 is what the energy collector below moves to the captain.
			guild.energy = 100;
			// Knights' reputation is the sum of its members' (c1 20 + m1 5 = 25), and Rivals' is 7
			// from x1 alone.
			server.reputations["c1"] = 20;
			server.reputations["m1"] = 5;
			server.reputations["x1"] = 7;
			var captain = new Server.Profile { userId = "c1", name = "Captain", level = 12, money = 1000 };
			using (var game = JobTests.toMap(server, captain))
			{
				// Here the hall counts as loaded once the energy bubble shows, not the default
				// money bubble.
				toHall(game, "bubbleNode/GuildEnergyBubble");
				game.Do("click " + keeper);
				game.Await("GuildKeeperPanel/noticeEditBtn");
				game.Do("click " + ui + "GuildKeeperPanel/noticeEditBtn");
				// A type command takes the field's path and then the text to enter.
				game.Do("type " + ui + "GuildKeeperPanel/noticeEditPanel/inputField Meet at noon");
				game.Do("click " + ui + "GuildKeeperPanel/noticeEditPanel/okBtn");
				game.Await("noticeLabel  \"Meet at noon\"");
				Assert.Equal("Meet at noon", guild.notice);
				// Posting the notice mails the other member, with the kind, guild name and text
				// joined by the [separator] marker.
				Assert.Contains(server.mails, m => m.receiver == "m1" && m.content == "guildNotice[separator]Knights[separator]Meet at noon");
				game.Do("click " + ui + "GuildKeeperPanel/infoBtn");
				game.Await("TipsPanel/contentLabel  \"The hall keeper looks after your guild: its members, applications and notice.\"");
				game.Do("click " + ui + "TipsPanel/closeBtn");
				// Waits until the keeper panel's edit button shows again with the tips panel gone,
				// so the next click reaches the room.
				game.AwaitGone("TipsPanel", "GuildKeeperPanel/noticeEditBtn");

				// The daily reward once, then its table; the energy once full, then its progress.
				game.Do("click " + room + "furnitureNode/990330001");
				// The first click pays the daily reward, taking the captain's coins from 1000 to
				// 1100.
				game.Await(room + "moneyNode/coinLabel  \"1100\"");
				game.Do("click " + room + "furnitureNode/990330001");
				// The second click on the same day pays nothing and opens the reward table
				// instead, showing the current reward of 100 and the next of 200.
				string shown = game.Await("GuildDailyRewardPanel/currentLabel  \"100\"");
				Assert.Contains("GuildDailyRewardPanel/nextLabel  \"200\"", shown);
				game.Do("click " + room + "furnitureNode/990340001");
				game.Await("CollectTip");
				// The guild's full 100 energy goes to the captain's cube and leaves the guild at
				// 0, which the second click shows as 0/100.
				Assert.Equal(100, captain.cube);
				game.Do("click " + room + "furnitureNode/990340001");
				game.Await("GuildEnergyCollectorPanel/progressLabel  \"0/100\"");
				Assert.Equal(0, guild.energy);

				game.Do("click " + room + "furnitureNode/990350001");
				// The "#2" suffix marks the second GuildItem clone in the list, so Rivals ranks
				// second.
				shown = game.Await("GuildItem(Clone)#2/nameLabel  \"Rivals\"");
				Assert.Contains("GuildRankPanel/myGuildItem/nameLabel  \"Knights\"", shown);
				// A guild's reputation is its members'.
				Assert.Contains("GuildItem(Clone)#2/reputationLabel  \"7\"", shown);
				// 25 is c1's 20 plus m1's 5; the captain's own guild also gets its own row.
				Assert.Contains("GuildRankPanel/myGuildItem/reputationLabel  \"25\"", shown);

				// The merchant and the trader open the store's shops.
				game.Do("click " + room + "furnitureNode/990310001");
				game.Await("MerchantPanel/npcNameLabel  \"Merchant\"");
				game.Do("click " + room + "furnitureNode/990320001");
				game.Await("SystemTradingShopPanel/btnSell");
			}
		}
	}

	[Fact]
	public void AMemberQuitsAndTheCaptainKicksAnother()
	{
		using (var server = JobTests.started())
		{
			Server.Guild guild = seedGuild(server, "c1", "Knights");
			// Members are reordered so that the first member row is m1 when m1 looks. After m1
			// leaves, the first row the captain sees is m2.
			guild.members.Clear();
			guild.members.AddRange(new[] { "m1", "m2", "c1" });
			// m1 comes from the sign-in profile; m2 and c1 are seeded so their names can show in
			// the rows.
			server.users["m2"] = new Server.Profile { userId = "m2", name = "Second", level = 9 };
			server.users["c1"] = new Server.Profile { userId = "c1", name = "Captain", level = 12 };
			const string firstRow = ui + "GuildKeeperPanel/memberNode/memberContainer/GuildMemberItem";
			using (var game = JobTests.toMap(server, new Server.Profile { userId = "m1", name = "First", level = 9 }))
			{
				toHall(game);
				game.Do("click " + keeper);
				game.Await("GuildMemberItem/nickNameLabel  \"First\"");
				game.Do("click " + firstRow);
				game.Await("GuildMemberItem/kickBtn");
				// On one's own row the kick button means leaving, so the confirmation asks "Leave
				// your guild?"; btn1 on the OSD dialog confirms it.
				game.Do("click " + firstRow + "/kickBtn");
				game.Await("Leave your guild?");
				game.Do("click " + ui + "OSD/btn1");
				game.Await("You have left the guild.");
				Assert.Equal(new[] { "m2", "c1" }, guild.members);
			}
			using (var game = JobTests.toMap(server, server.users["c1"]))
			{
				toHall(game);
				game.Do("click " + keeper);
				game.Await("GuildMemberItem/nickNameLabel  \"Second\"");
				game.Do("click " + firstRow);
				game.Await("GuildMemberItem/kickBtn");
				game.Do("click " + firstRow + "/kickBtn");
				// On another member's row the same button removes that member and names them in
				// the question.
				game.Await("Remove Second from the guild?");
				game.Do("click " + ui + "OSD/btn1");
				game.Await("guildItem/memberCntLabel  \"1/20\"");
				Assert.Equal(new[] { "c1" }, guild.members);
				// The kicked member is told by mail, whose content is the kind and the guild name
				// joined by [separator].
				Assert.Contains(server.mails, m => m.receiver == "m2" && m.content == "kickedByGuild[separator]Knights");
			}
		}
	}

	[Fact]
	public void TheGuildRegistrarRegistersANamedGuildAndTheCaptainIsAskedToBuildTheHall()
	{
		using (var server = JobTests.started())
		using (var game = JobTests.toMap(server, new Server.Profile { userId = "r1", name = "Founder", level = 9, money = 1000 }))
		{
			const string panel = ui + "GuildRegisterPanel/registerNode/";
			// Tries the registrar up to three times. The exception filter lets the third failed
			// wait escape and fail the test, and a shown register button breaks the loop.
			for (int tries = 1; ; tries++)
			{
				// Taps while the map is still being built go unheard.
				game.Do("click " + main + "npcNode/Guild Registrar");
				try { game.Await(panel + "registerBtn", 10); break; }
				catch (Xunit.Sdk.XunitException) when (tries < 3) { }
			}
			game.Do("click " + panel + "registerBtn");
			// With no name typed, the button only warns: no confirm panel opens and no guild is
			// made.
			Assert.DoesNotContain("confirmPanel", game.Await("Please enter a guild name."));
			Assert.Empty(server.guilds);

			game.Do("type " + panel + "registerNameField Knights");
			game.Do("click " + panel + "registerBtn");
			game.Await("confirmPanel/nameLabel  \"Knights\"");
			// Confirming creates the guild with the founder as its captain and sole member, and
			// then asks for the hall to be built.
			game.Do("click " + panel + "confirmPanel/confirmBtn");
			const string buildHall = "GuildBuildHallPanel/guildNameLabel  \"Knights\"";
			game.Await(buildHall);
			Server.Guild guild = Assert.Single(server.guilds.Values);
			Assert.Equal(new[] { "r1" }, guild.members);
			Assert.Equal("r1", guild.captain);

			// Before its hall is built, the guild button asks the captain again to build it.
			game.Do("click " + main + "guildBtn");
			// "#2" is the second build-hall panel, shown because the guild still has no hall.
			game.Await("GuildBuildHallPanel#2/guildNameLabel  \"Knights\"");
		}
	}

	[Fact]
	public void AGuildHallOnTheMapShowsItsGuildToAVisitorWhoAppliesThere()
	{
		using (var server = JobTests.started())
		{
			server.users["c1"] = new Server.Profile { userId = "c1", name = "Captain", level = 12 };
			Server.Guild guild = seedGuild(server, "c1", "Knights");
			// Moves the guild onto the same block and bricks as the seeded building, whose owner
			// is the captain.
			guild.blockId = 414138150;
			guild.brickX = guild.brickZ = 10;
			server.buildings.Add(new Server.Building { regionIndex = 1, blockId = 414138150, brickX = 10, brickY = 10, owner = "c1", type = 3900100, level = 1, size = 33 });
			using (var game = JobTests.toMap(server, new Server.Profile { userId = "v1", name = "Visitor", level = 9 }))
			{
				// The map names a block's node MapBlock4- followed by the block id, and the hall
				// is the building clone under it.
				const string hall = "UI Root/MainScene/mapNode/MapBlock4-414138150/buildingNode/MapBuilding(Clone)";
				game.Await(hall);
				game.Do("click " + hall);
				string shown = game.Await("BuildingDetail_Guild/guildItem/captainLabel  \"Captain\"");
				Assert.Contains("BuildingDetail_Guild/guildItem/nameLabel  \"Knights\"", shown);
				// Applying from the building's detail panel stores the visitor on the guild, just
				// as the recommended list does.
				game.Do("click " + ui + "BuildingDetail_Guild/guildItem/applyBtn");
				game.Await("Your application has been sent.");
				Assert.Equal(new[] { "v1" }, guild.applicants);
			}
		}
	}

	[Fact]
	public void TheCaptainBuildsTheGuildHallOnTheBigFieldHeWon()
	{
		using (var server = JobTests.started())
		{
			// At level 0 the guild has no hall yet, which is what lets the captain build one.
			seedGuild(server, "c1", "Knights", 0);
			// The field of the block west of the player's is a big one (its row and column are odd), and the captain won it.
			Server.Auction field = server.auctionIn(1, 414138149);
			Assert.Equal(33, field.size);
			// The chained assignment sets both the captain's bid and the current price to 150, and
			// curUserId makes the captain the leader.
			field.bids["c1"] = field.curPrice = 150;
			field.curUserId = "c1";
			// A due time of 1000 is long before now on the Unix millisecond clock used elsewhere
			// here, so the bid stands as won.
			field.dueTime = 1000;
			// userAuction ties the captain to this field's key.
			server.userAuction["c1"] = field.key;
			using (var game = JobTests.toMap(server, new Server.Profile { userId = "c1", name = "Captain", level = 12, money = 5000 }))
			{
				const string panel = "UI Root/MainScene/closeUiCamera/BuildingCreatePanel/";
				const string block = "UI Root/MainScene/mapNode/MapBlock3-414138149/";
				game.Await(block + "auctionFieldNode/AuctionField", 40);
				game.Do("click " + block + "auctionFieldNode/AuctionField");
				// Waits for the category so that the click reaches the panel once it has filled
				// in.
				game.Await(panel + "categoryContainer/BuildingCreateCategory");
				game.Do("click " + panel + "categoryContainer/BuildingCreateCategory");
				game.Await(panel + "categoryLabel  \"Guild Hall\"");
				game.Do("click " + panel + "buildBtn");
				game.Await(block + "buildingNode/MapBuilding(Clone)");
				// The building now stands at bricks 10,10 of that block, with the same type and
				// size 33 as a seeded hall.
				Server.Building hall = server.buildingAt(414138149, 10, 10);
				Assert.Equal(new[] { 3900100, 33 }, new[] { hall.type, hall.size });
			}
		}
	}

	[Fact]
	public void TheCaptainFinishesTheGuildHallOnTheMapAndEntersItWhereTheWorldsFirstStandsOnHisStatue()
	{
		using (var server = JobTests.started())
		{
			Server.Guild guild = seedGuild(server, "c1", "Knights", 0);
			server.buildings.Add(new Server.Building { regionIndex = 1, blockId = 414138150, brickX = 10, brickY = 10, owner = "c1", type = 3900100, level = 0,
				size = 33, constructing = true, buildDueTime = System.DateTimeOffset.UtcNow.ToUnixTimeMilliseconds() - 1000 });
			using (var game = JobTests.toMap(server, new Server.Profile { userId = "c1", name = "Captain", level = 12 }))
			{
				const string hall = "UI Root/MainScene/mapNode/MapBlock4-414138150/buildingNode/MapBuilding(Clone)";
				game.Await(hall);
				game.Do("click " + hall);
				// Up to three presses of the guild button, each with a wait limit of 10. The
				// filter lets only the third failed wait fail the test.
				for (int tries = 1; ; tries++)
				{
					// The guild button leads into the hall once the finished hall's guild is fetched.
					game.Do("click " + main + "guildBtn");
					try { game.Await(room + "ownerNameLabel  \"Knights\"", 10); break; }
					catch (Xunit.Sdk.XunitException) when (tries < 3) { }
				}
				Assert.Equal(1, guild.level);
				// Entering the finished hall raised the guild to level 1 and set its place to the
				// building's block and bricks.
				Assert.Equal(new[] { 414138150, 10, 10 }, new[] { guild.blockId, guild.brickX, guild.brickZ });
				// The only player of the world is its first.
				game.Await("UI Root/RoomScene/furnitureNode/8900001/Captain", 30);
			}
		}
	}
}
