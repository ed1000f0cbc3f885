// Stand-in for the game's servers: guilds. Register, the recommended and ranking lists, applications
// and the captain's answer, members, notice, kicking and quitting, the daily reward, the upgrade
// energy, the guild registrar on the map, the hall on the map once built, and the guild hall's room
// (its keepers) as the room scene fetches it.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using ZalteNo;

namespace GameServer
{
	public partial class Server
	{
		public class Guild
		{
			public string id;
			public string name;
			public string captain;
			public int level;
			public string notice = string.Empty;
			/// <summary>The upgrade energy gathered in the hall's collector, up to guildEnergy's max.</summary>
			public int energy;
			public int regionIndex, blockId, brickX, brickZ;
			public readonly List<string> members = new List<string>();
			public readonly List<string> applicants = new List<string>();
		}

		/// <summary>The guilds by id; a user's guild is the one whose members hold the user.</summary>
		public readonly Dictionary<string, Guild> guilds = new Dictionary<string, Guild>();
		/// <summary>The day (days since 1970) each user last collected the guild's daily reward.</summary>
		readonly Dictionary<string, long> guildRewardDay = new Dictionary<string, long>();

		/// <summary>The guild hall's estate type, the hall's room and the level a register needs (the client's own numbers).</summary>
		const int guildHallType = 3900100;
		const int guildRegisterLevel = 9;
		/// <summary>The guild registrar of the NpcSetting table (an Npc of type guildRegister).</summary>
		const int guildRegisterNpc = 200;
		/// <summary>The keepers standing in every guild hall: hall keeper, merchant, trader, rewarder, energy collector, informer.</summary>
		static readonly int[] guildKeepers = { 990300001, 990310001, 990320001, 990330001, 990340001, 990350001 };
		/// <summary>The statues of the world's first three players (RankStatue: world1st to world3rd), standing in every guild hall.</summary>
		static readonly int[] worldRankStatues = { 8900001, 8900002, 8900003 };

		static List<Dictionary<string, string>> guildTable;

		/// <summary>A row of the client's Guild table by level.</summary>
		static Dictionary<string, string> guildLevel(int level)
		{
			if (guildTable == null)
			{
				string file = Path.Combine(resourcesFolder(), "CommonData", "Guild.csv");
				string[] lines = File.ReadAllLines(file).Where(l => l.Trim().Length > 0).ToArray();
				string[] head = lines[0].Split(',');
				guildTable = lines.Skip(1).Select(l => l.Split(',')).Select(cells =>
					head.Select((h, i) => new { h, v = i < cells.Length ? cells[i] : string.Empty }).ToDictionary(p => p.h, p => p.v)).ToList();
			}
			return guildTable.FirstOrDefault(row => row["level"] == level.ToString());
		}

		static int guildNumber(int level, string column)
		{
			Dictionary<string, string> row = guildLevel(level);
			return row == null ? 0 : int.Parse(row[column]);
		}

		/// <summary>The client's resources folder: UNITY_RESOURCES, else src/Resources found from here up.</summary>
		static string resourcesFolder()
		{
			string set = Environment.GetEnvironmentVariable("UNITY_RESOURCES");
			if (!string.IsNullOrEmpty(set))
				return set;
			foreach (string start in new[] { Directory.GetCurrentDirectory(), AppContext.BaseDirectory })
				for (DirectoryInfo dir = new DirectoryInfo(start); dir != null; dir = dir.Parent)
					if (Directory.Exists(Path.Combine(dir.FullName, "src", "Resources")))
						return Path.Combine(dir.FullName, "src", "Resources");
			throw new DirectoryNotFoundException("src/Resources");
		}

		/// <summary>The energy prop and the count the hall's next level needs (the hall's level table; at the top level, that level's row).</summary>
		static int[] guildEnergy(int level)
		{
			List<Hashtable> rows = table("Estate/BuildingLevelData_" + guildHallType);
			Hashtable row = rows.FirstOrDefault(r => r.valueForKey<int>("level", 0) == level + 1) ?? rows.LastOrDefault();
			return row == null ? new[] { 0, 0 } : new[] { row.valueForKey<int>("propId2", 0), row.valueForKey<int>("propNum2", 0) };
		}

		public Guild guildOf(string userId)
		{
			return guilds.Values.FirstOrDefault(g => g.members.Contains(userId));
		}

