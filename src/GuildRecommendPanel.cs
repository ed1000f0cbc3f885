/*
 * Lists recommended guilds from the server in a grid with one GuildItem per guild, and rebuilds
 * the list on start and on each refresh press.
 */
using UnityEngine;
using System.Collections.Generic;

public class GuildRecommendPanel : MonoBehaviour {
    public GameObject itemPrefab;
    public GameObject refreshBtn;
    public UIGrid container;

    protected void Awake()
    {
        UIEventListener.Get(refreshBtn).onClick = didPressRefreshBtn;
    }

    void Start () {
        reload();
    }
	
	void Update () {
	}

    private void didPressRefreshBtn(GameObject btn) {
        DisableTouch.begin(1.0f);
        reload();
    }

    private void reload() {
        // Old items are removed immediately, before the new list arrives. If the request fails or
        // returns no list, the grid stays empty.
        NGUITools.DestroyChildren(container.transform);

        SocketManager.sharedManager().fetchGuildRecommendList(successInfo => {
                List<GuildInfo> guildList = successInfo.valueForKey<List<GuildInfo>>("guildList");
                if(null == guildList) {
                    return;
                }

                for(int i = 0; i < guildList.Count; i++) {
                    GameObject itemObj = GameObject.Instantiate(itemPrefab) as GameObject;
                    itemObj.SetActive(true);
                    CommonUI.addChild(container.gameObject, itemObj);

                    GuildItem item = itemObj.GetComponent<GuildItem>();
                    // Clones without a GuildItem component are still added but get no data.
                    if(item != null) {
                        item.guild = guildList[i];
                        item.refresh();
                    }
                }

                container.Reposition();
                        }, null);
    }
}
