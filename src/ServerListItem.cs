/*
 * Shows one entry in the server list. Start fills in the name and a coloured ping label. A click
 * connects the game socket to this server; on success it hands the index, map URL and sign URL to
 * LoginManager, destroys the list panel and enters the game.
 */
using UnityEngine;

public class ServerListItem : MonoBehaviour 
{
    public UILabel nameLabel;
    public UILabel statusLabel;
    
    public ServerPanel panel;
    public int serverIdx;
    public string serverName;
    public string serverUrl;
    public string httpMapRequestRootUrl;
    public string signUrl;
    public int serverPort;
    public string chatServerUrl;
    public int chatServerPort;
    public int ping;
    public int status;
    public int load;

    #region MonoBehaviour callback
    // Use this for initialization
    private void Start()
    {
        if (Utils.isValidString(serverName))
        {
            nameLabel.text = serverName;
        } 
        
        string colorTag;
        // Above 600 ms is red, above 300 is yellow, and anything else is green, written as NGUI
        // colour tags closed by [-]. A ping of 450 shows "450ms" in yellow.
        if (ping > 600)
        {
            colorTag = "[ff0000ff]";
        }
        else if (ping > 300)
        {
            colorTag = "[fff467ff]";
        }
        else
        {
            colorTag = "[00ff00ff]";
        }
        statusLabel.text = string.Format("{0}{1}ms[-]", colorTag, ping);
    }

    // Update is called once per frame
    private void Update()
    {
    }

    private void OnClick()
    {
        // A load of 100 or more counts as full, and no connection is attempted.
        if (load >= 100)
        {
            OSD.showHintOsd(Localization.Get("serverFull"));
            return;
        }

        LoadingPanel.show(30f, 1f);

        SocketManager.sharedManager().gameChannel.connectToServer(serverUrl, serverPort, () =>
         {
             LoadingPanel.remove();
             // Unity defers Destroy to the end of the frame, so this item's fields can still be
             // read on the following lines.
             GameObject.Destroy(this.panel.gameObject);
             LoginManager.current.serverIdx = this.serverIdx;
             LoginManager.current.httpMapRequestRootUrl = this.httpMapRequestRootUrl;
             LoginManager.current.signUrl = this.signUrl;
             LoginManager.current.fetchMyInfoAndEnterGame();
        }, 
        () =>
        {
            LoadingPanel.remove();
            OSD.showWarningOsd(Localization.Get("socketConnectFailed"));
        });
    }
    #endregion
}
