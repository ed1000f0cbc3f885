/*
 * Drives the game client through the settings panel and profile actions against a server started
 * for each test, then checks what the screens show, what the server holds and what the data folder
 * keeps. Each test gets a Session already on the map, clicks and types by UI path and awaits text
 * on screen or in the log. Where saved data matters, the session's data path is captured before
 * disposal so the file can be read afterwards or a second Session can start on it.
 */
using System.IO;
using GameServer;
using Xunit;

// Settings and profile: the settings panel, nickname, photos, log out, game tips and daily data.
public class SettingsTests
{
	/// <summary>
	/// Prefix of every settings panel path; the trailing slash lets a test append a child name
	/// directly.
	/// </summary>
	const string panel = "UI Root/Camera/SettingPanel/";

	/// <summary>Waits until the player's log holds the text (what a stand-in logs, such as a page it would open).</summary>
	internal static void logged(Session game, string text)
	{
		// Polls the player's Output every 100 ms for up to 20 seconds. Matching is a substring
		// test, so a prefix of a longer logged line passes. On timeout the whole log goes into the
		// failure message.
		for (System.DateTime until = System.DateTime.Now.AddSeconds(20); !game.Output.Contains(text); System.Threading.Thread.Sleep(100))
			if (System.DateTime.Now > until)
				throw new Xunit.Sdk.XunitException("never logged: " + text + "\n" + game.Output);
	}

	[Fact]
	public void TheSoundTogglesAreKeptAfterANewStart()
	{
		using (var server = JobTests.started())
		{
			// Declared outside the session's using so the path is still available after the
			// session is disposed, which is when the settings file is checked.
			string data;
			using (var game = JobTests.toMap(server, new Server.Profile { userId = "u1", name = "Tuner" }))
			{
				data = game.dataPath;
				game.Do("click UI Root/MainScene/avatarNode");
				// Awaiting the label with its quoted text confirms the panel is open before the
				// toggle is clicked.
				game.Await(panel + "nameLabel  \"Tuner\"");
				game.Do("click " + panel + "musicToggle");
				game.Do("click " + panel + "followUsBtn");
				logged(game, "Native stand-in: would open in the in-app browser https://www.facebook.com/");
				game.Do("click UI Root/MainScene/signBtn");
				// The sign page's address ends with the user id, so the expected text ends with
				// u1.
				logged(game, "would open in the in-app browser http://game.example:9090/user/v1/signu1");
			}
			// Checked only after the session is disposed, so the file reflects what the client
			// saved by then.
			Assert.True(File.Exists(Path.Combine(data, "dataCache", "setting.dat")));
			using (var reader = new BinaryReader(File.OpenRead(Path.Combine(data, "dataCache", "setting.dat"))))
			{
				// The file begins with two booleans, read in file order. After one click on the
				// music toggle, the first is still true and the second is false.
				Assert.True(reader.ReadBoolean());
				Assert.False(reader.ReadBoolean());
			}
		}
	}

	[Fact]
	public void ANewNicknameShowsOnMySettingsAndAnEmptyOneIsNotSent()
	{
		using (var server = JobTests.started())
		using (var game = JobTests.toMap(server, new Server.Profile { userId = "u1", name = "OldName" }))
		{
			game.Do("click UI Root/MainScene/avatarNode");
			game.Await(panel + "renameBtn");
			game.Do("click " + panel + "renameBtn");
			string rename = "UI Root/Camera/ChangeNicknamePanel/";
			game.Await(rename + "confirmBtn");
			// Types only spaces. The client must treat a blank name as empty and refuse it, so the
			// server still holds OldName.
			game.Do("type " + rename + "inputField   ");
			game.Do("click " + rename + "confirmBtn");
			game.Await("Please enter a nickname.");
			Assert.Equal("OldName", server.users["u1"].name);

			game.Do("type " + rename + "inputField NewName");
			game.Do("click " + rename + "confirmBtn");
			game.Await("Your nickname has been changed.");
			Assert.Equal("NewName", server.users["u1"].name);
			// Reopening the panel checks that the label shows the new name, not only the server
			// record.
			game.Do("click UI Root/MainScene/avatarNode");
			game.Await(panel + "nameLabel  \"NewName\"");
		}
	}

