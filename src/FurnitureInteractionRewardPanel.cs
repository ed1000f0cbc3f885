/*
 * Reward chest panel shown after a furniture interaction. Tapping a chest plays its tween, then
 * switches to the opened sprite with an effect and reports completion to the server. The returned
 * prop is then shown in a RewardResultPanel and this panel closes.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using System;
using DG.Tweening;

public class FurnitureInteractionRewardPanel : MonoBehaviour {
    public GameObject chestBoard;

    /// <summary>
    /// Chest tier from 1 to 3, used to build both the closed and the opened sprite names.
    /// </summary>
    [Range(1, 3)]
    public int rewardChest;

    public List<UISprite> chests;

	// Use this for initialization
	void Start () {
        foreach (var chest in chests) {
            chest.spriteName = string.Format("rewardChest_{0}", rewardChest); 
            UIEventListener.Get(chest.gameObject).onClick = delegate(GameObject go) {
                // Touch is blocked for two seconds so the chest cannot be tapped again while it
                // animates.
                DisableTouch.begin(2.0f);
                DOTweenAnimation tween = chest.GetComponent<DOTweenAnimation>(); 
                tween.DORestart(); 
                var aniTween = tween.GetTweens(); 
                // Uses the first tween of the chest's DOTweenAnimation, so each chest needs at
                // least one tween.
                aniTween[0].OnComplete(delegate() { 
                    showChestOpenEffect(chest); 
                    completeInteraction();    
                });
            };
        }
	}
	
	// Update is called once per frame
	void Update () {
	    
	}

    void showChestOpenEffect(UISprite chest) {
        chest.spriteName = string.Format("rewardChest_{0}_open", rewardChest); 
        var prefab = CommonUI.loadPrefabFromAssetBundle("Effects", "baoxiangkaiqi");
        if (prefab == null) {
            Debug.LogError("chest open effect prefab is null");
            return;
        }
        var go = NGUITools.AddChild(chest.gameObject, prefab);
    }

    void completeInteraction() {
        LoadingPanel.show();
        SocketManager.sharedManager().completeUserInteraction(delegate(Hashtable successInfo) {
            LoadingPanel.remove();
            UserData.sharedData().updateMyInfo(successInfo, ulong.MaxValue);
            
            // Clears the interacting flag and stops the main scene's progress bar.
            UserData.sharedData().isInteracting = false;
            MainSceneController.sharedController().interactionBar.stopProgress();

            int propId = successInfo.valueForKey<int>("propId");
            int propCnt = successInfo.valueForKey<int>("propCnt");

            var propList = new List<PropInfo>();
            propList.Add(new PropInfo(propId, propCnt));
            // The result panel appears half a second later. The this != null check skips Destroy
            // if the panel was already destroyed in the meantime.
            Utils.runAfterDelay(delegate() {
                var panel = CommonUI.createUI<RewardResultPanel>();
                panel.rewards = propList;
                if (this != null) {
                    Destroy(gameObject);
                }
            }, 0.5f);
        }, delegate(Hashtable failureInfo) { 
            LoadingPanel.remove();
            SocketManager.showFailureOsd(failureInfo);
            Destroy(gameObject);
        });
    }
}
