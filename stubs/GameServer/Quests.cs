// Stand-in for the game's servers: quests (acceptable, accept, progress extra, complete, give up),
// the hand-in goods of the fairy queen and the guide flags, from each user's quest state here. The
// quests, their NPCs, goals and rewards come from the client's own Quest table.
using System;
using System.Collections.Generic;
using System.Linq;
using LitJson;
using ZalteNo;

namespace GameServer
{
	public partial class Server
	{
		public class QuestState
		{
			/// <summary>Accepted quests: quest id, then the query extra that fetchQuestQueryExtra returns.</summary>
			public readonly Dictionary<int, string> onGoing = new Dictionary<int, string>();
			public readonly HashSet<int> completed = new HashSet<int>();
			/// <summary>Today's daily quests, each player's from the start: quest id, then their query extra (the progress they were fetched with).</summary>
			public readonly Dictionary<int, string> daily = new Dictionary<int, string>();
			public long guideFlag;
			/// <summary>The hand-in slots: slot, then the prop asked for, how many were handed in and how many are asked.</summary>
			public readonly Dictionary<int, int[]> handIn = new Dictionary<int, int[]> {
				{ 1, new[] { 6, 0, 2 } },
				{ 4, new[] { 10002, 0, 1 } },
			};
			public bool handInRewarded;
		}

		public readonly Dictionary<string, QuestState> quests = new Dictionary<string, QuestState>();
		/// <summary>What the hand-in reward gives once every slot is full.</summary>
		static readonly int[] handInReward = { 3, 5 };

		public QuestState questState(string userId)
		{
			QuestState state;
			if (!quests.TryGetValue(userId ?? string.Empty, out state))
			{
				quests[userId ?? string.Empty] = state = new QuestState();
				// The day's daily quests come accepted, with no progress yet.
				foreach (int questId in questIds().Where(isDaily))
					state.daily[questId] = string.Empty;
			}
			return state;
		}

		/// <summary>Adds a prop to a profile: the money kinds of the Prop table go to the profile's counts (experience levels up as in combat), the rest to the inventory.</summary>
		static void give(Profile user, int propId, int count = 1)
		{
			switch (propId)
			{
				case 1: user.money += count; break;
				case 2: user.cube += count; break;
				case 3: user.diamond += count; break;
				case 4: gainExp(user, count); break;
				case 5: user.heart += count; break;
				default: addProps(user, propId, count); break;
			}
		}

