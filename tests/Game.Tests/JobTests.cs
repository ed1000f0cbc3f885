using System;
using System.Linq;
using System.Text.RegularExpressions;
using GameServer;
using Xunit;

// The jobs from launch to the map, each as a person does it: typed lines into the player, against
// the server stand-in.
public class JobTests
{
	const string login = "UI Root/LoginScene/";
	const string serverItem = "UI Root/Camera/ServerPanel/container/ServerListItem";
	const string create = "UI Root/CreateCharacterScene/";

	internal static Server started()
	{
		var server = new Server();
		server.Start();
		return server;
	}

	/// <summary>From a fresh launch through the terms and the notice to the login panel.</summary>
	internal static void toLoginPanel(Session game, Server server)
	{
		game.Await("Terms of Use");
		game.Do("click " + login + "declareAgreeBtn");
		game.Await(server.notice);
		game.Do("click " + login + "noticeCloseBtn");
		game.Await(login + "loginPanel/anonymousBtn");
	}

	/// <summary>
	/// A player with the given profile (made with a phone account) signs in and reaches the map, as
	/// the README's start does; the map is built once the money node and the blocks show. Unless
	/// the first-time guide is asked for, every guide is marked done, so that none covers the map
	/// or points away from what a test taps.
	/// </summary>
	internal static Session toMap(Server server, Server.Profile profile, bool firstGuide = false, long guideFlag = ~0L)
	{
		server.users[profile.userId] = profile;
		if (!firstGuide)
			server.questState(profile.userId).guideFlag = guideFlag;
		string phone = "0900" + (server.accounts.Count + 1).ToString("D6");
		server.accounts[phone] = new Server.Account { account = phone, userId = profile.userId, password = Utils.md5Encrypt("secret1") };
		var game = new Session();
		toLoginPanel(game, server);
		game.Do("type " + login + "loginPanel/accountField " + phone);
		game.Do("type " + login + "loginPanel/pwField secret1");
		game.Do("click " + login + "loginPanel/loginBtn");
		game.Await(serverItem);
		game.Do("click " + serverItem);
		game.Await("moneyNode/coinLabel", 40);
		return game;
	}

	/// <summary>
	/// A player reaches the map, as toMap does, and goes home through the home button, which stays
	/// only for a player with an estate: a villa of theirs.
	/// </summary>
	internal static Session toMyHome(Server server, Server.Profile profile)
	{
		server.buildings.Add(new Server.Building { regionIndex = 1, blockId = 414138150, brickX = 10, brickY = 10, owner = profile.userId, type = 30100, level = 1 });
		Session game = toMap(server, profile);
		game.Do("click UI Root/MainScene/homeBtn");
		game.Await("UI Root/RoomScene/leaveBtn");
		return game;
	}

	static void toCreateCharacter(Session game, Server server)
	{
		toLoginPanel(game, server);
		game.Do("click " + login + "loginPanel/anonymousBtn");
		game.Await(serverItem);
		game.Do("click " + serverItem);
		game.Await(create + "nameField");
	}

	[Fact]
	public void StartUpShowsTheTermsOnceThenTheNoticeThenTheLoginPanel()
	{
		using (var server = started())
		{
			string data;
			using (var game = new Session())
			{
				data = game.dataPath;
				string shown = game.Await("Terms of Use");
				Assert.Contains("versionLabel  \"1.0.0\"", shown);
				Assert.DoesNotContain("loginPanel", shown);
				toLoginPanel(game, server);
			}
			using (var game = new Session(data))
			{
				string shown = game.Await(server.notice);
				Assert.DoesNotContain("Terms of Use", shown);
				game.Do("click " + login + "noticeCloseBtn");
				game.Await(login + "loginPanel/anonymousBtn");
			}
		}
	}

	[Fact]
	public void AnOutdatedVersionAsksToUpdateAndGoesNoFurther()
	{
		using (var server = started())
		using (var game = new Session())
		{
			server.appVersion = "9.0.0";
			game.Await("A new version is out. Please update.");
			Assert.DoesNotContain("Terms of Use", game.Await("UI Root/Camera/OSD"));
		}
	}

	[Fact]
	public void AFailedFetchOffersRetryWhichGoesOnOnceTheServerAnswers()
	{
		using (var game = new Session())
		{
			game.Await("Cannot connect to the server.");
			using (var server = started())
			{
				game.Do("click UI Root/Camera/OSD/btn1");
				game.Await("Terms of Use");
			}
		}
	}

	/// <summary>
	/// The socket reads replies whose length comes in two pieces, all the way to the map; when the
	/// server closes the connection, the player connects again at once and gets its pushes, a chat line.
	/// </summary>
	[Fact]
	public void TheSocketReadsAHeaderInPiecesAndConnectsAgainWhenTheServerClosesIt()
	{
		using (var server = started())
		{
			server.splitHeaders = true;
			using (var game = toMap(server, new Server.Profile { userId = "u1", name = "Walker" }))
			{
				// Once the map is built no request is on its way, whose time-outs (5 seconds each, two before
				// a reconnect) would also connect again.
				game.Await("goBar/regionLabel", 40);
				game.Do("click UI Root/MainScene/chatBtn");
				game.Await("UI Root/Camera/ChatPanel/worldBtn");
				game.Do("click UI Root/Camera/ChatPanel/worldBtn");
				server.drop("u1");
				var line = new ZalteNo.BroadcastChatProtoServerPush { code = ZalteNo.BroadcastChatProtoServerPush.ResponseCode.SUCCESS, sender = "u2", senderName = "Bob", content = "welcome back" };
				var clock = System.Diagnostics.Stopwatch.StartNew();
				while (!server.push("u1", ZalteNo.HmmSocketMessage.MessageType.BroadcastChatNodeServerPush, line))
				{
					Assert.True(clock.Elapsed.TotalSeconds < 8, "the player did not connect again\n" + game.Output);
					System.Threading.Thread.Sleep(200);
				}
				game.Await("talkContent  \"welcome back\"");
			}
		}
	}

