/*
 * Informer NPC furniture. Once the hall has initialised, a press opens GuildRankPanel, but only in
 * the player's own guild; presses in other guilds' halls do nothing.
 */
using UnityEngine;

public class GuildInformer : FunctionalFurniture
{
    Npc npc;
    GuildHallController hall;

    // Use this for initialization
    protected override void Start () {
        base.Start();
        string name = Localization.Get("informer");
        createWildNpc(name, 80022, 2);
        hall = sceneController.GetComponent<GuildHallController>();
    }

    // Update is called once per frame
    protected override void Update () {
        base.Update();
    }

	protected override void didPressInMyRoom()
	{
        if (null == hall || !hall.initDone) { return; }
        if (hall.guild.isMyGuild()) {
            GuildRankPanel panel = CommonUI.createUI<GuildRankPanel>();
            // GuildRankPanel puts this guild in its fixed myGuildItem slot next to the fetched
            // rank list.
            panel.myGuild = hall.guild;
            AudioPlayer.current.playSound("openPanel");
        }
	}

    protected override void didPressInOtherRoom()
    {
        didPressInMyRoom();
    }

}
