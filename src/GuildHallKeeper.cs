/*
 * Hall keeper NPC. After the hall initialises, it greets a captain with a chat bubble when join
 * applications are waiting. On a press in any room, it opens GuildKeeperPanel for the hall.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class GuildHallKeeper : FunctionalFurniture
{
    Npc npc;
    GuildHallController hall;

    // Use this for initialization
    protected override void Start () {
        base.Start();
        string name = Localization.Get("hallKeeper");
        npc = createWildNpc(name, 80012, 1);
        hall = sceneController.GetComponent<GuildHallController>();
        StartCoroutine(initTask());
    }

    // Update is called once per frame
    protected override void Update () {
        base.Update();
    }

    IEnumerator initTask()
    {
        yield return new WaitUntil(() => hall != null && hall.initDone);
        // The reminder appears only for the captain, and only if applicantList is non-empty when
        // initialisation finishes.
        if (hall.guild.isMeCaptain() && hall.applicantList.Count > 0) {
            npc.showChatBubble(Localization.Get("hallKeeperApplyRemind"), 5.0f);
        }
    }

	protected override void didPressInMyRoom()
	{
        if (null == hall || !hall.initDone) { return; }
        GuildKeeperPanel panel = CommonUI.createUI<GuildKeeperPanel>();
        // GuildMemberItem rows reach the hall, its guild and its memberList through this
        // reference.
        panel.hall = hall;
        AudioPlayer.current.playSound("openPanel");
	}

    protected override void didPressInOtherRoom()
    {
        didPressInMyRoom();
    }
}
