/*
 * Lets a player without a guild register a new one, or shows the guild the player already belongs
 * to. Awake hides both nodes and Start turns on the one that applies, so a captain whose guild is
 * still level 0 sees neither. Registering takes two presses: the first validates the name and
 * shows it in a confirm panel, and the second sends that label's text to the server, then replaces
 * this panel with a GuildBuildHallPanel.
 */
using UnityEngine;

public class GuildRegisterPanel : MonoBehaviour {
    [System.Serializable]
    public class RegisterConfirmPanel {
        public GameObject panel;
        public UILabel nameLabel;
        public GameObject confirmBtn;
        public GameObject cancelBtn;
    }

    [Header("RegisterNode")]
    public GameObject registerNode;
    public GameObject registerBtn;
    public UIInput registerNameField;
    public UILabel dialogLabel;
    public RegisterConfirmPanel registerConfirmPanel;

    [Header("InfoNode")]
    public GameObject infoNode;
    public GuildItem guildItem;

    protected void Awake()
    {
        registerNode.SetActive(false);
        infoNode.SetActive(false);
    }

    void Start () {
        if(UserData.sharedData().hasGuild()) {
            GuildInfo guild = UserData.sharedData().guild;

            // A captain of a level 0 guild returns here with both nodes still hidden.
            if(UserData.sharedData().isGuildCaptain() && guild.level == 0) {
                return;
            }

            infoNode.SetActive(true);

            guildItem.guild = guild;
            guildItem.refresh();
        } else {
            registerNode.SetActive(true);
            checkRegisterBtn ();
        }
    }

    private void checkRegisterBtn() {
        UILabel btnLabel = registerBtn.GetComponentInChildren<UILabel>();

        int level = UserData.sharedData().basic.level;
        int requireLevel = 9;
        // Below level 9 the button is shown disabled with the required level and no click handlers
        // are attached, so neither the register button nor the confirm buttons respond.
        if(level >= requireLevel) {
            CommonUI.enableButton(registerBtn, true, true);
            btnLabel.text = Localization.Get("reg");
            UIEventListener.Get(registerBtn).onClick = didPressRegisterBtn;
            UIEventListener.Get(registerConfirmPanel.confirmBtn).onClick = didPressRegisterConfirmBtn;
            UIEventListener.Get(registerConfirmPanel.cancelBtn).onClick = didPressRegisterCancelBtn;
        } else {
            CommonUI.enableButton(registerBtn, false, true);
            btnLabel.text = string.Format(Localization.Get("unlockWithLevel"), requireLevel);
        }
    }

    void Update () {
    }

    private void didPressRegisterBtn(GameObject btn) {
        // The name is trimmed first, so input of only spaces counts as empty.
        string inputName = registerNameField.value.Trim();
        if(string.IsNullOrEmpty(inputName)) {
            OSD.showWarningOsd(Localization.Get("emptyGuildName"));
            return;
        }

        // The limit is 16 as measured by Utils.getStrLength.
        if(Utils.getStrLength(inputName) > 16) {
            OSD.showWarningOsd(Localization.Get("guildNameTooLong"));
            return;
        }

        registerConfirmPanel.panel.SetActive(true);
        registerConfirmPanel.nameLabel.text = inputName;
    }

    private void didPressRegisterConfirmBtn(GameObject btn) {
        // The name comes from the confirm label set in didPressRegisterBtn, not from the input
        // field, so edits made after the first press are not sent.
        string regName = registerConfirmPanel.nameLabel.text;

        LoadingPanel.show(30.0f, 1.0f);
        SocketManager.sharedManager().registerGuild(regName, successInfo => {
            LoadingPanel.remove();

            // The response is applied before the build hall panel is created, and that panel reads
            // the guild name from user data in its Start.
            UserData.sharedData().updateMyInfo(successInfo, ulong.MaxValue);

            //promote to captain
            GameObject.Destroy(gameObject);
            CommonUI.createUI<GuildBuildHallPanel>(null, null);
        }, failureInfo => {
            LoadingPanel.remove();
            SocketManager.showFailureOsd(failureInfo);
        });
    }

    private void didPressRegisterCancelBtn(GameObject btn) {
        // Clearing the label drops the cancelled name, so register must be pressed again to fill
        // it.
        registerConfirmPanel.nameLabel.text = string.Empty;
        registerConfirmPanel.panel.SetActive(false);
    }
}