		GuildInfoProto guildProto(Guild guild)
		{
			if (guild == null)
				return (GuildInfoProto)blank(typeof(GuildInfoProto), 0);
			var ranked = guilds.Values.OrderByDescending(g => g.level).ThenByDescending(g => g.members.Count).ToList();
			return new GuildInfoProto {
				id = guild.id, name = guild.name, captain = guild.captain, level = guild.level, notice = guild.notice,
				regionIndex = guild.regionIndex, blockId = guild.blockId, brickX = guild.brickX, brickZ = guild.brickZ,
				memeberCnt = guild.members.Count, rank = ranked.IndexOf(guild) + 1, luxury = guild.members.Sum(reputationOf)
			};
		}

		int guildRank(Guild guild, string userId)
		{
			if (guild == null)
				return (int)0;
			return guild.captain == userId ? 2 : 1;
		}

		bool canCollectGuildReward(string userId)
		{
			long day;
			return guildOf(userId) != null && (!guildRewardDay.TryGetValue(userId, out day) || day < today());
		}

		static long today()
		{
			return DateTimeOffset.UtcNow.ToUnixTimeSeconds() / 86400;
		}

		/// <summary>A player's card as another area answered it (or made here from the profile), with the player's guild.</summary>
		OtherUserProfileProto playerCard(OtherUserProfileProto card, string userId)
		{
			Profile user;
			if (userId == null || !users.TryGetValue(userId, out user))
				return card;
			if (card == null || string.IsNullOrEmpty(card.userId))
			{
				card = (OtherUserProfileProto)blank(typeof(OtherUserProfileProto), 0);
				card.userId = user.userId;
				card.name = user.name;
				card.sex = user.sex;
				card.level = user.level;
			}
			Guild guild = guildOf(userId);
			card.guild = guild == null ? string.Empty : guild.id;
			card.guildName = guild == null ? string.Empty : guild.name;
			card.guildRank = guildRank(guild, userId);
			return card;
		}

