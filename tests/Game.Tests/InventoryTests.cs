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
}
