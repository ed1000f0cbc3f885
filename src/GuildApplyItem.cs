/*
 * List entry for one guild applicant inside a GuildKeeperPanel, with accept and reject buttons
 * that only the captain sees on a selected entry. Accepting moves the applicant's playerInfo into
 * the hall's member list, adds a member item and mails a notification. Rejecting only drops the
 * applicant. Both remove the entry after the server agrees.
 */
using UnityEngine;
using System.Collections;

public class GuildApplyItem : OtherPlayerItem {
    [Header("GuildApplyItem")]
    public GameObject acceptBtn;
    public GameObject rejectBtn;

    GuildKeeperPanel keeperPanel;

    protected override void Awake() {
        UIEventListener.Get(acceptBtn).onClick = didPressAcceptBtn;
        UIEventListener.Get(rejectBtn).onClick = didPressRejectBtn;
        // The buttons stay hidden until onSelect shows them.
        acceptBtn.SetActive(false);
        rejectBtn.SetActive(false);
    }

    protected override void Start() {
        base.Start();
        // The panel is found among the parents, so the item must sit under a GuildKeeperPanel
        // before any button is used.
        keeperPanel = GetComponentInParent<GuildKeeperPanel>();
    }

    protected override void Update() {
        base.Update();
    }

    public void onSelect() {
        // Works as a UIToggle callback, with UIToggle.current being the toggle that changed.
        // Captains see the buttons only on other players' entries, and deselecting hides them.
        if (UIToggle.current.value) {
            if (keeperPanel.hall.guild.isMeCaptain()) {
                if (playerId != UserData.getId()) {
                    acceptBtn.SetActive(true);
                    rejectBtn.SetActive(true);
                }
            }    
        }
        else {
            acceptBtn.SetActive(false);
            rejectBtn.SetActive(false);
        }
    }

    void didPressAcceptBtn(GameObject btn) {
        LoadingPanel.show();

        SocketManager.sharedManager().acceptGuildApply(playerId, keeperPanel.hall.guild.id, delegate(Hashtable successInfo) {     
            LoadingPanel.remove();
            Destroy(gameObject);

            keeperPanel.applyContainer.repositionNow = true;
            keeperPanel.hall.memberList.Add(playerInfo); // 这个playerInfo来自ApplyItem
            keeperPanel.hall.applicantList.Remove(playerInfo); // 这个playerInfo来自ApplyItem
            keeperPanel.createMemberItem(playerInfo); // 这个playerInfo来自ApplyItem
            keeperPanel.memberContainer.repositionNow = true;
            // The member count is raised locally, but never past memberCntMax.
            if (keeperPanel.hall.guild.memberCnt < keeperPanel.hall.guild.memberCntMax) {
                keeperPanel.hall.guild.memberCnt++;
            }
            keeperPanel.guildItem.refresh();

            // The mail content is the key guildApplyAccepted joined to the guild name by
            // [separator].
            Mail mail = new Mail();
            mail.mailId = 0;
            mail.from = UserData.getId();
            mail.to = playerId;
            mail.type = Mail.kType.notify;
            mail.content = "guildApplyAccepted";
            mail.content += "[separator]";
            mail.content += keeperPanel.hall.guild.name;
            MailBox.current.sendMail(mail);
        }, delegate(Hashtable failureInfo) {
            LoadingPanel.remove();
            SocketManager.showFailureOsd(failureInfo);
        });
    }

    void didPressRejectBtn(GameObject btn) {
        LoadingPanel.show();

        SocketManager.sharedManager().rejectGuildApply(playerId, keeperPanel.hall.guild.id, delegate(Hashtable successInfo) {
            LoadingPanel.remove();
            // Destroy takes effect at the end of the frame, so the lines after it still run.
            Destroy(gameObject);
            keeperPanel.applyContainer.repositionNow = true;
            keeperPanel.hall.applicantList.Remove(playerInfo); // 这个playerInfo来自ApplyItem
        }, delegate(Hashtable failureInfo) {
            LoadingPanel.remove();
            SocketManager.showFailureOsd(failureInfo);
        });
    }
}