		partial void addQuests()
		{
			// The profile carries the accepted quests, the completed count and the guide flags.
			around<QueryUserProfileRequest, QueryUserProfileResponse>((request, reply) => {
				QuestState state = questState(request.userId);
				foreach (var quest in state.onGoing)
					reply.userQuest.Add(new QuestInfoProto { questId = quest.Key, extra = quest.Value, status = QuestInfoProto.QuestStatus.ACCEPTED });
				foreach (var quest in state.daily)
					reply.dailyQuest.Add(new QuestInfoProto { questId = quest.Key, extra = quest.Value,
						status = state.completed.Contains(quest.Key) ? QuestInfoProto.QuestStatus.COMPLETED : QuestInfoProto.QuestStatus.ACCEPTED });
				reply.completedQuestCnt = state.completed.Count;
				reply.guideFlag = state.guideFlag;
				return reply;
			});

			// The quest NPCs stand by the player, beside the NPCs that the map places in the blocks.
			around<QueryNpcProtoRequest, QueryNpcProtoResponse>((request, response) => {
				foreach (int questId in questIds())
				{
					int npcId = QuestManager.sharedManager().getQuestNpc(questId);
					if (npcId > 0 && !response.userNpc.Contains(npcId))
						response.userNpc.Add(npcId);
				}
				return response;
			});

			// Every quest of the table that is neither accepted nor completed, daily ones aside.
			on<FetchAcceptableQuestsProtoRequest, FetchAcceptableQuestsProtoResponse>((request, response) => {
				QuestState state = questState(request.userId);
				response.questId.AddRange(questIds().Where(id => !isDaily(id) && !state.onGoing.ContainsKey(id) && !state.completed.Contains(id)));
				return response;
			});
			on<AcceptQuestProtoRequest, AcceptQuestProtoResponse>((request, response) => {
				QuestState state = questState(request.userId);
				if (QuestManager.sharedManager().getQuestInfo(request.questId) == null || state.completed.Contains(request.questId))
				{
					response.code = AcceptQuestProtoResponse.ResponseCode.NONE;
					return response;
				}
				state.onGoing[request.questId] = string.Empty;
				response.extra = string.Empty;
				return response;
			});
			on<UpdateQuestQueryExtraProtoRequest, UpdateQuestQueryExtraProtoResponse>((request, response) => {
				string extra;
				if (!questState(request.userId).onGoing.TryGetValue(request.questId, out extra))
					response.code = UpdateQuestQueryExtraProtoResponse.ResponseCode.NONE;
				else
					response.queryExtra = extra;
				return response;
			});
			on<CompleteQuestProtoRequest, CompleteQuestProtoResponse>((request, response) => {
				QuestState state = questState(request.userId);
				Profile user;
				users.TryGetValue(request.userId, out user);
				if (state.completed.Contains(request.questId))
					response.code = CompleteQuestProtoResponse.ResponseCode.QUEST_ALREADY_COMPLETE;
				else if (!(state.onGoing.ContainsKey(request.questId) || state.daily.ContainsKey(request.questId)) || user == null)
					response.code = CompleteQuestProtoResponse.ResponseCode.QUEST_NOT_EXIST;
				else
				{
					// A submit quest takes the props that its goal names.
					List<int[]> goals = new List<int[]>();
					if (QuestManager.sharedManager().getQuestType(request.questId) == Quest.kType.submit)
						foreach (JsonData goal in JsonMapper.ToObject(QuestManager.sharedManager().getGoalJson(request.questId)))
							goals.Add(new[] { (int)goal["propId"], (int)goal["propNum"] });
					if (goals.Any(g => !user.inventory.ContainsKey(g[0]) || user.inventory[g[0]] < g[1]))
					{
						response.code = CompleteQuestProtoResponse.ResponseCode.NOT_ENOUGH_USER_INVENTORY;
						return response;
					}
					foreach (int[] goal in goals)
						give(user, goal[0], -goal[1]);
					foreach (PropInfo reward in QuestManager.sharedManager().getReward(request.questId))
						give(user, reward.propId, reward.number);
					state.onGoing.Remove(request.questId);
					state.completed.Add(request.questId);
				}
				if (user != null)
				{
					response.userMoney = user.money;
					response.userCube = user.cube;
					response.userDiamond = user.diamond;
					response.userExp = user.exp;
					response.userLevel = user.level;
					response.userProp.AddRange(user.props());
				}
				response.completedQuestCnt = state.completed.Count;
				return response;
			});
			on<CancelQuestProtoRequest, CancelQuestProtoResponse>((request, response) => {
				if (!questState(request.userId).onGoing.Remove(request.questId))
					response.code = CancelQuestProtoResponse.ResponseCode.NONE;
				return response;
			});

			// Progress of the goal kinds whose jobs run elsewhere: what each request did is counted
			// in the extra of the accepted quests of that kind, which the next fetch returns.
			around<CollectMapResourceProtoRequest, CollectMapResourceProtoResponse>((request, response) => {
				if (response.propReward != null)
					count(request.userId, Quest.kType.collect, "collectedCnt", goal => goal["propId"].ToString() == "0" || (int)goal["propId"] == response.propReward.propId, response.propReward.propCount);
				return response;
			});

			on<UploadUserGuideFlagProtoRequest, UploadUserGuideFlagProtoResponse>((request, response) => {
				questState(request.userId).guideFlag = request.guideFlag;
				return response;
			});

			// Hand-in: each prop handed in is paid at the price the client shows for its slot.
			on<QueryUserHandInNpcGoodListProtoRequest, QueryUserHandInNpcGoodListProtoResponse>((request, response) => {
				QuestState state = questState(request.userId);
				foreach (var slot in state.handIn)
					response.handInGoods.Add(new QueryUserHandInNpcGoodListProtoResponse.HandInGood { slot = slot.Key, resId = slot.Value[0], resCount = slot.Value[1], resCountMax = slot.Value[2] });
				response.rewarded = state.handInRewarded;
				return response;
			});
			on<HandInGoodProtoRequest, HandInGoodProtoResponse>((request, response) => {
				QuestState state = questState(request.userId);
				Profile user;
				int[] slot;
				if (!users.TryGetValue(request.userId, out user) || !state.handIn.TryGetValue(request.slot, out slot))
					response.code = HandInGoodProtoResponse.ResponseCode.QUERY_JUDGEINFO_ERROR_SE;
				else if (slot[0] != request.resId)
					response.code = HandInGoodProtoResponse.ResponseCode.HANDIN_RESID_MISMATCH;
				else if (slot[1] >= slot[2])
					response.code = HandInGoodProtoResponse.ResponseCode.EXCEED_HANDIN_COUNT_MAX;
				else if (user.inventory.GetValueOrDefault(request.resId) <= 0)
					response.code = HandInGoodProtoResponse.ResponseCode.NOT_ENOUGH_PROP;
				else
				{
					give(user, request.resId, -1);
					slot[1]++;
					user.money += (long)Math.Ceiling(PropManager.sharedManager().getPropPrice(request.resId) * (request.slot <= 3 ? 3f : 1.5f));
				}
				if (user != null)
				{
					response.userProto.AddRange(user.props());
					response.userMoney = user.money;
				}
				return response;
			});
			on<RewardHandInGoodProtoRequest, RewardHandInGoodProtoResponse>((request, response) => {
				QuestState state = questState(request.userId);
				Profile user;
				if (!users.TryGetValue(request.userId, out user) || state.handIn.Values.Any(s => s[1] < s[2]))
					response.code = RewardHandInGoodProtoResponse.ResponseCode.HAND_IN_NOT_FINISHED;
				else if (state.handInRewarded)
					response.code = RewardHandInGoodProtoResponse.ResponseCode.ALREADY_REWARDED;
				else
				{
					state.handInRewarded = true;
					give(user, handInReward[0], handInReward[1]);
					response.rewards.Add(new PropInfoProto { propId = handInReward[0], propCount = handInReward[1] });
				}
				if (user != null)
				{
					response.userMoney = user.money;
					response.userCube = user.cube;
					response.userDiamond = user.diamond;
					response.userHeart = user.heart;
					response.userProp.AddRange(user.props());
				}
				return response;
			});
			addQuestGoalsA();
			addQuestGoalsB();
		}

