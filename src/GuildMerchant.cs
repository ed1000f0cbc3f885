/*
 * Merchant NPC furniture. After the hall initialises, the NPC becomes a merchant only in the
 * player's own guild, and presses there are forwarded to the NPC. It also listens for
 * "didQuitGuild" and removes the NPC's bubble once the guild is no longer the player's.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class GuildMerchant : FunctionalFurniture
{
    Npc npc;
    GuildHallController hall;

    // Use this for initialization
    protected override void Start () {
        base.Start();
        string name = Localization.Get("merchant");
        npc = createWildNpc(name, 80004, 2);
        hall = sceneController.GetComponent<GuildHallController>();
        StartCoroutine(initTask());

        // It is paired with removeObserver in OnDestroy, so the notification center keeps no
        // reference to a destroyed object.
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
            npc.type = Npc.kNpcType.merchant;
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
        // The notification comes from GuildMemberItem after the guild info refresh, so isMyGuild
        // is checked again here rather than assumed.
        if (!hall.guild.isMyGuild() && npc != null && npc.bubble != null) {
            Destroy(npc.bubble.gameObject);
        }
    }
}
