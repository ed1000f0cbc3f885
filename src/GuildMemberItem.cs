/*
 * One row in GuildKeeperPanel's member list, adding kick and estate buttons to the other-player
 * row. Selecting the row's toggle decides which buttons show, based on whether the viewer is
 * captain and whether the row is the viewer; on a member's own row the kick button acts as quit. A
 * confirmed kick or quit updates the hall's memberList and memberCnt. A quit also tears down the
 * keeper panel and posts "didQuitGuild" for the hall furniture.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class GuildMemberItem : OtherPlayerItem {

    [Header("GuildMemberItem")]
    public GameObject kickBtn;
    public GameObject estateBtn;
    public UIGrid btnContainer;

    GuildKeeperPanel keeperPanel;

    protected override void Awake()
    {
        // Both buttons stay hidden until onSelect runs for a selected toggle.
        kickBtn.SetActive(false);
        estateBtn.SetActive(false);
        UIEventListener.Get(kickBtn).onClick = didPressKickBtn;
        UIEventListener.Get(estateBtn).onClick = didPressEstateBtn;
    }

    // Use this for initialization
    protected override void Start () {
        base.Start();
        // keeperPanel is found up the hierarchy, so the row must sit under a GuildKeeperPanel;
        // onSelect and both actions depend on it.
        keeperPanel = GetComponentInParent<GuildKeeperPanel>();
    }

    // Update is called once per frame
    protected override void Update () {
        base.Update();
    }

    public void onSelect()
    {
        // Visibility rules: a captain's own row shows no button, a captain viewing another row
        // sees both, a member's own row shows only kick (quit), and a member viewing another row
        // sees only estate. A deselected row hides both.
        if (UIToggle.current.value) {
            if (keeperPanel.hall.guild.isMeCaptain()) {
                if (playerId == UserData.getId()) {
                    kickBtn.SetActive(false);
                    estateBtn.SetActive(false);
                } else {
                    kickBtn.SetActive(true);
                    estateBtn.SetActive(true);
                }
            } else {
                if (playerId == UserData.getId()) {
                    kickBtn.SetActive(true);
                    estateBtn.SetActive(false);
                } else {
                    kickBtn.SetActive(false);
                    estateBtn.SetActive(true);
                }
            }
        } else {
            kickBtn.SetActive(false);
            estateBtn.SetActive(false);
        }
        // The grid is repositioned because showing or hiding buttons changes how many children it
        // lays out.
        btnContainer.Reposition();
    }

    void didPressEstateBtn(GameObject btn)
    {
        MiniMapPanel panel = CommonUI.createUI<MiniMapPanel>();
        panel.entrance = MiniMapPanel.kEntrance.player;
        panel.playerId = playerInfo.id;
    }

    void didPressKickBtn(GameObject btn)
    {
        // Any other combination, such as a captain's own row, does nothing.
        if (keeperPanel.hall.guild.isMeCaptain() && playerId != UserData.getId()) {
            kickMember();
        } else if (!keeperPanel.hall.guild.isMeCaptain() && playerId == UserData.getId()) {
            quitGuild();
        }
    }

    void kickMember()
    {
        string sMsg = string.Format(Localization.Get("kickMemberConfirm"), playerInfo.nickName);
        OSD osd = OSD.showConfirmOsd(sMsg);
        // Runs only when the confirm button is pressed, and it destroys the prompt first.
        osd.btn1Block = delegate(GameObject go) {
            Destroy(osd.gameObject);
            GuildHallController hall = keeperPanel.hall;

            LoadingPanel.show(30);
            SocketManager.sharedManager().commitKickGuildMember(hall.guild.id, playerId, (Hashtable successInfo) => {
                LoadingPanel.remove();

                // destroy item
                Destroy(gameObject);
                // The grid is flagged for repositioning so the gap left by the destroyed row
                // closes.
                keeperPanel.memberContainer.repositionNow = true;

                // update info ui
                hall.memberList.Remove(playerInfo);
                // The decrement stops at zero, so the count never goes negative.
                if (hall.guild.memberCnt > 0) {
                    hall.guild.memberCnt--;
                }
                keeperPanel.guildItem.refresh();

                // send system mail
                Mail mail = new Mail();
                mail.mailId = 0;
                mail.from = UserData.getId();
                mail.to = playerId;
                mail.type = Mail.kType.notify;
                // The content is a localisation key, a separator token and the guild name, for
                // example "kickedByGuild[separator]Dragons".
                mail.content = "kickedByGuild";// local key
                mail.content += "[separator]";
                mail.content += keeperPanel.hall.guild.name;
                MailBox.current.sendMail(mail, null);

            }, (Hashtable failureInfo) => {
                LoadingPanel.remove();
                SocketManager.showFailureOsd(failureInfo);
            });

        };
    }

    void quitGuild()
    {
        OSD osd = OSD.showConfirmOsd(Localization.Get("quitGuildConfirm"));
        osd.btn1Block = delegate(GameObject go) {
            Destroy(osd.gameObject);
            GuildHallController hall = keeperPanel.hall;

            LoadingPanel.show(30);
            SocketManager.sharedManager().commitQuitGuild(hall.guild.id, (Hashtable successInfo) => {
                LoadingPanel.remove();
                OSD.showHintOsd(Localization.Get("quitGuildSuccess"));

                // update info ui
                hall.memberList.Remove(playerInfo);
                if (hall.guild.memberCnt > 0) {
                    hall.guild.memberCnt--;
                }

                // destroy keeper panel
                Destroy(keeperPanel.gameObject);

                // notify guild manager
                SocketManager.sharedManager().refreshMyGuildInfo((Hashtable info) => {
                    // It is posted from the refresh callback, so GuildMerchant, GuildTrader and
                    // GuildRewarder run their isMyGuild checks after the refresh.
                    NotificationCenter.DefaultCenter().postNotification("didQuitGuild");
                }, null);

            }, (Hashtable failureInfo) => {
                LoadingPanel.remove();
                SocketManager.showFailureOsd(failureInfo);
            });

        };
    }
}
