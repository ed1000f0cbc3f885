/*
 * Daily-reward furniture in the guild hall. After the hall initialises, it shows a money bubble if
 * the guild is the player's own and UserData's guildCanGetDailyReward flag is set. A press while
 * the flag is set claims the reward, clears the flag, and turns the bubble into a "+amount" label
 * with a gold effect. Otherwise a press opens GuildDailyRewardPanel for the guild's level.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class GuildRewarder : FunctionalFurniture
{
    GuildHallController hall;
    FurnitureBubble rewardBubble;

    // Use this for initialization
    protected override void Start () {
        base.Start();
        showName(Localization.Get("rewarder"));
        hall = sceneController.GetComponent<GuildHallController>();
        StartCoroutine(initTask());
        NotificationCenter.DefaultCenter().addObserver(this, "didQuitGuild", didRecvNotify_didQuitGuild);
    }

    // Update is called once per frame
    protected override void Update () {
        base.Update();
    }

    IEnumerator initTask()
    {
        yield return new WaitUntil(() => hall != null && hall.initDone);
        if (hall.guild.isMyGuild() && UserData.sharedData().guildCanGetDailyReward) {
            showRewardBubble();
        }
    }

    protected override void OnDestroy()
    {
        base.OnDestroy();
        NotificationCenter.DefaultCenter().removeObserver(this);
    }

    public void showRewardBubble()
    {
        rewardBubble = CommonUI.createUI<FurnitureBubble>("MoneyBubble", sceneController.bubbleNode);
        rewardBubble.overlord = gameObject;
    }

    void showCollectMoneyEffect()
    {
        // If the effect prefab fails to load, the claim still completes, just with no animation.
        GameObject obj = Resources.Load("Prefab/Component/MoneyFlyEffect") as GameObject;
        if (null == obj) {return;}
        GameObject effObj = NGUITools.AddChild(UICamera.mainCamera.gameObject, obj);
        CommonUI.uiLayOnObj(effObj, this.gameObject);
        MoneyFlyEffect eff = effObj.GetComponent<MoneyFlyEffect>();
        if (eff != null) {
            eff.emitterType = MoneyFlyEffect.kEmitterType.gold;
            // The attractor sits on the coin icon, so the effect runs from this furniture toward
            // it.
            eff.attractor.transform.position = RoomSceneController.sharedController().moneyNode.coinIcon.transform.position;
        }
    }

	protected override void didPressInMyRoom()
	{
        if (null == hall || !hall.initDone) { return; }
        if (!hall.guild.isMyGuild()) { return; }

        if (UserData.sharedData().guildCanGetDailyReward) {
            LoadingPanel.show(30);
            SocketManager.sharedManager().collectGuildDailyReward(hall.guild.id, (Hashtable successInfo) => {
                LoadingPanel.remove();
                // The flag is cleared first, so a second press opens the info panel instead of
                // claiming again.
                UserData.sharedData().guildCanGetDailyReward = false;
                Loom.QueueOnMainThread(()=>{
                    // update user money
                    UserData.sharedData().updateMyInfo(successInfo);
                }, 1f);
                // Without a bubble the claim still stands and the money update is already queued;
                // only the visual feedback is skipped.
                if (null == rewardBubble) { return; }
                int collectMoney = successInfo.valueForKey<int>("collectMoney", 0);
                // A collectMoney of 250 makes the bubble read "+250"; a missing key shows "+0".
                rewardBubble.textLabel.text = string.Format("+{0}", collectMoney);
                rewardBubble.removeSelf(true);
                rewardBubble = null;
                showCollectMoneyEffect();
            }, (Hashtable failureInfo) => {
                LoadingPanel.remove();
                SocketManager.showFailureOsd(failureInfo);
            });
        } else {
            GuildDailyRewardPanel panel = CommonUI.createUI<GuildDailyRewardPanel>();
            // GuildDailyRewardPanel reads guildLevel in its Start, so it must be set in the same
            // frame the panel is created.
            panel.guildLevel = hall.guild.level;
            AudioPlayer.current.playSound("openPanel");
        }
	}

    protected override void didPressInOtherRoom()
    {
        didPressInMyRoom();
    }

    void didRecvNotify_didQuitGuild(Notification noti)
    {
        if (null == hall || !hall.initDone) { return; }
        if (!hall.guild.isMyGuild() && rewardBubble != null) {
            Destroy(rewardBubble.gameObject);
        }
    }
}
