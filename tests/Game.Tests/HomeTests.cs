/*
 * Signs a player in, either straight into their home with JobTests.toMyHome or on the map with
 * JobTests.toMap. Each test then checks room changes both on screen and in server.room(owner,
 * 30100), the profile's inventory, server.reputations, messageBoards and partTimes. Edits move
 * items between profile.inventory and the room's decorations or wall. The room's reputation label
 * follows each change, and a test leaves through leaveBtn and comes back through homeBtn to see
 * whether the change lasts.
 */
using System.Linq;
using GameServer;
using Xunit;

// The jobs of a home, from the map's home button: the room, its furniture, walls and floors, part
// time jobs at another player's furniture and the message board.
public class HomeTests
{
	const string room = "UI Root/RoomScene/";
	const string ui = "UI Root/Camera/";
	/// <summary>
	/// The furniture id shown as "Wooden Chair"; it is also its node name under furnitureNode.
	/// </summary>
	const int chair = 400101;

	/// <summary>Shows the screens until they show the anchor without the text.</summary>
	[Fact]
	public void MyHomeShowsItsFurnitureAndTheLeaveButtonGoesBackToTheMap()
	{
		using (var server = JobTests.started())
		{
			// One chair is placed at 2,3 before sign-in, so the room opens with it already there.
			server.room("h1", 30100).decorations.Add(new ZalteNo.UserRoomInteriorProto.InteriorPartProto { id = chair, x = 2, z = 3 });
			using (var game = JobTests.toMyHome(server, new Server.Profile { userId = "h1", name = "Homer" }))
			{
				// "[button]" after a path marks a node that takes clicks.
				string shown = game.Await(room + "furnitureNode/" + chair + "  [button]");
				Assert.Contains(room + "editBtn", shown);
				// While in the room, no part of the map scene shows, and after leaving the room
				// scene is gone.
				Assert.DoesNotContain("MainScene", shown);
				game.Do("click " + room + "leaveBtn");
				Assert.DoesNotContain("RoomScene", game.Await("UI Root/MainScene/homeBtn"));
			}
		}
	}

	[Fact]
	public void AChairFromStorageIsPlacedStaysForTheNextVisitAndGoesBackWhenRemoved()
	{
		using (var server = JobTests.started())
		{
			var profile = new Server.Profile { userId = "h1", name = "Homer" };
			// One chair in storage; placing it takes the count to 0 and removing it brings it back
			// to 1. The key stays in the dictionary throughout.
			profile.inventory[chair] = 1;
			using (var game = JobTests.toMyHome(server, profile))
			{
				game.Do("click " + room + "editBtn");
				game.Await(room + "storageBtn");
				game.Do("click " + room + "storageBtn");
				game.Await("StoragePanel/revealer/line0/Wooden Chair");
				game.Do("click " + ui + "StoragePanel/revealer/line0/Wooden Chair");
				game.Await(ui + "FurnitureEditBoard/confirmBtn");
				game.Do("click " + ui + "FurnitureEditBoard/confirmBtn");
				// The room stands at 20 without the chair, so the chair adds 5, giving 25, and
				// removing it goes back to 20.
				game.Await(room + "reputationLabel  \"25\"");
				Assert.Equal(chair, server.room("h1", 30100).decorations.Single().id);
				Assert.Equal(0, profile.inventory[chair]);
				// The next sign-in's profile carries the reputation that the room gave.
				Assert.Equal(25, server.reputations["h1"]);

				// Leaving and re-entering reloads the room, which shows that the placement was
				// stored.
				game.Do("click " + room + "leaveBtn");
				game.Await("UI Root/MainScene/homeBtn");
				game.Do("click UI Root/MainScene/homeBtn");
				game.Await(room + "furnitureNode/" + chair + "  [button]");

				game.Do("click " + room + "editBtn");
				game.Await(room + "storageBtn");
				game.Do("click " + room + "furnitureNode/" + chair);
				game.Await(ui + "FurnitureEditBoard/deleteBtn");
				game.Do("click " + ui + "FurnitureEditBoard/deleteBtn");
				game.Await("Remove Wooden Chair from the room?");
				game.Do("click " + ui + "OSD/btn1");
				game.Await(room + "reputationLabel  \"20\"");
				Assert.Empty(server.room("h1", 30100).decorations);
				Assert.Equal(1, profile.inventory[chair]);
			}
		}
	}

