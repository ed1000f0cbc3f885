/*
 * Builds the guild keeper UI from the data a GuildHallController has loaded. Awake wires each
 * button to its handler and hides the role-specific controls. Start fills the guild card, the
 * notice and the member grid from hall, then lets the user's state in the guild decide what is
 * shown: a captain gets the applicant grid, the notice edit button and the handle button, and a
 * user with no guild gets the apply button. The handle and back buttons swap between the member
 * and applicant views. Saving an edited notice sends it to the server and, on success, mails every
 * other member a notification.
 */
using System.Linq;
using System.Collections;
using UnityEngine;

public class GuildKeeperPanel : MonoBehaviour
{
    public GuildHallController hall;

    public GuildItem guildItem;

    public GameObject infoBtn;

    [Header ("MemberNode")]
    public GameObject memberNode;
    public GameObject handleBtn;
    public GameObject handleBtnMark;
    public GameObject applyBtn;
    public GameObject memberItemPrefab;
    public UIGrid memberContainer;

    [Header ("ApplyNode")]
    public GameObject applyNode;
    public GameObject backBtn;
    public GameObject applyItemPrefab;
    public UIGrid applyContainer;

    [Header ("NoticeNode")]
    public GameObject noticeEditBtn;
    public UILabel noticeLabel;
    public NoticeEditPanel noticeEditPanel;

    /// <summary>
    /// Serializable so its buttons and input appear in the Inspector as one group on the panel.
    /// </summary>
    [System.Serializable]
    public class NoticeEditPanel
    {
        public GameObject panelObj;
        public GameObject okBtn;
        public GameObject cancelBtn;
        public UIInput inputField;
    }

    protected void Awake ()
    {
        UIEventListener.Get (infoBtn).onClick = didPressInfoBtn;
        UIEventListener.Get (handleBtn).onClick = didPressHandleBtn;
        UIEventListener.Get (backBtn).onClick = didPressBackBtn;
        UIEventListener.Get (noticeEditBtn).onClick = didPressNoticeEditBtn;
        UIEventListener.Get (noticeEditPanel.okBtn).onClick = didPressNoticeEditOkBtn;
        UIEventListener.Get (noticeEditPanel.cancelBtn).onClick = didPressNoticeEditCancelBtn;

        // Default view: the member list is visible, the applicant list is hidden, and the
        // role-specific buttons stay off until Start checks the user's state.
        noticeEditBtn.SetActive (false);
        handleBtn.SetActive (false);
        handleBtnMark.SetActive (false);
        applyBtn.SetActive (false);
        memberNode.SetActive (true);
        applyNode.SetActive (false);
    }

    private void Start ()
    {
        // Start reads hall.guild and both lists directly without waiting, so it assumes hall has
        // already been filled.
        guildItem.guild = hall.guild;
        guildItem.refresh ();

        initNoticeNode ();
        initMemberNode ();

        // Only the captain and noGuild cases change the view; notCaptain and otherGuild keep the
        // defaults set in Awake.
        switch (hall.guild.getMyState ())
        {
            case GuildInfo.kUserState.captain:
                {
                    initApplyNode ();
                    noticeEditBtn.SetActive (true);
                    handleBtn.SetActive (true);
                    break;
                }
            case GuildInfo.kUserState.notCaptain:
                {
                    break;
                }
            case GuildInfo.kUserState.noGuild:
                {
                    applyBtn.SetActive (true);
                    break;
                }
            case GuildInfo.kUserState.otherGuild:
                {
                    break;
                }
        }
    }

    // Update is called once per frame
    private void Update ()
    {

    }

    private void initMemberNode ()
    {
        for (int i = 0; i < hall.memberList.Count ; i++)
        {
            createMemberItem (hall.memberList [i]);
        }

        memberContainer.Reposition ();
    }

    /// <summary>
    /// Clones the member prefab under the grid and fills it. The grid is laid out only by the
    /// Reposition call in initMemberNode, so other callers must reposition it themselves.
    /// </summary>
    public void createMemberItem (PlayerInfo playerInfo)
    {
        GameObject go = NGUITools.AddChild (memberContainer.gameObject, memberItemPrefab);
        go.SetActive (true);

        GuildMemberItem item = go.GetComponent<GuildMemberItem> ();
        item.playerInfo = playerInfo;
        item.refresh ();
    }