		partial void addGuild()
		{
			around<QueryUserProfileRequest, QueryUserProfileResponse>((request, response) => {
				Guild guild = guildOf(request.userId);
				response.userGuild = guildProto(guild);
				response.guild = guild == null ? string.Empty : guild.id;
				response.guildRank = guildRank(guild, request.userId);
				response.guildCanGetDailyReward = canCollectGuildReward(request.userId);
				return response;
			});
			// The players' cards (the captain's name, the member and applicant lists) with their guild.
			around<QueryOtherUserProfileRequest, QueryOtherUserProfileResponse>((request, response) => {
				response.otherUserProfile = playerCard(response.otherUserProfile, request.userid);
				return response;
			});
			around<QueryOtherUserProfileListProtoRequest, QueryOtherUserProfileListProtoResponse>((request, response) => {
				foreach (string userId in request.userId)
				{
					OtherUserProfileProto card = response.otherUserProfile.FirstOrDefault(p => p.userId == userId);
					if (card == null && users.ContainsKey(userId))
						response.otherUserProfile.Add(playerCard(null, userId));
					else if (card != null)
						playerCard(card, userId);
				}
				return response;
			});

			// The guild registrar stands by every player.
			around<QueryNpcProtoRequest, QueryNpcProtoResponse>((request, response) => {
				if (!response.userNpc.Contains(guildRegisterNpc))
					response.userNpc.Add(guildRegisterNpc);
				return response;
			});

			on<QueryUserGuildInfoProtoRequest, QueryUserGuildInfoProtoResponse>((request, response) => {
				Guild guild = guildOf(request.userId);
				response.userGuild = guildProto(guild);
				response.guild = guild == null ? string.Empty : guild.id;
				response.guildRank = guildRank(guild, request.userId);
				response.guildCanGetDailyReward = canCollectGuildReward(request.userId);
				return response;
			});
			on<QueryGuildListProtoRequest, QueryGuildListProtoResponse>((request, response) => {
				IEnumerable<Guild> list = guilds.Values;
				if (request.queryGuildListOption == QueryGuildListProtoRequest.QueryGuildListOption.RANDOM_SEARCH)
					list = list.Where(g => !g.members.Contains(request.userId) && g.members.Count < guildNumber(g.level, "memberCntMax"))
						.OrderBy(g => random.Next()).Take(10);
				response.guilds.AddRange(list.Select(guildProto).OrderBy(g => request.queryGuildListOption == QueryGuildListProtoRequest.QueryGuildListOption.RANKING ? g.rank : 0));
				return response;
			});
			on<QueryGuildProtoRequest, QueryGuildProtoResponse>((request, response) => {
				Guild guild = request.option == QueryGuildProtoRequest.QueryGuildOption.GUILD_ID
					? guilds.Values.FirstOrDefault(g => g.id == request.guildId)
					: guilds.Values.FirstOrDefault(g => g.regionIndex == request.regionIndex && g.blockId == request.blockId && g.brickX == request.brickX && g.brickZ == request.brickZ);
				response.guild = guild == null ? null : guildProto(guild);
				return response;
			});
			on<QueryGuildMemberListProtoRequest, QueryGuildMemberListProtoResponse>((request, response) => {
				Guild guild;
				if (guilds.TryGetValue(request.guild ?? string.Empty, out guild))
					response.guildMember.AddRange(guild.members);
				return response;
			});
			on<QueryGuildApplicationListProtoRequest, QueryGuildApplicationListProtoResponse>((request, response) => {
				Guild guild;
				if (guilds.TryGetValue(request.guild ?? string.Empty, out guild) && guild.captain == request.userId)
					response.applicants.AddRange(guild.applicants);
				return response;
			});

			on<CreateGuildProtoRequest, CreateGuildProtoResponse>((request, response) => {
				Profile user;
				string name = (request.name ?? string.Empty).Trim();
				if (!users.TryGetValue(request.userId, out user))
					response.code = CreateGuildProtoResponse.ResponseCode.USER_NOT_EXIST;
				else if (name.Length == 0)
					response.code = CreateGuildProtoResponse.ResponseCode.EMPTY_GUILD_NAME;
				else if (guildOf(user.userId) != null)
					response.code = CreateGuildProtoResponse.ResponseCode.USER_ALREADY_IN_ONE_GUILD;
				else if (guilds.Values.Any(g => g.name == name))
					response.code = CreateGuildProtoResponse.ResponseCode.GUILD_NAME_ALREADY_EXIST;
				else if (user.level < guildRegisterLevel)
					response.code = CreateGuildProtoResponse.ResponseCode.NOT_ENOUGH_USER_LEVEL;
				else
				{
					var guild = new Guild { id = "g" + (guilds.Count + 1), name = name, captain = user.userId };
					guild.members.Add(user.userId);
					guilds[guild.id] = guild;
					foreach (Guild other in guilds.Values)
						other.applicants.Remove(user.userId);
					response.guild = guildProto(guild);
					response.userMoney = user.money;
				}
				return response;
			});
			on<ApplyForGuildProtoRequest, ApplyForGuildProtoResponse>((request, response) => {
				Guild guild;
				if (guilds.TryGetValue(request.guild ?? string.Empty, out guild) && guildOf(request.userId) == null && !guild.applicants.Contains(request.userId))
					guild.applicants.Add(request.userId);
				return response;
			});
			on<ApproveGuildApplicationProtoRequest, ApproveGuildApplicationProtoResponse>((request, response) => {
				Guild guild;
				if (!guilds.TryGetValue(request.guild ?? string.Empty, out guild) || guild.captain != request.userId || !guild.applicants.Contains(request.targetUserId))
					response.code = ApproveGuildApplicationProtoResponse.ResponseCode.NONE;
				else if (guildOf(request.targetUserId) != null)
				{
					guild.applicants.Remove(request.targetUserId);
					response.code = ApproveGuildApplicationProtoResponse.ResponseCode.ALREADY_IN_ONE_GUILD;
				}
				else if (guild.members.Count >= guildNumber(guild.level, "memberCntMax"))
					response.code = ApproveGuildApplicationProtoResponse.ResponseCode.EXCEED_GUILD_MEMBER_COUNT_MAX;
				else
				{
					guild.members.Add(request.targetUserId);
					foreach (Guild other in guilds.Values)
						other.applicants.Remove(request.targetUserId);
				}
				return response;
			});
			on<RejectGuildApplicationProtoRequest, ApproveGuildApplicationProtoResponse>((request, response) => {
				Guild guild;
				if (guilds.TryGetValue(request.guild ?? string.Empty, out guild) && guild.captain == request.userId)
					guild.applicants.Remove(request.targetUserId);
				else
					response.code = ApproveGuildApplicationProtoResponse.ResponseCode.NONE;
				return response;
			});
			on<UpdateGuildNoticeProtoRequest, UpdateGuildNoticeProtoResponse>((request, response) => {
				Guild guild;
				if (guilds.TryGetValue(request.guild ?? string.Empty, out guild) && guild.captain == request.userId)
					guild.notice = request.notice ?? string.Empty;
				else
					response.code = UpdateGuildNoticeProtoResponse.ResponseCode.NONE;
				return response;
			});
			// A kick whose target is the sender is quitting; only the captain kicks another member.
			on<KickGuildProtoRequest, KickGuildProtoResponse>((request, response) => {
				Guild guild;
				if (!guilds.TryGetValue(request.guild ?? string.Empty, out guild) || !guild.members.Contains(request.targetUserId)
					|| (request.targetUserId != request.userId && guild.captain != request.userId))
				{
					response.code = KickGuildProtoResponse.ResponseCode.NONE;
					return response;
				}
				guild.members.Remove(request.targetUserId);
				if (guild.members.Count == 0)
					guilds.Remove(guild.id);
				else if (guild.captain == request.targetUserId)
					guild.captain = guild.members[0];
				return response;
			});
			on<CollectGuildDailyRewardProtoRequest, CollectGuildDailyRewardProtoResponse>((request, response) => {
				Guild guild = guildOf(request.userId);
				Profile user;
				if (guild == null || guild.id != request.guild || !users.TryGetValue(request.userId, out user))
					response.code = CollectGuildDailyRewardProtoResponse.ResponseCode.GUILD_INFO_ERROR;
				else if (!canCollectGuildReward(request.userId))
					response.code = CollectGuildDailyRewardProtoResponse.ResponseCode.ALREADY_COLLECT_ERROR;
				else
				{
					guildRewardDay[request.userId] = today();
					response.collectMoney = guildNumber(guild.level, "dailyReward");
					user.money += response.collectMoney;
					response.userMoney = user.money;
				}
				return response;
			});

			on<QueryGuildEnergyProtoRequest, QueryGuildEnergyProtoResponse>((request, response) => {
				Guild guild = guildOf(request.userId);
				if (guild == null || guild.id != request.guild)
					return response;
				int[] energy = guildEnergy(guild.level);
				response.id = energy[0];
				response.energyMax = energy[1];
				response.energy = Math.Min(guild.energy, energy[1]);
				return response;
			});
			// The captain empties a full collector into the inventory.
			on<CollectGuildEnergyProtoRequest, CollectGuildEnergyProtoResponse>((request, response) => {
				Guild guild = guildOf(request.userId);
				int[] energy = guild == null ? null : guildEnergy(guild.level);
				if (guild == null || guild.id != request.guild || guild.captain != request.userId)
					response.code = CollectGuildEnergyProtoResponse.ResponseCode.GUILD_INFO_ERROR;
				else if (guild.energy < energy[1] || energy[1] == 0)
					response.code = CollectGuildEnergyProtoResponse.ResponseCode.CANT_COLLECT_ENERGY;
				else
				{
					Profile user = users[request.userId];
					give(user, energy[0], energy[1]);
					guild.energy -= energy[1];
					response.deltaProp.Add(new PropInfoProto { propId = energy[0], propCount = energy[1] });
					response.userProp.AddRange(user.props());
				}
				return response;
			});

			// A finished guild hall is its captain's guild's hall: the guild stands there, at the hall's level.
			around<FinishBuildProtoRequest, FinishBuildProtoResponse>((request, response) => {
				Building hall = buildingAt(request.blockId, request.brickX, request.brickY);
				Guild guild = hall == null ? null : guildOf(hall.owner);
				if (guild != null && guild.captain == hall.owner && hall.type == guildHallType && !hall.constructing)
				{
					guild.level = hall.level;
					guild.regionIndex = hall.regionIndex;
					guild.blockId = hall.blockId;
					guild.brickX = hall.brickX;
					guild.brickZ = hall.brickY;
				}
				return response;
			});

			// The guild hall's room: its keepers stand along the back wall, the world's rank statues before them.
			around<QueryUserRoomProtoRequest, QueryUserRoomProtoResponse>((request, response) => {
				if (request.buildingType != guildHallType)
					return response;
				var room = new UserRoomInteriorProto { level = 1, floor = 200101, wall = 100101 };
				for (int i = 0; i < guildKeepers.Length; i++)
					room.functionalItems.Add(new UserRoomInteriorProto.InteriorPartProto { id = guildKeepers[i], x = i + 1, z = 1 });
				for (int i = 0; i < worldRankStatues.Length; i++)
					room.functionalItems.Add(new UserRoomInteriorProto.InteriorPartProto { id = worldRankStatues[i], x = 2 * i + 1, z = 4 });
				response.userRoomInterior = room;
				return response;
			});
		}
	}
}