	[Fact]
	public void AChairDraggedInEditModeStaysAtItsNewPlaceOnTheNextVisit()
	{
		using (var server = JobTests.started())
		{
			var placed = server.room("h1", 30100).decorations;
			placed.Add(new ZalteNo.UserRoomInteriorProto.InteriorPartProto { id = chair, x = 2, z = 3 });
			using (var game = JobTests.toMyHome(server, new Server.Profile { userId = "h1", name = "Homer" }))
			{
				game.Await(room + "furnitureNode/" + chair + "  [button]");
				game.Do("click " + room + "editBtn");
				game.Await(room + "storageBtn");
				game.Do("click " + room + "furnitureNode/" + chair);
				game.Await(ui + "FurnitureEditBoard/confirmBtn");
				// The drag command takes a node path and an offset; here it moves 0 across and 150
				// up the screen.
				game.Do("drag " + room + "furnitureNode/" + chair + " 0 -150");
				game.Do("click " + ui + "FurnitureEditBoard/confirmBtn");
				// The screen gives no sign that the move was saved. The loop polls the server's
				// copy every 250 ms for up to 40 rounds, about ten seconds, until x or z changes.
				for (int i = 0; i < 40 && placed.Single().x == 2 && placed.Single().z == 3; i++)
					System.Threading.Thread.Sleep(250);
				var moved = placed.Single();
				Assert.False(moved.x == 2 && moved.z == 3, "the chair was not moved");

				game.Do("click " + room + "leaveBtn");
				game.Await("UI Root/MainScene/homeBtn");
				game.Do("click UI Root/MainScene/homeBtn");
				game.Await(room + "furnitureNode/" + chair + "  [button]");
				// After re-entering, the chair stands where the server stored it, not back at 2,3.
				Assert.Equal((moved.x, moved.z), (placed.Single().x, placed.Single().z));
			}
		}
	}

	[Fact]
	public void APostOnMyMessageBoardIsThereOnTheNextVisitAndIDeleteIt()
	{
		using (var server = JobTests.started())
		using (var game = JobTests.toMyHome(server, new Server.Profile { userId = "h1", name = "Homer" }))
		{
			string board = ui + "MsgBoardPanel/";
			game.Do("click " + room + "msgBoardBtn");
			game.Await(board + "postBtn");
			game.Do("click " + board + "postBtn");
			game.Await(board + "editBoard/inputField");
			// The text is only spaces. Posting it closes the edit board and stores nothing, so the
			// owner still has no board entry.
			game.Do("type " + board + "editBoard/inputField    ");
			game.Do("click " + board + "editBoard/editPostBtn");
			Assert.DoesNotContain("editBoard", game.Await(board + "postBtn"));
			Assert.False(server.messageBoards.ContainsKey("h1"));

			game.Do("click " + board + "postBtn");
			// The edit board is reopened by postBtn above, so typing needs no extra wait here.
			game.Do("type " + board + "editBoard/inputField Welcome home");
			game.Do("click " + board + "editBoard/editPostBtn");
			game.Await("msgLabel  \"Welcome home\"");

			game.Do("click " + room + "leaveBtn");
			game.Await("UI Root/MainScene/homeBtn");
			game.Do("click UI Root/MainScene/homeBtn");
			game.Await(room + "msgBoardBtn");
			game.Do("click " + room + "msgBoardBtn");
			game.Await("msgLabel  \"Welcome home\"");
			game.Do("click " + board + "scroller/container/item/btnContainer/deleteBtn");
			game.Do("click " + ui + "OSD/btn1");
			// Waits until the board shows its post button without the deleted text. The owner's
			// board stays as an empty list rather than being removed.
			game.AwaitGone("Welcome home", board + "postBtn");
			Assert.Empty(server.messageBoards["h1"]);
		}
	}

