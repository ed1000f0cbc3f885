/*
 * Runs the tower scene. A server fetch gives the current main stage, sub-stage, completion flag
 * and sub-stage list, which are mapped onto a fixed set of scene stage items. initTask loads this
 * under a cloud mask, fills the items, sets up the player's model and position, then uncovers.
 * Stage items read curMainStage, curSubStage and completed from here. They call loadNextMainStage
 * after the last sub-stage, which refetches and either shows the completion dialog or rebuilds the
 * stages behind the mask.
 */
using UnityEngine;
using System;
using System.Collections;
using System.Collections.Generic;
using DG.Tweening;

/// <summary>
/// demandList holds props the player must have to complete a sub-stage; a non-empty rewardList is
/// handed out through the reward chest.
/// </summary>
[Serializable]
public class TowerStageInfo 
{
    public int mainStage;
    public int subStage;
    public List<PropInfo> demandList;
    public List<PropInfo> rewardList;
}

public class TowerSceneController: MonoBehaviour {
    
    public GameObject scene;
    public Player me;
    
    // Hard-Code
    public Transform startPoint;

    public MoveableCamera gameCamera;
    
    //// Stage
    public List<TowerStageItem> stageItems;
    public GameObject stageItemModelNode;
    
    //// UI
    [Header("UI")]
    private CloudMask cloudMask;
    public GameObject leaveBtn;
    public GameObject completeDialog;
    public UILabel mainStageLabel;
    
    //// Dynamic Load Data
    [Header("Dynamic Load")]
    public int curMainStage;
    public int curSubStage;
    public bool completed;
    public List<TowerStageInfo> stageList;

    protected void Awake() {
        UIEventListener.Get(leaveBtn).onClick = didPressLeaveBtn;
    }

    void Start () {
        StartCoroutine(initTask());
    }
    
    void Update () {
    }
    
    public void loadNextMainStage() {
        StartCoroutine(loadNextMainStageTask());
    }
    
    private IEnumerator initTask() {
        this.cloudMask = CloudMask.createCloud(true);
        yield return StartCoroutine(this.fetchTowerInfo());
        if (this.stageList != null) {
            this.initStageItems(this.stageList);
        }
        
        //// Model
        CareerInfo career = UserData.sharedData().currentCareer;
        this.me.model.initModel(career.getModelId(UserData.getSex()), career.color);
        me.nameBoard.name = string.Format("Nameboard-me");
        me.nameBoard.playerNameLabel.text = null;

        //// Pos
        configMyPosition();
        this.cloudMask.uncoverScreen();
    }
    
    private IEnumerator loadNextMainStageTask() {
        yield return StartCoroutine(this.fetchTowerInfo());
        if (this.completed) {
            this.completeDialog.SetActive(true);
        } else {
            this.cloudMask.coverScreen();
            // Rebuilding only once the mask reports covered hides the stage swap from view.
            yield return new WaitUntil(() => {
                return this.cloudMask.isCovered;
            });
            if (this.stageList != null) {
                this.initStageItems(this.stageList);
            }
            //// Pos
            configMyPosition();
            this.cloudMask.uncoverScreen();
        }
    }
    
    private IEnumerator fetchTowerInfo() {
        // Both callbacks set done, so the wait also ends on failure; the fields then keep their
        // earlier values and callers carry on with them.
        bool done = false;
        LoadingPanel.show(30f, 1f);
        SocketManager.sharedManager().fetchTowerInfo((Hashtable successInfo) => {
            LoadingPanel.remove();
            this.curMainStage = successInfo.valueForKey<int>("curMainStage", 0);
            this.curSubStage = successInfo.valueForKey<int>("curSubStage", 0);
            this.completed = successInfo.valueForKey<bool>("completed", false);
            this.stageList = successInfo.valueForKey<List<TowerStageInfo>>("stageList");
            done = true;
        }, (Hashtable failureInfo) => {
            LoadingPanel.remove();
            SocketManager.showFailureOsd(failureInfo);
            done = true;
        });

        yield return new WaitUntil(() => {
            return done;
        });
    }
    
    private void configMyPosition() {
        // Sub-stage 1 starts at the fixed start point whether or not the tower is completed.
        if (this.curSubStage == 1) {
            this.me.transform.position = this.startPoint.position;
        } else {
            TowerStageItem curStageItem = null;
            if (this.completed) {
                // On a completed tower the player stands at the current sub-stage's own item; for
                // example, curSubStage 4 uses stageItems[3].
                if (this.stageItems.Count >= this.curSubStage) {
                    curStageItem = this.stageItems[this.curSubStage - 1];
                }
            } else {
                // Otherwise the player stands at the previous, finished item: curSubStage 3 uses
                // stageItems[1], the second item. If no item matches, the position stays as it
                // was.
                if (curSubStage <= this.stageItems.Count && curSubStage > 1) {
                    curStageItem = this.stageItems[curSubStage - 2];
                }
            }

            if (curStageItem != null) {
                this.me.transform.position = curStageItem.getStandPos();
            }
        }
        // The camera is moved to the player in every branch, even when the position did not
        // change.
        this.gameCamera.moveCameraToObj(this.me.gameObject);
    }
    
    private void initStageItems(List<TowerStageInfo> stageList) {
        if (stageList == null) { return; }
        // Items past the end of stageList are hidden. Item i takes entry i and child i of
        // stageItemModelNode, so that node needs a child for every filled item. modelTrans is set
        // before refresh because refresh toggles its first child.
        for (int i = 0; i < this.stageItems.Count; i++) {
            TowerStageItem stageItem = this.stageItems[i];
            if (stageList.Count > i) {
                TowerStageInfo stageInfo = stageList[i];
                stageItem.stageInfo = stageInfo;
                stageItem.modelTrans = this.stageItemModelNode.transform.GetChild(i);
                stageItem.refresh();
                stageItem.gameObject.SetActive(true);
            } else {
                stageItem.gameObject.SetActive(false);
            }
        }
    }
    
    private void didPressLeaveBtn(GameObject btn) {
        cloudMask.coverScreen(() => {
            Director.replaceScene("MainScene");
        }); 
    }

}
