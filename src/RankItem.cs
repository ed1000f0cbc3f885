/*
 * Fills one leaderboard row. refresh asks PlayerCache for the player's info by playerId, and when
 * the callback runs it sets the rank badge, nickname, rank number and reputation. Any label left
 * unassigned is skipped.
 */
using UnityEngine;

public class RankItem : MonoBehaviour
{
    public int rank;
    public string playerId;

    public UISprite rankSp;
    public UILabel nameLabel;
    public UILabel rankLabel;
    public UILabel reputationLabel;

    void Start()
    {

    }

    void Update()
    {

    }

    public void refresh()
    {
        // An invalid playerId leaves the row unchanged.
        if (Utils.isValidString(playerId))
        {
            PlayerCache.sharedCache().fetchPlayerInfo(playerId, (info) => {
                if (rankSp != null)
                {
                    // Example: rank 2 selects the sprite "rank2Bg".
                    rankSp.spriteName = string.Format("rank{0}Bg", rank);
                }
                if (nameLabel != null)
                {
                    nameLabel.text = info.nickName;
                }
                if (rankLabel != null)
                {
                    rankLabel.text = rank.ToString();
                }
                if (reputationLabel != null)
                {
                    reputationLabel.text = info.reputation.ToString();
                }
            }, null, false);
        }
    }
}
