using System.Linq;
using GameServer;
using Xunit;

// The jobs of a home, from the map's home button: the room, its furniture, walls and floors, part
// time jobs at another player's furniture and the message board.
public class HomeTests
{
	const string room = "UI Root/RoomScene/";
	const string ui = "UI Root/Camera/";
	const int chair = 400101;

	static Session toMyHome(Server server, Server.Profile profile)
	{
		Session game = JobTests.toMap(server, profile);
		game.Do("click UI Root/MainScene/homeBtn");
		game.Await(room + "leaveBtn");
		return game;
	}

	[Fact]
	public void MyHomeShowsItsFurnitureAndTheLeaveButtonGoesBackToTheMap()
	{
		using (var server = JobTests.started())
		{
			server.room("h1", 30100).decorations.Add(new ZalteNo.UserRoomInteriorProto.InteriorPartProto { id = chair, x = 2, z = 3 });
			using (var game = toMyHome(server, new Server.Profile { userId = "h1", name = "Homer" }))
			{
				string shown = game.Await(room + "furnitureNode/" + chair + "  [button]");
				Assert.Contains(room + "editBtn", shown);
				Assert.DoesNotContain("MainScene", shown);
				game.Do("click " + room + "leaveBtn");
				Assert.DoesNotContain("RoomScene", game.Await("UI Root/MainScene/homeBtn"));
			}
		}
	}
}