		/// <summary>Adds to a counter in the extra of the user's accepted and daily quests of a kind whose goal matches, up to nothing: the client caps what it shows.</summary>
		void count(string userId, Quest.kType type, string counter, Func<JsonData, bool> matches, int by = 1)
		{
			QuestState state = questState(userId);
			foreach (Dictionary<int, string> quests in new[] { state.onGoing, state.daily })
				foreach (int questId in quests.Keys.ToList())
				{
					if (state.completed.Contains(questId) || QuestManager.sharedManager().getQuestType(questId) != type
						|| !matches(JsonMapper.ToObject(QuestManager.sharedManager().getGoalJson(questId))))
						continue;
					JsonData extra = string.IsNullOrEmpty(quests[questId]) ? new JsonData() : JsonMapper.ToObject(quests[questId]);
					extra[counter] = (extra.Keys.Contains(counter) ? (int)extra[counter] : 0) + by;
					quests[questId] = extra.ToJson();
				}
		}

		/// <summary>Whether a quest of the Quest table is a daily one: its ids 101 to 199.</summary>
		static bool isDaily(int questId)
		{
			return questId > 100 && questId < 200;
		}

		/// <summary>The quest ids of the client's Quest table, in its order.</summary>
		static List<int> questIds()
		{
			return (Utils.readCommonDataCSV("Quest") ?? new List<System.Collections.Hashtable>()).Select(row => row.valueForKey<int>("questId", 0)).ToList();
		}
	}
}
