// The tower: each player's progress up its stages, and completing a stage for the props it asks,
// giving those it rewards.
using System;
using System.Collections.Generic;
using System.Linq;
using ZalteNo;

namespace GameServer
{
	public partial class Server
	{
		/// <summary>One player's place in the tower: the main stage, the sub stage open in it (from 1), whether all is done.</summary>
		public class TowerState
		{
			public int mainStage = 1;
			public int subStage = 1;
			public bool complete;
		}

		/// <summary>
		/// No client table gives the tower's stages, so the stand-in keeps the fewest that the client's
		/// answers need: one main stage of two sub stages, so that completing the first opens the next
		/// in place and completing the last fetches the tower again and finds it complete. Each asks
		/// for props (prop id, count) and gives props.
		/// </summary>
		static readonly int[][][] towerStages = {
			new[] { new[] { 301, 2 }, new[] { 1, 100 } },
			new[] { new[] { 302, 1 }, new[] { 3, 5 } },
		};

		public readonly Dictionary<string, TowerState> towers = new Dictionary<string, TowerState>();

		public TowerState towerState(string userId)
		{
			TowerState state;
			if (!towers.TryGetValue(userId ?? string.Empty, out state))
				towers[userId ?? string.Empty] = state = new TowerState();
			return state;
		}

		void addTower()
		{
			// The tower keeper (the NPC table's tower entrance) stands once, near the player who asks,
			// rather than in every block whose id gives its place in the table.
			around<QueryNpcProtoRequest, QueryNpcProtoResponse>((request, response) => {
				List<int> keepers = table("NpcSetting").Where(row => Convert.ToInt32(row["npcType"]) == (int)Npc.kNpcType.towerEntrance)
					.Select(row => Convert.ToInt32(row["npcId"])).ToList();
				Position at = position(request.userId);
				int own = blockAt(at.lo, at.la);
				response.worldNpc.RemoveAll(npc => keepers.Contains(npc.npcId));
				if (keepers.Count > 0 && request.blockId.Contains(own))
				{
					// A couple of bricks from where the player stands, within a walk.
					double startLo = own % blocksPerRow * blockSize - 180, startLa = own / blocksPerRow * blockSize - 90;
					int x = (int)((at.lo - startLo) / blockSize * MapBlock.xWidth), z = (int)((at.la - startLa) / blockSize * MapBlock.zWidth);
					response.worldNpc.Add(new NpcInfoProto { npcId = keepers[0], regionIndex = request.regionIndex, blockId = own,
						brickX = x < MapBlock.xWidth - 3 ? x + 2 : x - 2, brickZ = z < MapBlock.zWidth - 3 ? z + 2 : z - 2 });
				}
				return response;
			});

			on<QueryUserTowerInfoProtoRequest, QueryUserTowerInfoProtoResponse>((request, response) => {
				TowerState state = towerState(request.userId);
				response.mainStage = state.mainStage;
				response.subStage = state.subStage;
				response.complete = state.complete;
				foreach (int[][] stage in towerStages)
				{
					var info = new TowerStageInfoProto();
					info.demand.Add(new PropInfoProto { propId = stage[0][0], propCount = stage[0][1] });
					info.reward.Add(new PropInfoProto { propId = stage[1][0], propCount = stage[1][1] });
					response.towerStageInfo.Add(info);
				}
				return response;
			});

			on<CompleteUserTowerProtoRequest, CompleteUserTowerProtoResponse>((request, response) => {
				Profile user;
				if (!users.TryGetValue(request.userId, out user))
					return response;
				TowerState state = towerState(user.userId);
				int had;
				if (state.complete || request.mainStage < state.mainStage || (request.mainStage == state.mainStage && request.subStage < state.subStage))
					response.code = CompleteUserTowerProtoResponse.ResponseCode.ALREADY_COMPLETE;
				else if (request.mainStage != state.mainStage || request.subStage != state.subStage || request.subStage > towerStages.Length)
					response.code = CompleteUserTowerProtoResponse.ResponseCode.TOWER_MISMATCH;
				else if (user.inventory.TryGetValue(towerStages[request.subStage - 1][0][0], out had) && had >= towerStages[request.subStage - 1][0][1])
				{
					int[][] stage = towerStages[request.subStage - 1];
					give(user, stage[0][0], -stage[0][1]);
					give(user, stage[1][0], stage[1][1]);
					if (state.subStage == towerStages.Length)
						state.complete = true;
					else
						state.subStage++;
				}
				else
					response.code = CompleteUserTowerProtoResponse.ResponseCode.NOT_ENOUGH_PROP;
				response.userMoney = user.money;
				response.userCube = user.cube;
				response.userDiamond = user.diamond;
				response.userProp.AddRange(user.props());
				return response;
			});
		}
	}
}
