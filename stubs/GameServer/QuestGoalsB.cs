// Stand-in for the game's servers: the progress of the quest goal kinds whose jobs run in the estates
// and combat areas (a bid in an auction, a finished build, a world boss's death), kept in the
// accepted quest's extra as the client's Quest_* classes read it back (bidCnt, buildCnt,
// killedCount). An own-building quest keeps nothing here: the client counts the estate's buildings.
using System.Collections.Generic;
using System.Linq;
using ZalteNo;

namespace GameServer
{
	public partial class Server
	{
		void addQuestGoalsB()
		{
			// A bid counts for the auction quests whose rank the auction's rank reaches (0: any), as Quest_Auction.updateBidCnt does.
			around<BidPriceInAuctionProtoRequest, BidPriceInAuctionProtoResponse>((request, response) => {
				if (response.code == BidPriceInAuctionProtoResponse.ResponseCode.SUCCESS && response.auction != null)
					count(request.userId, Quest.kType.auction, "bidCnt", goal => (int)goal["targetRank"] == 0 || response.auction.rank >= (int)goal["targetRank"]);
				return response;
			});

			// A finished build counts for the build quests of its type (0: any) and level, as Quest_Build.updateBuildCnt does.
			around<FinishBuildProtoRequest, FinishBuildProtoResponse>((request, response) => {
				Building building = buildingAt(request.blockId, request.brickX, request.brickY);
				if (response.code == FinishBuildProtoResponse.ResponseCode.SUCCESS && building != null)
					count(request.userId, Quest.kType.build, "buildCnt", goal => ((int)goal["targetType"] == 0 || (int)goal["targetType"] == building.type)
						&& building.level >= (int)goal["targetLevel"]);
				return response;
			});

			// A world boss that dies of a throw counts for the kill-boss quests of its rank, for each who hit it
			// (each gets the boss mail whose award the client counts, Quest_KillBoss.updateKillBossInfo).
			around<ThrowMoneyProtoRequest, ThrowMoneyProtoResponse>((request, response) => {
				foreach (var hit in response.targetWorldBoss)
				{
					Dictionary<string, long> damage;
					if (worldBosses.Values.Any(b => b.bossId == hit.targetId) || !bossDamage.TryGetValue(hit.targetId, out damage))
						continue;
					// The rank is the one of the boss mail its death has just posted to each of them.
					foreach (string killer in damage.Keys)
					{
						MailMessageProto mail = mails.LastOrDefault(m => m.type == (int)Mail.kType.bossAward && m.receiver == killer);
						if (mail != null)
							count(killer, Quest.kType.killBoss, "killedCount", goal => (int)goal["bossRank"] == mail.bossRank);
					}
				}
				return response;
			});
		}
	}
}
