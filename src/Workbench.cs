/*
 * A furniture piece that produces props and can be upgraded, with its state held by the server. On
 * Start, for the user's own room, it fetches upgrade and production state, then shows a progress
 * bubble and the matching animation. A press in the user's room picks one action by priority. An
 * upgrade in progress comes first: it is collected when due, otherwise a diamond speed-up is
 * offered. Production is handled the same way, and when neither is running the production panel
 * opens. WorkbenchPanel calls startProduce and startUpgrade, which close that panel on success;
 * finishProduce and finishUpgrade collect the results. Every server call shows the loading overlay
 * and removes it in both callbacks.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class Workbench : FunctionalFurniture
{
    private const string keyActIdle = "Standby";
    private const string keyActProduce = "Work";

    [Header ("Workbench")]
    public bool upgrading;

    /// <summary>
    /// Due times go to Utils.isTimeArrived and Utils.dueTimeToLeftTime. The total times are stored
    /// from the server responses.
    /// </summary>
    public long produceDueTime;
    public long produceTotalTime;
    public long upgradeDueTime;
    public long upgradeTotalTime;
    /// <summary>
    /// Null and a propId of 0 both mean nothing is being produced; see isProducing.
    /// </summary>
    public PropInfo producingProp;
    /// <summary>
    /// Replaced in Start by the manager's list for this workbench's classify.
    /// </summary>
    public List<WorkbenchProduceInfo> produceList = new List<WorkbenchProduceInfo>();

    /// <summary>
    /// Progress bubble made by createBubble; it is destroyed when an upgrade finishes.
    /// </summary>
    private WorkbenchBubble _bubble;
    /// <summary>
    /// Holds the production panel opened by showPropProducePanel. Starting production or an upgrade
    /// destroys that panel and clears this field.
    /// </summary>
    private WorkbenchPanel _producePanel;
    private Animator _animator;

    protected override void Start ()
    {
        base.Start ();

        _animator = model.GetComponent<Animator> ();
        produceList = WorkbenchManager.sharedManager ().getProduceList (classify);

        // Workbenches outside the user's own room never fetch state, so they keep default values
        // and show no bubble or animation change.
        if (isMine ())
        {
            fetchWorkBenchinfo ();
        }
    }

    protected override void Update ()
    {
        base.Update ();
    }

    public bool isProducing ()
    {
        if (producingProp == null)
        {
            return false;
        }
        if (producingProp.propId == 0)
        {
            return false;
        }

        return true;
    }

    private void createBubble ()
    {
        // Each call creates a new bubble. The bubble is given producingProp only while something
        // is being produced.
        _bubble = CommonUI.createUI<WorkbenchBubble> ("WorkbenchBubble", sceneController.bubbleNode);
        _bubble.workbench = this;
        _bubble.overlord = gameObject;
        if (isProducing ())
        {
            _bubble.prop = producingProp;
        }
    }

    #region Interaction Event Response

    protected override void didPressInMyRoom ()
    {
        // Upgrade state is checked first, so the production branch is never reached while
        // upgrading.
        if (upgrading)
        {
            if (Utils.isTimeArrived (upgradeDueTime))
            {
                //升级已完成，直接领取升级
                finishUpgrade (false);
            }
            else
            {
                //升级中，可用钻石加速
                showQuickUpgradeBoard ();
            }
        }
        else if (isProducing ())
        {
            if (Utils.isTimeArrived (produceDueTime))
            {
                //生产已完成，直接领取道具
                finishProduce (false);
            }
            else
            {
                //生产中，可用钻石加速
                showQuickProduceBoard ();
            }
        }
        else
        {
            //显示道具面板
            showPropProducePanel ();
        }
    }

    public void showPropProducePanel ()
    {
        // With an empty produce list, no panel opens and the press does nothing.
        if (produceList.Count > 0)
        {
            _producePanel = CommonUI.createUI<WorkbenchPanel> (null);
            _producePanel.workbench = this;
            AudioPlayer.current.playSound ("openPanel");
        }
    }

    private void showQuickProduceBoard ()
    {
        UseMoneyConfirm confirmBoard = CommonUI.createUI<UseMoneyConfirm> (null);
        confirmBoard.priceType = kMoneyType.diamond;
        // The price shown is computed from the time left when the board opens.
        confirmBoard.price = Utils.leftTimeToDiamond (Utils.dueTimeToLeftTime (produceDueTime));
        confirmBoard.content = Localization.Get ("quickFinishConfirm");
        confirmBoard.confirmText = Localization.Get ("quickFinish");
        confirmBoard.confirmAction = () =>
        {
            // Time left and cost are worked out again at confirm time, because time has passed
            // since the board opened. The diamond check uses this newer cost.
            long leftTime = Utils.dueTimeToLeftTime (produceDueTime);
            int costDiamond = Utils.leftTimeToDiamond (leftTime);
            if (costDiamond > UserData.sharedData ().basic.diamond)
            {
                CommonUI.createUI<NotEnoughMoneyWarning> (null).moneyType = kMoneyType.diamond;
            }
            else
            {
                finishProduce (true);
            }
        };
    }

    private void showQuickUpgradeBoard ()
    {
        UseMoneyConfirm confirmBoard = CommonUI.createUI<UseMoneyConfirm> (null);
        confirmBoard.priceType = kMoneyType.diamond;
        confirmBoard.price = Utils.leftTimeToDiamond (Utils.dueTimeToLeftTime (upgradeDueTime));
        confirmBoard.content = Localization.Get ("quickFinishConfirm");
        confirmBoard.confirmText = Localization.Get ("quickFinish");
        confirmBoard.confirmAction = () =>
        {
            long leftTime = Utils.dueTimeToLeftTime (upgradeDueTime);
            int costDiamond = Utils.leftTimeToDiamond (leftTime);
            if (costDiamond > UserData.sharedData ().basic.diamond)
            {
                CommonUI.createUI<NotEnoughMoneyWarning> (null).moneyType = kMoneyType.diamond;
            }
            else
            {
                finishUpgrade (true);
            }
        };
    }

    #endregion

    #region Logic
    private void fetchWorkBenchinfo ()
    {
        SocketManager.sharedManager ().
            fetchWorkbenchInfo (this, 
            
            (Hashtable successInfo) =>
            {
                // Unity overloads == so that a destroyed component compares equal to null. If the
                // workbench was destroyed before the reply arrived, the callback returns.
                if (null == this)
                {
                    return;
                }
                upgrading = successInfo.valueForKey<bool> ("upgrading", false);
                upgradeDueTime = successInfo.valueForKey<long> ("upgradeDueTime", 0);
                // The total times are read as int and widened into the long fields; missing keys
                // give 0.
                upgradeTotalTime = successInfo.valueForKey<int> ("upgradeTotalTime", 0);
                produceDueTime = successInfo.valueForKey<long> ("produceDueTime", 0);
                produceTotalTime = successInfo.valueForKey<int> ("produceTotalTime", 0);
                producingProp = successInfo.valueForKey<PropInfo> ("producingProp", null);
                // A bubble appears whenever there is an upgrade or production to track.
                if (upgrading || isProducing ())
                {
                    createBubble ();
                }
                if (isProducing ())
                {
                    playProduceAct ();
                }
                else
                {
                    playIdleAct ();
                }
                return;
            }, null);
    }

    public void startProduce (PropInfo prop)
    {
        LoadingPanel.show ();

        SocketManager.sharedManager ().
            startWorkbenchProduce (this, 
                prop.propId, 

                (Hashtable successInfo) =>
                {
                    // The whole response goes to UserData.updateMyInfo before the local fields are
                    // set from its dueTime and totalTime.
                    UserData.sharedData ().updateMyInfo (successInfo);
                    produceDueTime = successInfo.valueForKey<long> ("dueTime", 0);
                    produceTotalTime = successInfo.valueForKey<long> ("totalTime", 0);
                    // The prop chosen in the panel becomes producingProp, so isProducing turns
                    // true when its propId is not zero.
                    producingProp = prop;

                    if (_producePanel != null)
                    {
                        Destroy (_producePanel.gameObject);
                        _producePanel = null;
                    }

                    createBubble ();
                    playProduceAct ();
                    AudioPlayer.current.playSound ("startProduce");

                    GuideController.current.triggerPutFurnitureGuide (Guide_PutFurniture.kStep.finishProduce, _bubble);

                    // getQuests is asked for produce quests only, so each entry is cast to
                    // Quest_Produce and told which prop was started.
                    var questList = UserData.sharedData ().getQuests (Quest.kType.produce);
                    for (int i = 0; i < questList.Count; i++)
                    {
                        Quest_Produce q = (Quest_Produce)questList [i];
                        q.updateProgress (prop.propId);
                    }
                    sceneController.questNode.refreshQuestItems ();

                    LoadingPanel.remove ();
                },
            (Hashtable failureInfo) =>
                {
                    SocketManager.showFailureOsd (failureInfo);
                    LoadingPanel.remove ();
                }
            );
    }

    private void finishProduce (bool quick)
    {
        LoadingPanel.show ();

        SocketManager.sharedManager ().
            finshWorkbenchProduce (this,
                quick,

                (Hashtable successInfo) =>
                {
                    UserData.sharedData ().updateMyInfo (successInfo);
                    var collectProps = successInfo.valueForKey<List<PropInfo>> ("collectProps", null);
                    // The bubble's collect animation runs only when the server reports at least
                    // one collected prop and a bubble exists.
                    if (collectProps.Count > 0 && _bubble != null)
                    {
                        _bubble.collect ();
                    }

                    // Collected props can complete submit quests, so each one's goals are checked
                    // again.
                    var questList = UserData.sharedData ().getQuests (Quest.kType.submit);
                    for (int i = 0; i < questList.Count; i++)
                    {
                        Quest_Submit q = (Quest_Submit)questList [i];
                        q.checkGoals ();
                    }
                    sceneController.questNode.refreshQuestItems ();

                    GuideController.current.triggerPutFurnitureGuide (Guide_PutFurniture.kStep.pressEditBtn, sceneController.editBtn);

                    // Clearing producingProp makes isProducing false, so the next press opens the
                    // production panel.
                    producingProp = null;
                    playIdleAct ();
                    AudioPlayer.current.playSound ("collect");

                    LoadingPanel.remove ();
                },
            (Hashtable failureInfo) =>
                {
                    SocketManager.showFailureOsd (failureInfo);
                    LoadingPanel.remove ();
                }
            );
    }

    public void startUpgrade ()
    {
        LoadingPanel.show ();

        SocketManager.sharedManager ().
            startWorkbenchUpgrade (this,
                (Hashtable successInfo) =>
                {
                    UserData.sharedData ().updateMyInfo (successInfo);
                    upgradeDueTime = successInfo.valueForKey<long> ("dueTime", 0);
                    upgradeTotalTime = successInfo.valueForKey<long> ("totalTime", 0);
                    upgrading = true;

                    if (_producePanel != null)
                    {
                        Destroy (_producePanel.gameObject);
                        _producePanel = null;
                    }

                    createBubble ();
                    AudioPlayer.current.playSound ("startUpgradeWorkbench");

                    LoadingPanel.remove ();
                },
            (Hashtable failureInfo) =>
                {
                    SocketManager.showFailureOsd (failureInfo);
                    LoadingPanel.remove ();
                },
            false);
    }

    private void finishUpgrade (bool quick)
    {
        LoadingPanel.show ();

        SocketManager.sharedManager ().
            finishWorkbenchUpgrade (this,
                quick,

                (Hashtable successInfo) =>
                {
                    UserData.sharedData ().updateMyInfo (successInfo);
                    upgrading = false;
                    // A finished upgrade moves furnitureId up by one; for example, 1201 becomes
                    // 1202.
                    furnitureId++;

                    // The server's new room luxury value, 0 when missing, is passed to the scene
                    // controller together with this object.
                    int roomLuxury = successInfo.valueForKey<int> ("roomLuxury", 0);
                    sceneController.refreshLuxury (roomLuxury, gameObject);

                    // Upgrade progress no longer needs showing once the upgrade is complete.
                    if (_bubble != null)
                    {
                        Destroy (_bubble.gameObject);
                    }

                    showUpgradeEffect ();

                    AudioPlayer.current.playSound ("completeUpgradeWorkbench");

                    LoadingPanel.remove ();
                },
            (Hashtable failureInfo) =>
                {
                    SocketManager.showFailureOsd (failureInfo);
                    LoadingPanel.remove ();
                }
            );
    }
    #endregion

    #region Animation

    private void playProduceAct ()
    {
        // The model may have no Animator, in which case no animation plays.
        if (_animator != null)
        {
            _animator.Play (keyActProduce);
        }
    }

    private void playIdleAct ()
    {
        if (_animator != null)
        {
            _animator.Play (keyActIdle);
        }
    }
    #endregion
}
