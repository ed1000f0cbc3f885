// Stand-in for the game's servers: combat. The enemy points of the map blocks, the hits on enemies
// (their loot and experience), dying and reviving, world bosses, careers and the tower.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using ZalteNo;

namespace GameServer
{
	public partial class Server
	{
		/// <summary>Enemy points each user has farmed (point ids), until the daily refresh.</summary>
		public readonly Dictionary<string, HashSet<string>> farmedEnemyPoints = new Dictionary<string, HashSet<string>>();
		/// <summary>Experience a kill gives for each level of the enemy (the EnemyData table's level).</summary>
		public int killExpPerEnemyLevel = 20;
		/// <summary>When each user who died may revive for free (milliseconds since 1970); gone once revived.</summary>
		public readonly Dictionary<string, long> reviveDueTimes = new Dictionary<string, long>();
		/// <summary>How long one who died waits to revive for free.</summary>
		public int reviveSeconds = 600;
		/// <summary>The world bosses alive, by region: one each, in the middle block of the first map that asks, at bossBrick.</summary>
		public readonly Dictionary<int, WorldBossInfoProto> worldBosses = new Dictionary<int, WorldBossInfoProto>();
		/// <summary>The damage each user has done to each boss (boss id, then user id), which ranks them in the boss mail.</summary>
		public readonly Dictionary<string, Dictionary<string, long>> bossDamage = new Dictionary<string, Dictionary<string, long>>();
		int lastBossId;
		/// <summary>The colour of each user's career (the career itself is the profile's careerId).</summary>
		public readonly Dictionary<string, int> careerColors = new Dictionary<string, int>();
		/// <summary>Where in the middle block a boss stands: a short walk from its corner by the README's location (25.04,121.5), out of
		/// reach of one standing there (its skill's range in the BossSkill table, with a bomb's spread) and within their move range.</summary>
		public int bossBrickX = 10, bossBrickZ = 15;
		/// <summary>Which of the WorldBoss table's bosses (its bossType) stands in each region.</summary>
		public int bossType = 1;
		/// <summary>More enemy points in each block, at these bricks (x, z, then the next x, z), where set: e.g. in reach of one standing at the README's location.</summary>
		public int[] enemyPointBrick;
		static Hashtable row(string name, string key, int value)
		{
			return table(name).FirstOrDefault(r => r.valueForKey<int>(key, 0) == value);
		}

		/// <summary>A block's enemy points: three of them, placed and typed from the block id alone.</summary>
		public static List<object> enemyPoints(int blockId)
		{
			var random = new Random(blockId);
			List<int> types = table("EnemyData").Select(r => r.valueForKey<int>("enemyType", 0)).ToList();
			var points = new List<object>();
			for (int i = 0; i < 3; i++)
				points.Add(new { id = string.Format("e{0}-{1}", blockId, i), x = random.Next(2, 23), z = random.Next(2, 23),
					type = types.Count == 0 ? 0 : types[random.Next(types.Count)] });
			return points;
		}

		HashSet<string> farmed(string userId)
		{
			HashSet<string> set;
			if (!farmedEnemyPoints.TryGetValue(userId, out set))
				farmedEnemyPoints[userId] = set = new HashSet<string>();
			return set;
		}

		/// <summary>Adds experience, levelling up by the LevelExperience table.</summary>
		static void gainExp(Profile user, int exp)
		{
			user.exp += exp;
			int need;
			while ((need = ExpManager.sharedManager().getExpTotalToLevelUp(user.level)) > 0 && user.exp >= need)
			{
				user.exp -= need;
				user.level++;
			}
		}

		/// <summary>A boss's death: gone from its region; each who hit it gets the boss mail, ranked by damage, with the boss rank's cubes.</summary>
		void bossDied(WorldBossInfoProto boss)
		{
			List<string> ranking = bossDamage[boss.bossId].OrderByDescending(d => d.Value).Select(d => d.Key).ToList();
			int bossRank = WorldBossManager.sharedManager().getBossRank(boss.bossType);
			for (int i = 0; i < ranking.Count; i++)
			{
				MailMessageProto mail = post(string.Empty, ranking[i], Mail.kType.bossAward, string.Empty);
				mail.worldBossRank.AddRange(ranking);
				mail.myBossRank = i + 1;
				mail.bossRank = bossRank;
				mail.attachments.Add(new PropInfoProto { propId = 2, propCount = 10 * (4 - Math.Min(3, bossRank)) });
			}
			worldBosses.Remove(boss.regionIndex);
		}

