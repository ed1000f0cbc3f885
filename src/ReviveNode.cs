/*
 * Runs the revive countdown for a dying player character. startRevive either finishes at once, if
 * the stored due time has already passed, or shows the node and runs the time bar until that due
 * time. Reaching the end of the bar, or paying for a quick revive, both finish through
 * reviveComplete. reviveComplete takes the character out of dying mode and hides this node and its
 * confirm dialog.
 */
using UnityEngine;

public class ReviveNode : MonoBehaviour
{
    protected void Awake()
    {
        // The node starts hidden and is shown only by startRevive, so it stays out of view until a
        // revive is actually running.
        gameObject.SetActive(false);

        UIEventListener.Get(reviveBtn).onClick = didPressReviveBtn;
    }

    // Use this for initialization
    void Start()
    {
    }

    // Update is called once per frame
    void Update()
    {
    }

    public void startRevive()
    {
        // If the due time has already passed, the bar is stopped and the revive finishes at once
        // without the node ever being shown.
        if (Utils.isTimeArrived(UserData.sharedData().resilience.reviveDueTime))
        {
            timebar.stopProgress();
            reviveComplete();
            return;
        }
        gameObject.SetActive(true);
        // The guide bubble is shown only while reviving costs nothing.
        sceneController.reviveGuideBubble.SetActive(isReviveFree());

        // The completion action is assigned before startProgress so that the bar always has a
        // handler when it reaches the due time.
        timebar.onComplete.action = () =>
        {
            reviveComplete();
        };
        timebar.startProgress(UserData.sharedData().resilience.reviveDueTime);
    }

    bool isReviveFree()
    {
        // Level 10 or below revives for free, and level 11 and above pays.
        return UserData.sharedData().basic.level <= 10;
    }

    void reviveComplete()
    {
        sceneController.myCharacter.exitDyingMode();
        AudioPlayer.current.playSound("revive", 1f);
        quickReviveNode.SetActive(false);
        gameObject.SetActive(false);
    }

    public MainSceneController sceneController;
    public TimeBar timebar;
    public GameObject reviveBtn;
    public GameObject quickReviveNode;
    public UILabel reviveDiamondLabel;
    public int reviveDiamond
    {
        get
        {
            // The cost is 0 when there is no bar or the revive is free. Otherwise the time left on
            // the bar is converted into diamonds.
            if (null == timebar)
            {
                return 0;
            }
            if (isReviveFree())
            {
                return 0;
            }
            return Utils.leftTimeToDiamond(this.timebar.leftTime);
        }
    }


    #region UI event
    public void didPressReviveBtn(GameObject btn)
    {
        quickReviveNode.SetActive(true);
        reviveDiamondLabel.text = reviveDiamond.ToString();

        sceneController.reviveGuideBubble.SetActive(false);
    }

    public void didPressQuickReviveConfirmBtn()
    {
        // Without enough diamonds, a warning UI is created, the confirm dialog closes and nothing
        // is sent.
        if (UserData.getDiamond() < reviveDiamond)
        {
            var warning = CommonUI.createUI<NotEnoughMoneyWarning>();
            warning.moneyType = kMoneyType.diamond;

            quickReviveNode.SetActive(false);
            return;
        }
        LoadingPanel.show();
        SocketManager.sharedManager().commitRevive(successInfo =>
            {
                LoadingPanel.remove();
                // Once the server confirms, the stored due time is cleared, the bar is stopped and
                // the revive finishes at once.
                UserData.sharedData().resilience.reviveDueTime = 0;
                quickReviveNode.SetActive(false);
                timebar.stopProgress();
                reviveComplete();
                UserData.sharedData().updateMyInfo(successInfo);
            }, failureInfo =>
            {
                LoadingPanel.remove();
                SocketManager.showFailureOsd(failureInfo);
            });
    }

    public void didPressQuickReviveCancelBtn()
    {
        quickReviveNode.SetActive(false);
    }
    #endregion
}
