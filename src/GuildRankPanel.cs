/*
 * Lists guild rankings. Start requests the list from the server, and when it arrives, clones
 * itemPrefab once per guild into the grid. The myGuild value set by the caller fills the fixed
 * myGuildItem right away.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class GuildRankPanel : MonoBehaviour
{
    public GuildInfo myGuild;

    public GameObject itemPrefab;
    public GuildItem myGuildItem;
    public UIGrid container;

	protected void Awake()
	{
	}

	void Start()
    {
        SocketManager.sharedManager().fetchGuildRankList((Hashtable successInfo) => {
            List<GuildInfo> guildList = successInfo.valueForKey<List<GuildInfo>>("guildList", null);
            // A missing list leaves the grid empty, with no error shown.
            if (null == guildList) { return; }
            for (int i = 0; i < guildList.Count; ++i) {
                GameObject guildItemObj = Object.Instantiate(itemPrefab);
                guildItemObj.SetActive(true);
                CommonUI.addChild(container.gameObject, guildItemObj);
                GuildItem guildItem = guildItemObj.GetComponent<GuildItem>();
                if (guildItem != null) {
                    guildItem.guild = guildList[i];
                    guildItem.refresh();
                }
            }
            container.Reposition();
        });

        // This runs before the asynchronous rank response arrives, so the creator must set myGuild
        // before Start, as GuildInformer does.
        myGuildItem.guild = myGuild;
        myGuildItem.refresh();
	}

	void Update()
    {
	}
}
