/*
 * Builds the server selection list. Start requests the list and, on success, creates one item
 * under container for each entry, in the order received. It copies each entry's index, name, TCP
 * address and port, load, and map and sign URLs into that item's ServerListItem. A failed response
 * is only logged, leaving the list empty. The back button is bound in Awake, so it already works
 * while the request is pending; it shows the login panel again and destroys this panel.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using LitJson;

public class ServerPanel : MonoBehaviour 
{
    public GameObject container;
    public GameObject serverItemPrefab;
    public GameObject backBtn;
    public LoginSceneController sceneController;

    #region MonoBehaviour callback
    protected void Awake()
    {
        UIEventListener.Get(backBtn).onClick = this.didPressBackBtn;
    }

    private void Start()
    {
        HttpManager.sharedManager().fetchServerList((response) =>
            {
                bool getsuccess = response["getsuccess"].ValueAsBoolean();
                if (getsuccess)
                {
                    // Each entry's fields are read only after getsuccess is true; the failure
                    // branch logs the response's code instead.
                    IList<JsonData> serverList = response["serverlist"].ValueAsArray();
                    for (int i = 0; i < serverList.Count; i++)
                    {
                        JsonData serverData = serverList[i];
                        int serveridx = serverData["serveridx"].ValueAsInt();
                        string serverName = serverData["name"].ValueAsString();
                        string serverUrl = serverData["tcpserver"].ValueAsString();

                        int serverPort = serverData["tcpport"].ValueAsInt();
                        int load = serverData["load"].ValueAsInt();
                        string mapRequestRootUrl = serverData["mapUrl"].ValueAsString();
                        string signUrl = serverData["signUrl"].ValueAsString();

                        GameObject goServerItem = NGUITools.AddChild(container, serverItemPrefab);
                        ServerListItem item = goServerItem.GetComponent<ServerListItem>();
                        item.panel = this;
                        item.serverName = serverName;
                        item.serverIdx = serveridx;
                        item.serverUrl = serverUrl;
                        item.serverPort = serverPort;
                        item.load = load;
                        // Since ping is set to 0 here, every item's label shows a green 0ms.
                        item.ping = 0;
                        item.httpMapRequestRootUrl = mapRequestRootUrl;
                        item.signUrl = signUrl;
                    }
                }
                else
                {
                    Debug.LogFormat("ServerPanel=> 服务器列表获取失败, err code = {0}", response["code"]);
                }
            });
    }

    private void Update()
    {
    }

    private void didPressBackBtn(GameObject btn)
    {
        sceneController.loginPanel.gameObject.SetActive(true);
        GameObject.Destroy(this.gameObject);
    }
    #endregion
}
