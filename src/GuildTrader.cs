/*
 * Trader NPC furniture. Once the hall controller finishes initialising, the NPC becomes a trade
 * NPC only in the player's own guild, and presses there are passed to the NPC. A "didQuitGuild"
 * observer removes the NPC's bubble when the guild stops being the player's.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class GuildTrader : FunctionalFurniture
{
    Npc npc;
    GuildHallController hall;

    // Use this for initialization
    protected override void Start () {
        base.Start();
        string name = Localization.Get("trader");
        npc = createWildNpc(name, 80020, 2);
        hall = sceneController.GetComponent<GuildHallController>();
        StartCoroutine(initTask());

        // It is matched by removeObserver in OnDestroy, so the center never calls back into a
        // destroyed object.
        NotificationCenter.DefaultCenter().addObserver(this, "didQuitGuild", didRecvNotify_didQuitGuild);
    }

    // Update is called once per frame
    protected override void Update () {
        base.Update();
    }

    protected override void OnDestroy()
    {
        base.OnDestroy();
        NotificationCenter.DefaultCenter().removeObserver(this);
    }

    IEnumerator initTask()
    {
        yield return new WaitUntil(() => hall != null && hall.initDone);
        if (hall.guild.isMyGuild()) {
            npc.type = Npc.kNpcType.trade;
        }
    }

	protected override void didPressInMyRoom()
	{
        if (null == hall || !hall.initDone) { return; }
        if (hall.guild.isMyGuild()) {
            npc.OnClick();
        }
	}

    protected override void didPressInOtherRoom()
    {
        didPressInMyRoom();
    }

    void didRecvNotify_didQuitGuild(Notification noti)
    {
        if (null == hall || !hall.initDone) { return; }
        // Both npc and its bubble are checked because either may be missing when the notification
        // arrives.
        if (!hall.guild.isMyGuild() && npc != null && npc.bubble != null) {
            Destroy(npc.bubble.gameObject);
        }
    }
}
