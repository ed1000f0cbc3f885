/*
 * Shows another player's profile card. Start fetches the player's info asynchronously and fills
 * the labels, avatar and photos when it arrives, while friend status decides which of the home,
 * friend and gift buttons appear and whether they start locked. Sponsoring sends a request; on
 * success the card re-checks every lock price against the value from the local character's
 * getAttackPower, plays a coin effect, and advances sponsor quests and a guide flag. The photo
 * items call back into the card to show a large photo.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
public class PlayerCard : MonoBehaviour {
    public string userId;

    public GameObject cardNode;
    public GameObject homeBtn;
    public GameObject giftBtn;
    public GameObject giftLockNode;
    public GameObject giftUnlockNode;
    public GameObject friendBtn;
    public GameObject friendLockNode;
    public GameObject friendUnlockNode;
    public GameObject sponsorBtn;
    public GameObject blameBtn;
    public UILabel nameLabel;
    public UILabel levelLabel;
    public UILabel reputation;
    public UILabel giftPriceLabel;
    public UILabel friendPriceLabel;
    public UILabel moneyLabel;
    public UITexture avatar;
    public GameObject photoItemPrefab;
    [Header("Photo Node")]
    public List<PlayerCardPhotoItem> photoItems = new List<PlayerCardPhotoItem>();
    [Header("Big Photo")]
    public GameObject bigPhotoNode;
    public UITexture bigPhoto;
    public GameObject guideBubble;

    /// <summary>
    /// Null until the fetch in Start answers; refreshDisplay and the photo items read it.
    /// </summary>
    public PlayerInfo playerInfo;
    public int friendUnlockPrice;
    public int giftUnlockPrice;

    /// <summary>
    /// Tap handlers check these flags because a locked button can still be visible.
    /// </summary>
    private bool giftBtnUnlock = false;
    private bool friendBtnUnlock = false;

    protected void Awake() {
        UIEventListener.Get(this.homeBtn).onClick = this.didPressHomeBtn; 
        UIEventListener.Get(this.giftBtn).onClick = this.didPressGiftBtn;
        UIEventListener.Get(this.friendBtn).onClick = this.didPressFriendBtn;
        UIEventListener.Get(this.sponsorBtn).onClick = this.didPressSponsorBtn;
        UIEventListener.Get(this.avatar.gameObject).onClick = this.didPressAvatar;
        UIEventListener.Get(this.blameBtn).onClick = this.didPressBlameBtn;
    }

    void Start() {
        // The callback can run after Start returns, so the labels stay unfilled until it does.
        PlayerCache.sharedCache().fetchPlayerInfo(userId, (PlayerInfo successInfo) => {
            this.playerInfo = successInfo;
            this.refreshDisplay();
        });
        // For a non-friend, the home button is hidden and the friend and gift buttons are shown
        // disabled with their lock nodes and prices. For a friend, home is shown, the friend
        // button is hidden and gift is unlocked.
        if (UserData.sharedData().findFriend(userId) == null) {
            this.homeBtn.SetActive(false);
            this.friendBtn.SetActive(true);
            this.giftBtn.SetActive(true);
            CommonUI.enableButton(this.friendBtn, false);
            CommonUI.enableButton(this.giftBtn, false);
            this.friendLockNode.SetActive(true);
            this.friendUnlockNode.SetActive(false);
            this.giftLockNode.SetActive(true);
            this.giftUnlockNode.SetActive(false);
            this.friendPriceLabel.text = this.friendUnlockPrice.ToString();
            this.giftPriceLabel.text = this.giftUnlockPrice.ToString();
            this.friendBtnUnlock = false;
            this.giftBtnUnlock = false;
        } else {
            this.homeBtn.SetActive(true);
            this.friendBtn.SetActive(false);
            this.giftBtn.SetActive(true);
            this.giftLockNode.SetActive(false);
            this.giftUnlockNode.SetActive(true);
            this.friendBtnUnlock = true;
            this.giftBtnUnlock = true;
        }
        // The guide bubble stays visible until the sponsor success handler sets this guide flag.
        if (!GuideController.current.getGuideFlag(262144L)) {
            this.guideBubble.SetActive(true);
        }
    }

    void Update() {
    }

    void OnDestroy() {
    }

    void refreshDisplay() {
        this.nameLabel.text = playerInfo.nickName;
        this.levelLabel.text = playerInfo.level.ToString();
        this.reputation.text = playerInfo.reputation.ToString();
        CommonUI.loadPlayerAvatar(playerInfo, this.avatar);
        // Each photo item reads playerInfo through its card, so this refresh must follow the
        // assignment in the fetch callback.
        foreach (PlayerCardPhotoItem item in this.photoItems) {
            item.refresh();
        }
    }

    private void didPressSponsorBtn(GameObject obj) {
        // Sponsoring is refused when the local character's getAttackPower value exceeds the coin
        // count from UserData.
        if (MainSceneController.sharedController().myCharacter.getAttackPower() > UserData.getCoin()) {
            OSD.showWarningOsd(Localization.Get("notEnoughCoin"));
            return;
        }
        SocketManager.sharedManager().sponsorPlayer(this.playerInfo.id, (Hashtable info) => {
            UserData.sharedData().updateMyInfo(info, ulong.MaxValue);
            // The updated user info is applied first, so the unlock check sees the new values.
            this.checkUnlockStatus();
            this.StartCoroutine(this.moneyEffectTask());
            // The guide flag is set only on the first successful sponsor, and the bubble is hidden
            // at the same time.
            if (!GuideController.current.getGuideFlag(262144L)) {
                GuideController.current.setGuideFlag(262144L, true);
                this.guideBubble.SetActive(false);
            }
            ArrayList quests = UserData.sharedData().getQuests(Quest.kType.sponsor);
            for (int i = 0; i < quests.Count; ++i) {
                Quest_Sponsor quest = (Quest_Sponsor)quests[i];
                quest.updateSponsor();
            }
        });
    }

    private IEnumerator moneyEffectTask() {
        // The coin effect sits at the sponsor button and is destroyed after three seconds.
        GameObject prefab = CommonUI.loadPrefabFromAssetBundle("Effects", "jinbi01");
        GameObject effect = (GameObject)Instantiate(prefab);
        effect.transform.position = this.sponsorBtn.transform.position;
        GameObject.Destroy(effect, 3.0f);
        // The label appears 1.3 seconds in, with its position and alpha tweens restarted from the
        // beginning, and is hidden one second later.
        yield return new WaitForSeconds (1.3f);

        this.moneyLabel.text = MainSceneController.sharedController().myCharacter.getAttackPower().ToString();
        this.moneyLabel.gameObject.SetActive(true);
        TweenPosition tweenPos = this.moneyLabel.GetComponent<TweenPosition>();
        if (tweenPos != null) {
            tweenPos.enabled = true;
            tweenPos.ResetToBeginning();
            tweenPos.PlayForward();
        }
        TweenAlpha tweenAlpha = this.moneyLabel.GetComponent<TweenAlpha>();
        if (tweenAlpha != null) {
            tweenAlpha.enabled = true;
            tweenAlpha.ResetToBeginning();
            tweenAlpha.PlayForward();
        }
        yield return new WaitForSeconds(1.0f);
        this.moneyLabel.gameObject.SetActive(false);
    }

    private void checkUnlockStatus() {
        // Friends are already fully unlocked by Start, so nothing changes for them.
        if (UserData.sharedData().findFriend(this.userId) != null) {
            return;
        }
        int coin = MainSceneController.sharedController().myCharacter.getAttackPower();
        // Each lock opens when its price is at most the getAttackPower value; for example, a value
        // of 150 opens a friend price of 100 but not a gift price of 200. Unlocks are one-way, and
        // nothing here locks again.
        if (this.friendUnlockPrice <= coin) {
            this.friendLockNode.SetActive(false);
            this.friendUnlockNode.SetActive(true);
            this.friendBtnUnlock = true;
            CommonUI.enableButton(this.friendBtn, true);
        }
        if (this.giftUnlockPrice <= coin) {
            this.giftLockNode.SetActive(false);
            this.giftUnlockNode.SetActive(true);
            this.giftBtnUnlock = true;
            CommonUI.enableButton(this.giftBtn, true);
        }
        foreach (PlayerCardPhotoItem item in this.photoItems) {
            if (item.unlockPrice <= coin) {
                item.unlockPhoto();
            }
        }
    }

    public void showBigPhoto(PlayerCardPhotoItem item) {
        // The card is hidden while the large photo shows, and nothing in this class shows it
        // again. The texture is cleared before the node is activated and is then set to the chosen
        // photo.
        this.cardNode.SetActive(false);
        this.bigPhoto.mainTexture = null;
        this.bigPhotoNode.SetActive(true);
        this.bigPhoto.mainTexture = item.photo.mainTexture;
    }

    private void didPressAvatar(GameObject obj) {
        this.cardNode.SetActive(false);
        this.bigPhoto.mainTexture = null;
        this.bigPhotoNode.SetActive(true);
        this.bigPhoto.mainTexture = this.avatar.mainTexture;
    }

    public void didPressHomeBtn(GameObject btn) {
        MainSceneController.sharedController().goIntoHome(this.playerInfo.id);
    }
        
    public void didPressGiftBtn(GameObject btn) {
        // Taps are ignored while the gift lock is closed.
        if (!this.giftBtnUnlock) {
            return;
        }
        SendGiftPanel giftPanel = CommonUI.createUI<SendGiftPanel>(null, null);
        if (giftPanel != null) {
            giftPanel.playerid = this.userId;
        }
    }

    private void didPressFriendBtn(GameObject btn) {
        if (!this.friendBtnUnlock) {
            return;
        }
        UserData.sharedData().sendFriendRequest(this.userId);
    }

    private void didPressBlameBtn(GameObject btn) {
        OSD osd = OSD.showConfirmOsd(Localization.Get("blamePlayerConfirm"));
        // Confirming closes the dialog and then shows the completion hint.
        osd.btn1Block = (GameObject btn1) => {
            Destroy(osd.gameObject);
            OSD.showHintOsd(Localization.Get("blamePlayerDone"));
        };
    }
}
