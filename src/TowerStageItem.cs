/*
 * One sub-stage marker in the tower scene. It derives its state by comparing stageInfo with the
 * controller's current main stage, sub-stage and completed flag. refresh turns that state into
 * visuals: an arrow on the open stage, a not-completed effect, and a chest on unfinished stages
 * with rewards. Clicking walks the player to an open stage, then shows a TowerStagePanel.
 * completeStage plays effects, optionally runs the chest and reward panel, then advances the
 * controller.
 */
using UnityEngine;
using System;
using System.Linq;
using DG.Tweening;

public class TowerStageItem: MonoBehaviour 
{
    public TowerStageInfo stageInfo;
    public TowerSceneController sceneController;
    public Transform modelTrans;
    public GameObject arrow;
    public GameObject rewardChest;

    protected void Awake() {
    }

    void Start () {
    }
    
    void Update () {
    }
    
    public void refresh() {
        if (this.isOpen()) {
            showArrow();
        } else {
            hideArrow();
        }
        
        if (this.isCompleted()) {
            hideNotCompletedEffect();
            hideRewardChest();
        } else {
            showNotCompletedEffect();
            if (this.hasRewards()) {
                this.showRewardChest();
            }
        }
    }
    
    public Vector3 getStandPos() {
        Vector3 pos = transform.position;
        // The stand point is 0.8 units toward negative z from the item.
        pos.z -= 0.8f;
        return pos;
    }

    void OnClick() {
        // Clicks are ignored while the player is still walking.
        if (this.sceneController.me.isMoving) { return; }
        if (this.isOpen()) {
            this.sceneController.me.moveToPos(this.getStandPos(), () => {
                this.hideArrow();
                this.showStagePanel();
            });
        } else if (this.isCompleted()) {
            showStagePanel();
        } else {
            showStagePanel();
        }
    }
    
    private void showStagePanel() {
        TowerStagePanel panel = CommonUI.createUI<TowerStagePanel>();
        panel.stageItem = this;
    }
    
    public bool isCompleted() {
        // Stages compare by main stage, then sub-stage. With the current stage at 2-3, stage 2-2
        // is completed, while 2-3 and 3-1 are not. A completed tower marks every stage completed.
        if (sceneController.completed) { return true; }
        if (stageInfo.mainStage > sceneController.curMainStage || (stageInfo.mainStage == sceneController.curMainStage && stageInfo.subStage >= sceneController.curSubStage)) {
            return false;
        } else {
            return true;
        }
    }
    
    public bool isOpen() {
        // Only the exact current stage is open, and none is open once the tower is completed.
        if (sceneController.completed) { return false; }
        if (stageInfo.mainStage == sceneController.curMainStage && stageInfo.subStage == sceneController.curSubStage) {
            return true;
        } else {
            return false;
        }
    }
    
    public bool hasRewards() {
        if (this.stageInfo.rewardList != null && this.stageInfo.rewardList.Count > 0) {
            return true;
        } else {
            return false;
        }
    }
    
    public void openStage() {
        showArrow();
    }
    
    private void openNextStage() {
        // A sub-stage number equal to the list length ends the main stage and refetches from the
        // server. Otherwise curSubStage is advanced and stageItems[subStage] opens. With
        // sub-stages counted from 1, this is the next item: finishing 2 of 4 opens the third.
        if (this.stageInfo.subStage == sceneController.stageList.Count) {
            sceneController.loadNextMainStage();
        } else {
            sceneController.curSubStage++;
            TowerStageItem item = this.sceneController.stageItems[this.stageInfo.subStage];
            if (item != null) {
                // openStage only shows the arrow; isOpen now reads the advanced curSubStage, so a
                // click treats this item as open.
                item.openStage();
            }
        }
    }
    
    public void completeStage() {
        showCompleteEffect();
        hideNotCompletedEffect();
        AudioPlayer.current.playSound("completeQuest");
        if (hasRewards()) {
            openRewardChest();
        } else {
            openNextStage();
        }
    }
    
    private void showArrow() {
        // The arrow is instantiated on first use and only toggled afterwards; a missing prefab
        // leaves it absent.
        if (null == arrow) {
            GameObject prefab = CommonUI.loadPrefabFromAssetBundle("Effects", "GuideArrow");
            if (prefab != null) {
                arrow = UnityEngine.Object.Instantiate(prefab);
                CommonUI.addChild(this.gameObject, arrow);
            }
        } else {
            this.arrow.SetActive(true);
        }
    }
    
    private void hideArrow() {
        if (this.arrow != null) {
            this.arrow.SetActive(false);
        }
    }
    
    private void showRewardChest() {
        if (null == this.rewardChest) {
            GameObject prefab = CommonUI.loadPrefabFromAssetBundle("Others", "RewardChest");
            if (null == prefab) { return; }
            this.rewardChest = UnityEngine.Object.Instantiate(prefab);
            CommonUI.addChild(this.gameObject, this.rewardChest);
        } else {
            this.rewardChest.SetActive(true);
        }
    }
    
    private void hideRewardChest() {
        if (this.rewardChest != null) {
            this.rewardChest.SetActive(false);
        }
    }
    
    private void showNotCompletedEffect() {
        // The first child of modelTrans is treated as the not-completed effect; with no model or
        // no children nothing changes.
        if (modelTrans != null && modelTrans.GetChildCount() > 0) {
            Transform notCompletedEffect = modelTrans.GetChild(0);
            if (notCompletedEffect != null) {
                notCompletedEffect.gameObject.SetActive(true);
            }
        }
    }
    
    private void hideNotCompletedEffect() {
        if (modelTrans != null && modelTrans.GetChildCount() > 0) {
            Transform notCompletedEffect = modelTrans.GetChild(0);
            if (notCompletedEffect != null) {
                notCompletedEffect.gameObject.SetActive(false);
            }
        }
    }
    
    private void showCompleteEffect() {
        GameObject prefab = CommonUI.loadPrefabFromAssetBundle("Effects", "BuyFurniture");
        if (null == prefab) { return; }
        GameObject buyFurniture = UnityEngine.Object.Instantiate(prefab);
        CommonUI.addChild(this.gameObject, buyFurniture);
        // The effect instance removes itself after two seconds.
        UnityEngine.Object.Destroy(buyFurniture, 2f);
    }
    
    private void openRewardChest() {
        // rewardChest must exist here; refresh creates it for an unfinished stage with rewards.
        // The chest shakes for one second before the reward panel opens, and that panel's OK
        // advances the stage.
        Tweener open = rewardChest.transform.DOShakeRotation(1, 5, 20, 90);
        open.SetEase (Ease.Linear);
        open.OnComplete (() => {
            hideRewardChest();
            RewardResultPanel rt = CommonUI.createUI<RewardResultPanel>();
            rt.rewards = stageInfo.rewardList;
            rt.okAction = () => {
                openNextStage();
            };
        });
    }
    
}
