/*
 * Fills three labels from guildLevel in Start, so the creator must set guildLevel before the first
 * frame, as GuildRewarder does right after creating the panel.
 */
using UnityEngine;

public class GuildDailyRewardPanel : MonoBehaviour
{
    public int guildLevel;
    public UILabel guildLevelLabel;
    public UILabel currentLabel;
    public UILabel nextLabel;

    // Use this for initialization
    void Start () {
        guildLevelLabel.text = guildLevel.ToString();
        GuildManager guildManager = GuildManager.sharedManager();
        int reward = guildManager.getGuildDailyReward(guildLevel);
        currentLabel.text = reward.ToString();
        // At or above the max level there is no next tier, so the next label repeats the current
        // reward.
        if (guildLevel >= guildManager.getGuildLevelMax()) {
            nextLabel.text = reward.ToString();
        } else {
            int next_reward = guildManager.getGuildDailyReward(guildLevel + 1);
            nextLabel.text = next_reward.ToString();
        }
    }

    // Update is called once per frame
    void Update () {
    }
}
