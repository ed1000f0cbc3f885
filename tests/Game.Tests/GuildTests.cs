using System.Linq;
using GameServer;
using Xunit;

// The guild's jobs, each from the map: find and join a guild, the hall and its keepers, members.
public class GuildTests
{
	const string main = "UI Root/MainScene/";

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
			server.users["c1"] = new Server.Profile { userId = "c1", name = "Captain", level = 12 };
			Server.Guild guild = seedGuild(server, "c1", "Knights");
			using (var game = JobTests.toMap(server, new Server.Profile { userId = "a1", name = "Applicant", level = 9 }))
			{
				game.Do("click " + main + "guildBtn");
				string shown = game.Await("GuildItem(Clone)/captainLabel  \"Captain\"");
				Assert.Contains("GuildItem(Clone)/nameLabel  \"Knights\"", shown);
				game.Do("click UI Root/Camera/GuildRecommendPanel/container/GuildItem(Clone)/applyBtn");
				game.Await("Your application has been sent.");
				Assert.Equal(new[] { "a1" }, guild.applicants);
			}
		}
	}
}