	[Fact]
	public void LoggingOutReturnsToTheLoginPanelAndTheNextStartDoesNotSignIn()
	{
		using (var server = JobTests.started())
		{
			string data;
			using (var game = JobTests.toMap(server, new Server.Profile { userId = "u1", name = "Leaver" }))
			{
				data = game.dataPath;
				game.Do("click UI Root/MainScene/avatarNode");
				game.Await(panel + "logoutBtn");
				game.Do("click " + panel + "logoutBtn");
				// After logout the client goes back through the notice, which must be closed
				// before the login panel shows.
				game.Await(server.notice);
				game.Do("click UI Root/LoginScene/noticeCloseBtn");
				game.Await("UI Root/LoginScene/loginPanel/loginBtn");
			}
			// A new Session on the same data path is a restart with whatever the logout left
			// saved.
			using (var game = new Session(data))
			{
				game.Await(server.notice);
				game.Do("click UI Root/LoginScene/noticeCloseBtn");
				string shown = game.Await("UI Root/LoginScene/loginPanel/loginBtn");
				// The screen text returned by Await must not name the server panel, so nothing
				// signed the player in past the login panel.
				Assert.DoesNotContain("ServerPanel", shown);
			}
		}
	}

	[Fact]
	public void TheRateDialogOpensTheRatingPageOnce()
	{
		using (var server = JobTests.started())
		using (var game = JobTests.toMap(server, new Server.Profile { userId = "u1", name = "Rater" }))
		{
			game.Do("click UI Root/MainScene/avatarNode");
			game.Await(panel + "faqBtn");
			game.Do("click " + panel + "faqBtn");
			game.Await("UI Root/Camera/RateAppDialog/okBtn");
			game.Do("click UI Root/Camera/RateAppDialog/okBtn");
			// The expected text stops before the package id, so only the kind of page is checked.
			logged(game, "would open the Google Play rating page market://details?id=");
			game.Do("click UI Root/MainScene/avatarNode");
			game.Do("click " + panel + "faqBtn");
			// A second click on the same button must not bring the dialog back; its name is looked
			// for in the awaited screen text.
			Assert.DoesNotContain("RateAppDialog", game.Await("UI Root/MainScene/avatarNode"));
		}
	}

	[Fact]
	public void APickedPhotoIsUploadedAndShowsOnMySettingsAndToAFriend()
	{
		// The picture file that the device hands back: its header is all that anything here reads.
		string picture = Path.Combine(Directory.CreateTempSubdirectory("picture-").FullName, "me.png");
		// The whole byte array is later compared with what the server received, so this file is
		// the reference for the upload.
		File.WriteAllBytes(picture, new byte[] { 0x89, (byte)'P', (byte)'N', (byte)'G', 13, 10, 26, 10, 0, 0, 0, 13, (byte)'I', (byte)'H', (byte)'D', (byte)'R',
			0, 0, 0, 37, 0, 0, 0, 23, 8, 2, 0, 0, 0 });
		using (var server = JobTests.started())
		{
			server.friends["ua"] = new System.Collections.Generic.HashSet<string> { "ub" };
			server.friends["ub"] = new System.Collections.Generic.HashSet<string> { "ua" };
			Session alice;
			// Set only around toMap so the client started there sees the picked file. The finally
			// clears it even if login fails, so later tests in the process do not pick it up.
			System.Environment.SetEnvironmentVariable("UNITY_PICKED_PICTURE", picture);
			try
			{
				alice = JobTests.toMap(server, new Server.Profile { userId = "ua", name = "Alice" });
			}
			finally
			{
				System.Environment.SetEnvironmentVariable("UNITY_PICKED_PICTURE", null);
			}
			using (alice)
			{
				alice.Do("click UI Root/MainScene/avatarNode");
				// The first photo slot shows an empty node until a picture is set.
				alice.Await(panel + "photoItem1/emptyNode");
				alice.Do("click " + panel + "photoItem1/emptyNode");
				alice.Await("UI Root/Camera/UploadPhotoPanel/albumBtn");
				alice.Do("click UI Root/Camera/UploadPhotoPanel/albumBtn");
				alice.Await(panel + "photoItem1/photo  [picture 37x23]");
				// The first picture the server stored must equal the file byte for byte.
				Assert.Equal(File.ReadAllBytes(picture), server.pictures[0]);
			}
			// Bob and Alice are friends through the sets above, so Bob's friend list shows Alice's
			// uploaded picture as her icon.
			using (var bob = JobTests.toMap(server, new Server.Profile { userId = "ub", name = "Bob" }))
			{
				bob.Do("click UI Root/MainScene/friendBtn");
				bob.Await("FriendItem/playerIcon  [picture 37x23]");
			}
		}
	}
}
