/*
 * Guild-hall furniture that tracks upgrade energy for the player's own guild. Start waits for the
 * hall controller to finish initialising, then fetches propId, energy and energyMax from the
 * server. Those three fields drive both the collect bubble and the progress panel. A press either
 * collects the energy, when the player is captain and the energy is full, or opens
 * GuildEnergyCollectorPanel to show progress.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class GuildEnergyCollector : FunctionalFurniture
{
    GuildHallController hall;
	int energyPropId = 0;
    int energy = 0;
    int energyMax = 0;
    PropCollectBubble energyBubble;

    // Use this for initialization
    protected override void Start () {
        base.Start();
        showName(Localization.Get("energyCollector"));
        hall = sceneController.GetComponent<GuildHallController>();
        StartCoroutine(initTask());
    }

    // Update is called once per frame
    protected override void Update () {
        base.Update();
    }
    
    IEnumerator initTask()
    {
        // hall is looked up in Start, but its guild data is only usable once initDone is set, so
        // the fetch waits for it.
        yield return new WaitUntil(() => hall != null && hall.initDone);
        fetchEnergy();
    }

    void fetchEnergy()
    {
        // Halls of other guilds get no energy data, and the three fields keep their zero defaults.
        if (!hall.guild.isMyGuild()) {
            return;
        }
        SocketManager.sharedManager().fetchGuildUpgradeEnergy(hall.guild.id, (Hashtable successInfo) => {
            energyPropId = successInfo.valueForKey<int>("propId", 0);
            energy = successInfo.valueForKey<int>("energy", 0);
            energyMax = successInfo.valueForKey<int>("energyMax", 0);
            if (energy >= energyMax && hall.guild.isMeCaptain()) {
                showBubble();
            }

        });
    }

    void showBubble()
    {
        // The guard stops repeated calls from stacking a second bubble.
        if (null == energyBubble) {
            energyBubble = CommonUI.createUI<PropCollectBubble>("GuildEnergyBubble", sceneController.bubbleNode);
            energyBubble.overlord = gameObject;
            energyBubble.prop = new PropInfo(energyPropId, 1);
        }
    }

    void collectEnergy()
    {
        LoadingPanel.show(30);
        SocketManager.sharedManager().collectGuildUpgradeEnergy(hall.guild.id, (Hashtable successInfo) => {
            LoadingPanel.remove();
            // update user prop
            UserData.sharedData().updateMyInfo(successInfo);
            // Energy is reset locally, so with energyMax above zero the next press opens the
            // progress panel instead of collecting again.
            energy = 0;
            if (energyBubble != null) {
                List<PropInfo> collectProp = successInfo.valueForKey<List<PropInfo>>("collectProp", null);
                if (collectProp != null && collectProp.Count > 0) {
                    // The bubble's prop is replaced with the first item the server reports, so
                    // collect() runs with the granted item.
                    energyBubble.prop = collectProp[0];
                }
                energyBubble.collect();
            }
        }, (Hashtable failureInfo) => {
            LoadingPanel.remove();
            SocketManager.showFailureOsd(failureInfo);
        });
    }

	protected override void didPressInMyRoom()
	{
        if (null == hall || !hall.initDone) { return; }
        if (!hall.guild.isMyGuild()) { return; }
        if (energy >= energyMax && hall.guild.isMeCaptain()) {
            collectEnergy();
            AudioPlayer.current.playSound("collect");
        } else {
            GuildEnergyCollectorPanel panel = CommonUI.createUI<GuildEnergyCollectorPanel>();
            panel.progressLabel.text = string.Format("{0}/{1}", energy, energyMax);
            // Guards the division while energyMax is 0. For energy 30 of 120 the label reads
            // "30/120" and the bar is 0.25.
            if (energyMax == 0) {
                panel.progressBar.value = 1.0f;
            } else {
                panel.progressBar.value = (float)energy/(float)energyMax;
            }
            panel.propItem.prop = new PropInfo(energyPropId, 1);
            panel.propItem.refresh();
            AudioPlayer.current.playSound("openPanel");
        }
	}

    protected override void didPressInOtherRoom()
    {
        didPressInMyRoom();
    }
}
