/*
 * Shows the settings panel. It covers the music and sound toggles, the profile labels,
 * account-dependent bottom bars, photo viewing and links to other panels. While the panel exists,
 * it keeps the shared menu nesting count raised by one, adding one in Start and removing it in
 * OnDestroy. Photo items call showBigPhoto to swap the settings board for an enlarged photo. The
 * change-photo button then asks that item to upload a replacement and switches back to the board.
 * Most navigation buttons open another UI and destroy this panel.
 */
using UnityEngine;

// 设置面板（音乐，音效，改名，修改头像，微博关注等设置）
public class SettingPanel : MonoBehaviour
{
    protected void Awake()
    {

        UIEventListener.Get(renameBtn).onClick = didPressRenameBtn;
        UIEventListener.Get(logoutBtn).onClick = didPressLogoutBtn;

        UIEventListener.Get(followUsBtn).onClick = didPressFollowUsBtn;
        UIEventListener.Get(faqBtn).onClick = didPressFaqBtn;
        UIEventListener.Get(inviteBtn).onClick = didPressInviteBtn;
        UIEventListener.Get(bindMobileBtn).onClick = didPressBindMobileBtn;

        UIEventListener.Get(changePhotoBtn).onClick = didPressChangePhotoBtn;
    } 

    // Use this for initialization
    void Start()
    {
        this.gameObject.name = "SettingPanel";
        // This increment is paired with the decrement in OnDestroy, so the count stays balanced
        // for each panel that is created.
        VariableBridge.sharedBridge().menuNest++;

        bool isMusic = Setting.current.musicOn;
        // Both toggles start from the stored setting values. The toggle callbacks further down
        // write changes back.
        musicToggle.value = isMusic;

        bool isSoundEffect = Setting.current.soundOn;
        soundEffectToggle.value = isSoundEffect;

        // Formal accounts see one bottom bar and anonymous accounts see the other. Exactly one of
        // the two is active.
        if (LoginManager.current.isFormalAccount)
        {
            bottomBarFormal.SetActive(true);
            bottomBarAnony.SetActive(false);
        }
        else
        {
            bottomBarFormal.SetActive(false);
            bottomBarAnony.SetActive(true);
        }

        UserData data = UserData.sharedData();
        nameLabel.text = data.basic.nickName;
        levelLabel.text = data.basic.level.ToString();
        reputationLabel.text = data.basic.reputation.ToString();
    }

    // Update is called once per frame
    void Update()
    {
    }

    protected void OnDestroy()
    {
        VariableBridge.sharedBridge().menuNest--;
    }

    #region UI event
    void didPressRenameBtn(GameObject btn)
    {

        // The panel is destroyed before the nickname panel is created, so the two are never shown
        // together.
        Destroy(gameObject);
        CommonUI.createUI<ChangeNicknamePanel>();
    }

    // 退出登陆
    void didPressLogoutBtn(GameObject btn)
    {
        LoginManager.current.logout();
    }
    
    // 关注官方微博
    void didPressFollowUsBtn(GameObject btn)
    {
        string followUrl = "https://www.facebook.com/ExampleGamePage";
        // Opens a fixed external page in the in-app web view.
        Utils.openInAppWeb(followUrl);
    }

    // 常见问题
    void didPressFaqBtn(GameObject btn)
    {
        // 5级没有四级界面未完成故此处替换为评价
        RateAppDialog.show();
        // A rating dialog is shown in place of the FAQ and the panel closes. The return adds
        // nothing, because it is the last statement.
        Destroy(gameObject);
        return;
    }

    // 邀请朋友
    void didPressInviteBtn(GameObject btn)
    {
        // 创建邀请框
        CommonUI.createUI<InvitePanel>();
        // Opening another panel closes this one, which also lowers the menu nesting count through
        // OnDestroy.
        Destroy(gameObject);
    }

    // 绑定手机
    void didPressBindMobileBtn(GameObject btn)
    {
        CommonUI.createUI<BindMobilePanel>();
        Destroy(gameObject);
    }

    public GameObject bottomBarFormal;
    public GameObject bottomBarAnony;

    public UIToggle musicToggle;
    public UIToggle soundEffectToggle;

    #region 修改头像相关内容
    public UILabel nameLabel;
    public UILabel levelLabel;
    public UILabel reputationLabel;
    public GameObject changePhotoBtn;

    public GameObject bigPhotoNode;
    public UITexture bigPhoto;
    public GameObject boardPanel;     // 设置界面详情

    /// <summary>
    /// Holds the photo item currently shown enlarged. It is set by showBigPhoto and cleared after a
    /// change is requested.
    /// </summary>
    public SettingPanelPhotoItem bigPhotoItem;

    void didPressChangePhotoBtn(GameObject btn)
    {
        if (bigPhotoItem != null)
        {
            // Passing false marks this as a replacement rather than a new photo, so the item does
            // not apply the upload response to user info or play the diamond effect.
            bigPhotoItem.uploadPhoto(false);
            bigPhotoItem = null;    // 重置
            bigPhotoNode.SetActive(false);

            boardPanel.SetActive(true);
        }
    }
    #endregion

    public GameObject renameBtn;
    public GameObject logoutBtn;
    public GameObject followUsBtn;
    public GameObject faqBtn;
    public GameObject inviteBtn;     // 邀请按钮
    public GameObject bindMobileBtn;

    /// <summary>
    /// The enlarged view reuses the item's texture, and the settings board is hidden until a photo
    /// change is requested.
    /// </summary>
    public void showBigPhoto(SettingPanelPhotoItem item)
    {
        bigPhotoNode.SetActive(true);
        bigPhotoItem = item;
        bigPhoto.mainTexture = item.photo.mainTexture;

        boardPanel.SetActive(false);
    }
    #endregion

    public void onAutoGpsToggleChange()
    {
        // UIToggle.current is the toggle that raised the change event. Each of the three handlers
        // reads its new value from it.
        bool b = UIToggle.current.value;
        Setting.current.toggleAutoGps(b);
    }
    
    public void onMusicToggleChange()
    {
        bool b = UIToggle.current.value;
        Setting.current.toggleMusic(b);
    }

    public void onSoundEffectToggleChange()
    {
        bool b = UIToggle.current.value;
        Setting.current.toggleSound(b);
    }
}
