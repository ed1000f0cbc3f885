/*
 * Shows the player's guild name on start, but only when the player is the guild's captain.
 */
using UnityEngine;

public class GuildBuildHallPanel : MonoBehaviour {
    public UILabel guildNameLabel;

    void Start () {
        if(UserData.sharedData().isGuildCaptain()) {
            guildNameLabel.text = UserData.sharedData().guild.name;
        }
    }
	
	void Update () {
	}
}
