// Stand-in for the game's servers: the progress of the quest goal kinds whose jobs run in the home and
// on the map (put furniture, produce, work, change position), kept in the accepted quests' query extra
// under the names the client's Quest_* classes read. Sponsoring is counted in Social.cs, whose answer
// is registered after the quests'.
using System.Collections.Generic;
using LitJson;
using ZalteNo;

namespace GameServer
{
	public partial class Server
	{
		/// <summary>Where each user stood when accepting a change-position quest: user id, then quest id, then the accept extra's srcLo and srcLa.</summary>
		public readonly Dictionary<string, Dictionary<int, double[]>> questStartPoints = new Dictionary<string, Dictionary<int, double[]>>();

		void addQuestGoalsA()
		{
			// A piece put in the room counts for the put-furniture (and put-cat) quests that ask for it or for any piece.
			around<PutFurnitureProtoRequest, PutFurnitureProtoResponse>((request, response) => {
				if (response.code == PutFurnitureProtoResponse.ResponseCode.SUCCESS)
					foreach (Quest.kType type in new[] { Quest.kType.putFurniture, Quest.kType.putCat })
						count(request.userId, type, "putCnt", goal => (int)goal["furnitureId"] == 0 || (int)goal["furnitureId"] == request.id);
				return response;
			});
			// A production started at a workbench counts for the produce quests of its prop or of any prop.
			around<ProduceInManufactureProtoRequest, ProduceInManufactureProtoResponse>((request, response) => {
				if (response.code == ProduceInManufactureProtoResponse.ResponseCode.SUCCESS)
					count(request.userId, Quest.kType.produce, "producedCnt", goal => (int)goal["propId"] == 0 || (int)goal["propId"] == request.resourceId);
				return response;
			});
			// A part time job started in another home counts one shift.
			around<WorkForRoomPartTimeProtoRequest, WorkForRoomPartTimeProtoResponse>((request, response) => {
				if (response.code == WorkForRoomPartTimeProtoResponse.ResponseCode.SUCCESS)
					count(request.userId, Quest.kType.work, "workCnt", goal => true);
				return response;
			});

			// Change position: the accept extra holds where the device stood; each fetch of the quest's
			// extra measures, in metres, how far the user now stands from there.
			around<AcceptQuestProtoRequest, AcceptQuestProtoResponse>((request, response) => {
				if (response.code == AcceptQuestProtoResponse.ResponseCode.SUCCESS && !string.IsNullOrEmpty(request.extra)
					&& QuestManager.sharedManager().getQuestType(request.questId) == Quest.kType.changeLola)
				{
					StartPoint start = JsonMapper.ToObject<StartPoint>(request.extra);
					Dictionary<int, double[]> points;
					if (!questStartPoints.TryGetValue(request.userId, out points))
						questStartPoints[request.userId] = points = new Dictionary<int, double[]>();
					points[request.questId] = new[] { start.srcLo, start.srcLa };
				}
				return response;
			});
			around<UpdateQuestQueryExtraProtoRequest, UpdateQuestQueryExtraProtoResponse>((request, response) => {
				Dictionary<int, double[]> points;
				double[] start;
				if (response.code == UpdateQuestQueryExtraProtoResponse.ResponseCode.SUCCESS
					&& questStartPoints.TryGetValue(request.userId, out points) && points.TryGetValue(request.questId, out start))
				{
					Position at = position(request.userId);
					var extra = new JsonData();
					extra["curDistance"] = (int)metres(start[0], start[1], at.lo, at.la);
					questState(request.userId).onGoing[request.questId] = response.queryExtra = extra.ToJson();
				}
				return response;
			});
		}

		/// <summary>The accept extra of a change-position quest, as Quest_ChangeLola.makeAcceptExtra writes it.</summary>
		class StartPoint
		{
			public double srcLo, srcLa;
		}
	}
}