	[Fact]
	public void ANewWallpaperFromStorageReplacesTheWallWhichGoesBackToStorage()
	{
		using (var server = JobTests.started())
		{
			var profile = new Server.Profile { userId = "h1", name = "Homer" };
			// The new wallpaper is in storage. The room's current wall, 100101, goes back to
			// storage when it is replaced.
			profile.inventory[100102] = 1;
			using (var game = JobTests.toMyHome(server, profile))
			{
				game.Do("click " + room + "editBtn");
				game.Await(room + "storageBtn");
				game.Do("click " + room + "storageBtn");
				game.Await("StoragePanel/revealer/line0/Starry Wallpaper");
				game.Do("click " + ui + "StoragePanel/revealer/line0/Starry Wallpaper");
				game.Await(ui + "WallFloorEditBoard/luxuryUpLabel  \"+10\"");
				game.Do("click " + ui + "WallFloorEditBoard/confirmBtn");
				// The preview shows +10, and the room goes from its base of 20 to 30.
				game.Await(room + "reputationLabel  \"30\"");
				Assert.Equal(100102, server.room("h1", 30100).wall);
				Assert.Equal(1, profile.inventory[100101]);
			}
		}
	}

	[Fact]
	public void AVisitorWorksAtAFriendsChairFromTheirCardAndOpensTheChestWhenDone()
	{
		using (var server = JobTests.started())
		{
			server.users["h1"] = new Server.Profile { userId = "h1", name = "Homer" };
			// A position and a friendship on both sides let the visitor see Homer on the map and
			// open his card.
			server.positions["h1"] = new Server.Position { lo = 121.5, la = 25.04 };
			server.friends["h1"] = new System.Collections.Generic.HashSet<string> { "v1" };
			server.friends["v1"] = new System.Collections.Generic.HashSet<string> { "h1" };
			server.room("h1", 30100).decorations.Add(new ZalteNo.UserRoomInteriorProto.InteriorPartProto { id = chair, x = 2, z = 3 });
			using (var game = JobTests.toMap(server, new Server.Profile { userId = "v1", name = "Visitor" }))
			{
				game.Await("Nameboard-Homer/playerNameLabel", 40);
				game.Do("click UI Root/MainScene/playerNode/Homer");
				game.Await(ui + "PlayerCard/homeBtn");
				game.Do("click " + ui + "PlayerCard/homeBtn");
				game.Await(ui + "InteractionBubble/bubbleSp", 30);
				game.Do("click " + ui + "InteractionBubble/bubbleSp");
				game.Await(ui + "FurnitureInteractionStartConfirm/startBtn");
				game.Do("click " + ui + "FurnitureInteractionStartConfirm/startBtn");
				// Waits until the bubble is gone and the room shows again; the job is then
				// recorded with Homer as the room's owner.
				game.AwaitGone("InteractionBubble", room + "leaveBtn");
				Assert.Equal("h1", server.partTimes["v1"].roomOwner);
				game.Do("click " + room + "leaveBtn");
				// The job lasts an hour, so just after it starts the map bar shows 59 min.
				game.Await("interactionBar/timeLabel  \"59 min\"");
			}
			// The hour is over, as if waited.
			server.partTimes["v1"].dueTime = System.DateTimeOffset.UtcNow.ToUnixTimeMilliseconds() - 1000;
			using (var game = JobTests.toMap(server, server.users["v1"]))
			{
				// The bar takes taps once the sign-in's fetch of my part time job has come back.
				for (int i = 0; !game.Output.Contains("FurnitureInteractionRewardPanel/chestBoard/chest  [button]"); i++)
				{
					Assert.True(i < 40, "the finished job's bar never opened the chest");
					game.Do("click UI Root/MainScene/interactionBar");
					System.Threading.Thread.Sleep(500);
					game.Await("UI Root/MainScene/interactionBar");
				}
				game.Do("click " + ui + "FurnitureInteractionRewardPanel/chestBoard/chest");
				game.Await(ui + "RewardResultPanel/okBtn");
				// Taking the reward removes the visitor's part time job from the server.
				Assert.False(server.partTimes.ContainsKey("v1"));
			}
		}
	}
}