		partial void addCombat()
		{
			route("map/v1/enemypoint", request => {
				int blockId = int.Parse(request.query["blockId"]);
				List<object> points = enemyPoints(blockId);
				for (int i = 0; enemyPointBrick != null && i + 1 < enemyPointBrick.Length; i += 2)
					points.Add(new { id = string.Format("e{0}-near{1}", blockId, i == 0 ? "" : (i / 2).ToString()), x = enemyPointBrick[i], z = enemyPointBrick[i + 1],
						type = table("EnemyData").First().valueForKey<int>("enemyType", 0) });
				return new { enemyPointData = points };
			});

			// The map's points list: the map area fills the resource points, this one the farmed enemy points.
			around<QueryUserMapPointListProtoRequest, QueryUserMapPointListProtoResponse>((request, response) => {
				response.enemyPointId.AddRange(farmed(request.userId));
				return response;
			});

			// Dying and reviving: the due time goes out with the profile; a quick revive costs a diamond
			// for each started 30 seconds left (free up to level 10), as the client's revive node counts.
			on<IAmDyingProtoRequest, IAmDyingProtoResponse>((request, response) => {
				response.nextReviveDueTime = reviveDueTimes[request.userId] = Utils.dateToTimestamp(DateTime.Now.AddSeconds(reviveSeconds));
				return response;
			});
			on<ReviveProtoRequest, ReviveProtoResponse>((request, response) => {
				Profile user;
				if (!users.TryGetValue(request.userId, out user))
					return response;
				long due;
				reviveDueTimes.TryGetValue(user.userId, out due);
				int cost = user.level <= 10 ? 0 : Utils.leftTimeToDiamond(Utils.dueTimeToLeftTime(due));
				if (user.diamond < cost)
					response.code = ReviveProtoResponse.ResponseCode.NOT_ENOUGH_DIAMOND;
				else
				{
					user.diamond -= cost;
					reviveDueTimes.Remove(user.userId);
				}
				response.userDiamond = user.diamond;
				return response;
			});
			// Careers: the one chosen at a cloth statue is kept and goes out with the profile.
			on<ChangeUserCareerProtoRequest, ChangeUserCareerProtoResponse>((request, response) => {
				Profile user;
				if (users.TryGetValue(request.userId, out user))
				{
					user.careerId = request.career;
					careerColors[user.userId] = request.careerColor;
				}
				return response;
			});
			around<QueryUserProfileRequest, QueryUserProfileResponse>((request, response) => {
				int color;
				if (response.career != null && careerColors.TryGetValue(request.userId, out color))
					response.career.careerColor = color;
				long due;
				if (reviveDueTimes.TryGetValue(request.userId, out due))
					response.reviveDueTime = due;
				return response;
			});

			// World bosses: the region's boss (the WorldBoss table's row of bossType) stands in the middle
			// block, its health taken down by the hits; its death mails each who hit it their
			// rank and the boss's cubes.
			on<QueryWorldBossListProtoRequest, QueryWorldBossListProtoResponse>((request, response) => {
				WorldBossInfoProto boss;
				Hashtable data = table("WorldBoss").FirstOrDefault(row => row.valueForKey<int>("bossType", 0) == bossType);
				if (!worldBosses.TryGetValue(request.regionIndex, out boss) && data != null && request.blockId.Count > 4)
					worldBosses[request.regionIndex] = boss = new WorldBossInfoProto { bossId = "boss" + ++lastBossId, regionIndex = request.regionIndex,
						blockId = request.blockId[4], brickX = bossBrickX, brickZ = bossBrickZ, bossType = data.valueForKey<int>("bossType", 1),
						hp = data.valueForKey<int>("hp", 1), maxHp = data.valueForKey<int>("hp", 1) };
				if (boss != null && request.blockId.Contains(boss.blockId))
					response.worldBoss.Add(boss);
				return response;
			});
			// The minimap's pins: the region's boss where it stands, in the district (CBDName) of the region's nearest communal building.
			around<QueryMiniMapProtoRequest, QueryMiniMapProtoResponse>((request, response) => {
				WorldBossInfoProto boss;
				if (!worldBosses.TryGetValue(request.regionIndex, out boss))
					return response;
				LBSCoordinate pin = brickLola(boss.blockId, boss.brickX, boss.brickZ);
				CommunalManager communal = CommunalManager.sharedManager();
				int nearest = communal.getCommunalList(boss.regionIndex)
					.OrderBy(id => { LBSCoordinate at = communal.getLola(id, boss.regionIndex); return metres(pin.lo, pin.la, at.lo, at.la); }).FirstOrDefault();
				response.miniMapPin.Add(new QueryMiniMapProtoResponse.MiniMapPinProto { pinType = (int)MapPin.kPinType.boss, lo = pin.lo, la = pin.la,
					cbdName = communal.getCBDName(nearest, boss.regionIndex), bossType = boss.bossType });
				return response;
			});
			on<RefreshWorldBossInfoProtoRequest, RefreshWorldBossInfoProtoResponse>((request, response) => {
				response.worldBoss = worldBosses.Values.FirstOrDefault(b => b.bossId == request.bossId)
					?? new WorldBossInfoProto { bossId = request.bossId };
				return response;
			});

			on<ThrowMoneyProtoRequest, ThrowMoneyProtoResponse>((request, response) => {
				Profile user;
				if (!users.TryGetValue(request.userId, out user))
					return response;
				int exp = 0;
				foreach (EnemyInfoProto enemy in request.targetEnemy)
				{
					var hit = new EnemyInfoProto { enemyId = enemy.enemyId, enemyType = enemy.enemyType, modelId = enemy.modelId,
						hp = enemy.hp, damage = enemy.damage, enemyPointId = enemy.enemyPointId };
					// A point farmed already gives nothing again; the hit that ends the enemy farms it.
					if (enemy.farmed && (string.IsNullOrEmpty(enemy.enemyPointId) || farmed(user.userId).Add(enemy.enemyPointId)))
					{
						hit.farmed = true;
						Hashtable data = EnemyDataManager.sharedManager().getEnemyInfo(enemy.enemyType);
						int level = data == null ? 1 : data.valueForKey<int>("level", 1);
						hit.reward.Add(new PropInfoProto { propId = 2, propCount = level });
						user.cube += level;
						exp += level * killExpPerEnemyLevel;
					}
					response.targetEnemy.Add(hit);
				}
				// Players hit (myself too, by the skills that buff me or those around me) come back as sent.
				foreach (var target in request.targetUserIds)
					response.targetUserIds.Add(new ThrowMoneyProtoResponse.ThrownTargetInfoAfterThrowProto { targetId = target.targetId, diffMoney = target.money });
				foreach (var target in request.targetWorldBoss)
				{
					WorldBossInfoProto boss = worldBosses.Values.FirstOrDefault(b => b.bossId == target.targetId);
					if (boss == null)
						continue;
					Dictionary<string, long> damage;
					if (!bossDamage.TryGetValue(boss.bossId, out damage))
						bossDamage[boss.bossId] = damage = new Dictionary<string, long>();
					long done;
					damage.TryGetValue(user.userId, out done);
					damage[user.userId] = done + target.money;
					boss.hp = (int)Math.Max(0, boss.hp - target.money);
					response.targetWorldBoss.Add(new ThrowMoneyProtoResponse.ThrownTargetInfoAfterThrowProto { targetId = boss.bossId, diffMoney = target.money });
					if (boss.hp == 0)
						bossDied(boss);
				}
				gainExp(user, exp);
				response.deltaExp = exp;
				response.money = user.money;
				response.cube = user.cube;
				response.diamond = user.diamond;
				response.level = user.level;
				response.exp = user.exp;
				response.userProp.AddRange(user.props());
				return response;
			});
			// The shoot-money incident (the map's) rides on the attack's answer.
			around<ThrowMoneyProtoRequest, ThrowMoneyProtoResponse>(shootMoneyIncident);
			addTower();
		}
	}
}