    private void initApplyNode ()
    {
        // The mark on the handle button signals pending applicants. It is cleared once the
        // applicant view is opened.
        if (hall.applicantList.Count > 0)
        {
            handleBtnMark.SetActive (true);
        }

        for (int i = 0; i < hall.applicantList.Count; i++)
        {
            createApplicantItem (hall.applicantList [i]);
        }

        applyContainer.Reposition ();
    }

    public void createApplicantItem (PlayerInfo playerInfo)
    {
        GameObject go = NGUITools.AddChild (applyContainer.gameObject, applyItemPrefab);
        go.SetActive (true);

        GuildApplyItem item = go.GetComponent<GuildApplyItem> ();
        item.playerInfo = playerInfo;
        item.refresh ();
    }

    private void initNoticeNode ()
    {
        noticeLabel.text = hall.guild.notice;
    }

    #region Interaction Event Response
    private void didPressHandleBtn (GameObject btn)
    {
        memberNode.SetActive (false);
        applyNode.SetActive (true);
        // Opening the applicant view counts as having seen the applicants, so the mark stays off
        // for the rest of this panel's life.
        handleBtnMark.SetActive (false);
    }

    private void didPressBackBtn (GameObject btn)
    {
        memberNode.SetActive (true);
        applyNode.SetActive (false);
    }

    private void didPressNoticeEditBtn (GameObject btn)
    {
        noticeEditPanel.panelObj.SetActive (true);
        // The input starts from the notice currently shown, so unchanged text can be detected when
        // OK is pressed.
        noticeEditPanel.inputField.value = noticeLabel.text;
    }

    private void didPressNoticeEditCancelBtn (GameObject btn)
    {
        noticeEditPanel.panelObj.SetActive (false);
    }

    private void didPressNoticeEditOkBtn (GameObject btn)
    {
        string notice = noticeEditPanel.inputField.value;
        // No request is sent when the text is unchanged; the edit panel just closes.
        if (notice == noticeLabel.text)
        {
            noticeEditPanel.panelObj.SetActive (false);
            return;
        }

        // The loading overlay stays up until one of the two callbacks removes it.
        LoadingPanel.show ();
        SocketManager.sharedManager ().commitEditGuildNotice (hall.guild.id, notice,

            (Hashtable successInfo) =>
            {
                LoadingPanel.remove ();
                noticeEditPanel.panelObj.SetActive (false);
                noticeLabel.text = notice;
                // The label and hall's guild record change only after the server accepts the
                // notice.
                hall.guild.notice = notice;

                foreach (PlayerInfo playerInfo in hall.memberList)
                {
                    // The editor is skipped, so a guild of N members sends N-1 mails.
                    if (playerInfo.id == UserData.getId ())
                    {
                        continue;
                    }

                    Mail mail = new Mail ();
                    mail.mailId = 0;
                    mail.from = UserData.getId ();
                    mail.to = playerInfo.id;
                    mail.type = Mail.kType.notify;
                    // The content has three parts joined by the [separator] marker: the key
                    // guildNotice, the guild name, then the notice text. For example, guild Foo
                    // with notice Hi gives guildNotice[separator]Foo[separator]Hi.
                    mail.content = "guildNotice"; // 公会公告
                    mail.content += "[separator]";
                    mail.content += hall.guild.name; //公会名
                    mail.content += "[separator]";
                    mail.content += notice; //公告
                    // Each mail is sent with a null callback, so results of individual sends are
                    // not handled here.
                    MailBox.current.sendMail (mail, null);
                }
            },
            (Hashtable failureInfo) =>
            {
                LoadingPanel.remove ();
                SocketManager.showFailureOsd (failureInfo);
            }
        );

    }

    private void didPressInfoBtn (GameObject btn)
    {
        TipsPanel tipsPanel = CommonUI.createUI<TipsPanel> (null);
        tipsPanel.contentLabel.text = Localization.Get ("hallkeeperTip");
    }
    #endregion
}