	[Fact]
	public void AnAnonymousAccountSignsInOnAChosenServerAndSignsInAgainByItself()
	{
		using (var server = started())
		{
			string data;
			using (var game = new Session())
			{
				data = game.dataPath;
				toCreateCharacter(game, server);
			}
			Assert.Single(server.users);
			using (var game = new Session(data))
			{
				game.Await(server.notice);
				game.Do("click " + login + "noticeCloseBtn");
				game.Await(create + "nameField");
			}
			Assert.Single(server.users);
		}
	}

	[Fact]
	public void APhoneAccountRefusesAWrongPasswordAndEntersTheMapWithTheRightOne()
	{
		using (var server = started())
		using (var game = new Session())
		{
			server.users["u1"] = new Server.Profile { userId = "u1", name = "Tester", money = 4321 };
			server.accounts["0912345678"] = new Server.Account { account = "0912345678", userId = "u1", password = Utils.md5Encrypt("secret1") };
			toLoginPanel(game, server);

			game.Do("type " + login + "loginPanel/accountField 0912345678");
			game.Do("type " + login + "loginPanel/pwField secret2");
			game.Do("click " + login + "loginPanel/loginBtn");
			game.Await("Wrong password.");
			game.Do("click UI Root/Camera/OSD/btn1");

			game.Do("type " + login + "loginPanel/pwField secret1");
			game.Do("click " + login + "loginPanel/loginBtn");
			game.Await(serverItem);
			game.Do("click " + serverItem);
			game.Await("moneyNode/coinLabel  \"4321\"");
		}
	}

	[Fact]
	public void ANewCharacterTakesAFreeNameAndEntersTheMapWithItsProfile()
	{
		using (var server = started())
		using (var game = new Session())
		{
			server.users["u0"] = new Server.Profile { userId = "u0", name = "Taken" };
			toCreateCharacter(game, server);

			game.Do("click " + create + "randomBtn");
			string random = Regex.Match(game.Await(create + "nameField/label"), "nameField  \\[input\\] \"([^\"]+)\"").Groups[1].Value;
			Assert.NotEqual("", random);

			game.Do("type " + create + "nameField Taken");
			game.Do("click " + create + "okBtn");
			game.Await("This nickname is already taken.");
			game.Do("click UI Root/Camera/Warning/btn1");

			game.Do("type " + create + "nameField " + random);
			game.Do("click " + create + "femaleBtn");
			game.Do("click " + create + "okBtn");
			game.Await("moneyNode/coinLabel  \"1000\"", 40);
			Server.Profile made = server.users.Values.Single(u => u.userId != "u0");
			Assert.Equal(random, made.name);
			Assert.Equal((int)kSex.female, made.sex);
		}
	}

	[Fact]
	public void APlayerBindsAPhoneNumberWithTheVerifyCodeAndThenSignsInWithIt()
	{
		using (var server = started())
		using (var game = new Session())
		{
			toLoginPanel(game, server);
			game.Do("click " + login + "loginPanel/anonymousBtn");
			game.Await(serverItem);
			server.users.Values.Single().name = "Binder";
			game.Do("click " + serverItem);
			game.Await("moneyNode/coinLabel");

			game.Do("click UI Root/MainScene/avatarNode");
			game.Await("SettingPanel/bindMobileBtn");
			game.Do("click UI Root/Camera/SettingPanel/bindMobileBtn");
			string bind = "UI Root/Camera/BindMobilePanel/";
			game.Await(bind + "verifyBtn");
			game.Do("type " + bind + "mobileField 0987654321");
			game.Do("click " + bind + "verifyBtn");
			game.Await("A verification code has been sent to your phone.");
			game.Do("click UI Root/Camera/OSD/btn1");
			game.Do("type " + bind + "verifyField 000000");
			game.Do("type " + bind + "pwField secret1");
			game.Do("type " + bind + "pwConfirmField secret1");
			game.Do("click " + bind + "okBtn");
			game.Await("Please enter a valid verification code.");
			Assert.False(server.accounts.ContainsKey("0987654321"));

			game.Do("type " + bind + "verifyField " + server.verifyCodes["0987654321"]);
			game.Do("click " + bind + "okBtn");
			game.Await("Your phone number is now bound to this account.");
			Assert.Equal(server.users.Values.Single().userId, server.accounts["0987654321"].userId);

			game.Do("click UI Root/Camera/OSD/btn1");
			game.Await(server.notice);
			game.Do("click " + login + "noticeCloseBtn");
			game.Await(login + "loginPanel/loginBtn");
			game.Do("type " + login + "loginPanel/accountField 0987654321");
			game.Do("type " + login + "loginPanel/pwField secret1");
			game.Do("click " + login + "loginPanel/loginBtn");
			game.Await(serverItem);
		}
	}
}
