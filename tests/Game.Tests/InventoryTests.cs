/*
 * Opens the backpack, pet panel and mount statue the way a player reaches them, from the map
 * buttons or a home's furniture. Each test then checks what the panel shows and the state the
 * server holds in profile.inventory, server.pets or server.mounts. The profile passed in at
 * sign-in is the server's own copy, so a test can change it while a panel is open to see whether a
 * step asks the server or decides on the screen's counts alone.
 */
using GameServer;
using Xunit;

// The backpack, pets and mounts, each as a person reaches them from the map.
public class InventoryTests
{
	const string main = "UI Root/MainScene/";
	const string backPack = "UI Root/Camera/BackPackPanel/";

	[Fact]
	public void TheBackPackShowsMyItemsByTab()
	{
		using (var server = JobTests.started())
		{
			var profile = new Server.Profile { userId = "u1", name = "Packer" };
			// Item 6 shows as "Toy Car" with 5 in the first tab. 100101 shows as "Plain Wallpaper"
			// with 2 only in the furniture tab.
			profile.inventory[6] = 5;
			profile.inventory[100101] = 2;
			using (var game = JobTests.toMap(server, profile))
			{
				game.Do("click " + main + "backPackBtn");
				string shown = game.Await(backPack + "revealer/line0/Toy Car/cntLabel  \"5\"");
				Assert.DoesNotContain("Plain Wallpaper", shown);

				game.Do("click " + backPack + "furnitureTab");
				shown = game.Await(backPack + "revealer/line0/Plain Wallpaper/cntLabel  \"2\"");
				Assert.DoesNotContain("Toy Car", shown);
			}
		}
	}

	const string pets = "UI Root/Camera/PetPanel/";

	[Fact]
	public void APetIsCombinedFromItsPiecesThenSummonedAndCancelled()
	{
		using (var server = JobTests.started())
		{
			var profile = new Server.Profile { userId = "u1", name = "Owner" };
			// 109 pieces against a cost of 10 makes one pet and leaves 99. The server still warns
			// that no more pieces can be held, and the combine goes through anyway.
			profile.inventory[10002] = 109;
			using (var game = JobTests.toMap(server, profile))
			{
				game.Do("click " + main + "petBtn");
				game.Await(pets + "container/PetPanelItem/pieceLabel  \"109/10\"");
				game.Do("click " + pets + "combineBtn");
				// The pieces left are still the most one can hold.
				game.Await("You cannot hold any more Puppy Piece.");
				Assert.Equal(99, profile.inventory[10002]);
				Assert.Equal(1, profile.inventory[10001]);

				game.Do("click " + pets + "summonBtn");
				game.Await(pets + "cancelSummonBtn");
				// The server records the summoned pet as 1 and the cancelled one as 0.
				Assert.Equal(1, server.pets["u1"]);
				game.Do("click " + pets + "cancelSummonBtn");
				game.Await(pets + "summonBtn");
				Assert.Equal(0, server.pets["u1"]);
			}
		}
	}

	[Fact]
	public void CombiningWithTooFewPiecesWarnsAndSendsNothing()
	{
		using (var server = JobTests.started())
		{
			var profile = new Server.Profile { userId = "u1", name = "Owner" };
			profile.inventory[10002] = 3;
			using (var game = JobTests.toMap(server, profile))
			{
				game.Do("click " + main + "petBtn");
				game.Await(pets + "container/PetPanelItem/pieceLabel  \"3/10\"");
				// Enough on the server now: a combine sent would succeed there.
				profile.inventory[10002] = 10;
				game.Do("click " + pets + "combineBtn");
				game.Await("You do not have enough pet pieces.");
				Assert.False(profile.inventory.ContainsKey(10001));
			}
		}
	}

	[Fact]
	public void TheMountStatueOfMyHomeSetsMeOnItsMountAndTakesMeOffAgain()
	{
		using (var server = JobTests.started())
		{
			server.room("u1", 30100).decorations.Add(new ZalteNo.UserRoomInteriorProto.InteriorPartProto { id = 3001001, x = 2, z = 3 });
			// The home is given a reputation of 100 before sign-in.
			server.reputations["u1"] = 100;
			using (var game = JobTests.toMyHome(server, new Server.Profile { userId = "u1", name = "Rider" }))
			{
				string statue = "UI Root/RoomScene/furnitureNode/3001001";
				string panel = "UI Root/Camera/MountStatuePanel/";
				game.Await(statue + "  [button]", 30);
				game.Do("click " + statue);
				game.Await(panel + "confirmBtn");
				game.Do("click " + panel + "confirmBtn");
				game.Await("Mount changed.");
				// Mounting stores the mount for the user, and getting off removes the user's entry
				// entirely.
				Assert.Equal(1, server.mounts["u1"].mount);

				game.Do("click " + statue);
				game.Await(panel + "cancelMountBtn");
				game.Do("click " + panel + "cancelMountBtn");
				game.Await("You got off your mount.");
				Assert.False(server.mounts.ContainsKey("u1"));
			}
		}
	}
}
