/*
 * Detail panel for one tower sub-stage. It lists required and reward props and, for the open
 * stage, offers a complete button that sends the stage to the server. stageItem must be assigned
 * after creation and before Start runs. Awake hides the content and Start reveals it only once it
 * is filled, so a panel without a stage item stays blank. On success the panel updates player
 * data, calls the item's completeStage and destroys itself.
 */
using UnityEngine;
using System.Collections;
using LitJson;

public class TowerStagePanel: MonoBehaviour 
{
    public UIGrid demandContainer;
    public UIGrid rewardContainer;
    public GameObject rewardNode;
    public GameObject completeBtn;
    public GameObject demandItemPrefab;
    public GameObject rewardItemPrefab;
    public GameObject contentNode;
    public GameObject rewardedIcon;
    public UILabel stageLabel;
    public TowerStageItem stageItem;

    protected void Awake() {
        this.contentNode.SetActive(false);
        UIEventListener.Get(this.completeBtn).onClick = didPressCompleteBtn;
    }

    void Start () {
        if (null == this.stageItem) { return; }
        stageLabel.text = string.Format("{0} - {1}", this.stageItem.stageInfo.mainStage, this.stageItem.stageInfo.subStage);
        this.showDemands();
        if (this.stageItem.hasRewards()) {
            this.rewardNode.SetActive(true);
            this.showRewards();
        } else {
            this.rewardNode.SetActive(false);
        }
        // An open stage shows the complete button, disabled until demands are met. A completed
        // stage shows the rewarded icon instead, and a future stage shows neither.
        if (this.stageItem.isOpen()) {
            this.completeBtn.SetActive(true);
            if (!this.canComplete()) {
                CommonUI.enableButton(this.completeBtn, false);
            }
            this.rewardedIcon.SetActive(false);
        } else if (this.stageItem.isCompleted()) {
            this.completeBtn.SetActive(false);
            this.rewardedIcon.SetActive(true);
        } else {
            this.completeBtn.SetActive(false);
            this.rewardedIcon.SetActive(false);
        }
        this.contentNode.SetActive(true);
    }
    
    void Update () {
    }
    
    private void showDemands() {
        if (this.stageItem.stageInfo.demandList == null) { return; }
        // The template is active only while cloning, so the copies come out active; it is hidden
        // again before the grid is repositioned.
        this.demandItemPrefab.SetActive(true);
        for (int i = 0; i < this.stageItem.stageInfo.demandList.Count; i++) {
            GameObject item = NGUITools.AddChild(this.demandContainer.gameObject, this.demandItemPrefab);
            PropItem propItem = item.GetComponent<PropItem>();
            if (propItem != null) {
                propItem.prop = this.stageItem.stageInfo.demandList[i];
                propItem.refresh();
            }
        }
        this.demandItemPrefab.SetActive(false);
        this.demandContainer.Reposition();
    }
    
    private void showRewards() {
        if (this.stageItem.stageInfo.rewardList == null) { return; }
        this.rewardItemPrefab.SetActive(true);
        for (int i = 0; i < this.stageItem.stageInfo.rewardList.Count; i++) {
            GameObject item = NGUITools.AddChild(this.rewardContainer.gameObject, this.rewardItemPrefab);
            PropItem propItem = item.GetComponent<PropItem>();
            if (propItem != null) {
                propItem.prop = this.stageItem.stageInfo.rewardList[i];
                propItem.refresh();
            }
        }
        this.rewardItemPrefab.SetActive(false);
        this.rewardContainer.Reposition();
    }
    
    private bool canComplete() {
        if (!this.stageItem.isOpen()) { return false; }
        // A null or empty demand list needs nothing, so an open stage can then always be
        // completed. Otherwise each demanded prop must be held in enough quantity.
        if (this.stageItem.stageInfo.demandList == null) { return true; }
        foreach (PropInfo propInfo in this.stageItem.stageInfo.demandList) {
            if(!UserData.sharedData().isPropNumEnough(propInfo)) { return false; }
        }
        return true;
    }
    
    private void didPressCompleteBtn(GameObject btn) {
        // This is checked again at press time, when held props may differ from when the panel
        // opened.
        if (!this.canComplete()) { return ; }

        LoadingPanel.show(30f, 1f);
        SocketManager.sharedManager().completeTowerStage(this.stageItem.stageInfo, (Hashtable successInfo) => {
            LoadingPanel.remove();
            UserData.sharedData().updateMyInfo(successInfo);
            this.stageItem.completeStage();
            Destroy(this.gameObject);
        }, (Hashtable failureInfo) => {
            LoadingPanel.remove();
            SocketManager.showFailureOsd(failureInfo);
        });
    }
}
