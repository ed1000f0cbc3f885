/*
 * Statue furniture that shows a top-ranked player. The last digit of furnitureId picks one of six
 * ranks, and Start fetches the matching ranking from the server. The first returned player is then
 * created and raised onto the pedestal.
 */
using UnityEngine;
using System.Collections.Generic;

public class RankStatue : Furniture {
	public enum kRankType {
		world1st = 1,
		world2nd,
		world3rd,
		guild1st,
		guild2nd,
		guild3rd,
	}

	public OtherPlayer player;
	public kRankType rankType;

	protected override void Start () {
		base.Start ();
		// E.g. furnitureId 1234 gives 4, guild1st; a digit of 0 or above 6 matches no case, so
		// nothing is fetched.
		rankType = (kRankType)(furnitureId % 10);
		fetchRankPlayer ();
	}

	protected override void Update () {
		base.Update ();
	}

	private void fetchRankPlayer () {
		switch (rankType) {
		case kRankType.world1st:
		case kRankType.world2nd:
		case kRankType.world3rd:
			SocketManager.sharedManager ().fetchWorldPlayerList ((int)rankType, (successInfo) => {
				var idList = HashtableExtension.valueForKey<List<string>>(successInfo, "playerIdList", null);
				if (null == idList) {
					return;
				}
				// An empty list leaves the statue without a player; the failure callbacks are
				// null.
				if (idList.Count > 0) {
					string friendId = idList[0];
					player = createPlayer (friendId);
					adjustPlayerPos ();
				}
			}, null);
			break;
		case kRankType.guild1st:
		case kRankType.guild2nd:
		case kRankType.guild3rd:
			// Guild ranks are 4 to 6, so subtracting 3 gives guild rank 1 to 3; world ranks pass 1
			// to 3 unchanged.
			SocketManager.sharedManager ().fetchGuildCaptainByRank ((int)rankType - 3, (successInfo) => {
				var idList = HashtableExtension.valueForKey<List<string>>(successInfo, "playerIdList", null);
				if (null == idList) {
					return;
				}
				if (idList.Count > 0) {
					string friendId = idList[0];
					player = createPlayer (friendId);
					adjustPlayerPos ();
				}
			}, null);
			break;
		}
	}

	/// <summary>
	/// Each rank raises the player by its own height; it is only called after player has been
	/// created.
	/// </summary>
	private void adjustPlayerPos () {
		switch (rankType) {
		case kRankType.world1st:
		case kRankType.guild1st:
			player.transform.Translate (0, 0.72f, 0);
			break;
		case kRankType.world2nd:
		case kRankType.guild2nd:
			player.transform.Translate (0, 0.64f, 0);
			break;
		case kRankType.world3rd:
		case kRankType.guild3rd:
			player.transform.Translate (0, 0.538f, 0);
			break;
		}
	}
}
