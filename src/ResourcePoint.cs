/*
 * Places a collectable resource on the map. It loads a model by type, hides itself if its id is
 * already in the user's collected list, and on click walks the local character next to it before
 * requesting collection. A successful reply shows the reward, advances collect quests, records the
 * id as collected and hides the point.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

[System.Serializable]
public class ResourcePointJson {
    public string id;
    public int x;
    public int z;
    public int type;
}

public class ResourcePoint : MonoBehaviour {
    public enum kType {
        tree = 1,
        grass = 2,
        stone = 3,
        water = 4,
    }

    public string pointId;
    public UniquePos uniquePos;
    public kType type;

    public GameObject model;

    void Start() {
        this.initModel();
        // Collection state lives in UserData, so a point collected earlier stays hidden when it is
        // recreated.
        if (this.hasCollected()) {
            this.gameObject.SetActive(false);
        }
    }

    void Update() {
    }

    private void initModel() {
        // The prefab name carries the numeric type, so stone gives ResourcePoint_3; a missing
        // prefab leaves model null.
        string modelFullPath = string.Format("ResourcePoint_{0}", (int)this.type);
        GameObject prefab = CommonUI.loadPrefabFromAssetBundle("Effects", modelFullPath);
        if (prefab != null) {
            this.model = (GameObject)Instantiate(prefab);
            CommonUI.addChild(this.gameObject, this.model);
        }
    }

    private bool hasCollected() {
        List<string> collectedList = UserData.sharedData().collectedResourcePointList;
        if (collectedList.Exists((string collectedId) => {
            return collectedId == this.pointId;
        })) {
            return true;
        }
        return false;
    }

    private void collectResource() {
        LoadingPanel.show(30, 1);
        // The loading panel is removed on both the success and failure paths.
        SocketManager.sharedManager().collectMapResource(this.pointId, (int)this.type, (Hashtable successInfo) => {
            LoadingPanel.remove();
            PropInfo prop = successInfo.valueForKey<PropInfo>("reward", null);
            // Quests advance only when the reply carries a reward, while user info and the
            // collected list update either way.
            if (prop != null) {
                CollectTip tip = CommonUI.createUI<CollectTip>(null, null);
                tip.overlord = this.gameObject;
                tip.prop = prop;
                AudioPlayer.current.playSound("collect");
                ArrayList collectQuests = UserData.sharedData().getQuests(Quest.kType.collect);
                for (int i = 0; i < collectQuests.Count; ++i) {
                    Quest_Collect quest = (Quest_Collect)collectQuests[i];
                    quest.updateProgress(prop);
                }
            }
            UserData.sharedData().updateMyInfo(successInfo, ulong.MaxValue);
            // Adding the id keeps hasCollected true for this point from now on.
            UserData.sharedData().collectedResourcePointList.Add(this.pointId);
            this.gameObject.SetActive(false);
            GuideController.current.triggerBackPackGuide(Guide_BackPack.kStep.collectResource);
        }, (Hashtable failureInfo) => {
            SocketManager.showFailureOsd(failureInfo);
            LoadingPanel.remove();
        });
    }

    private void OnClick() {
        MyCharacter character = MainSceneController.sharedController().myCharacter;
        // Collection starts only once the character stands 1.5 units away, or at once if it is
        // already that close.
        character.moveToTargetSide(this.gameObject, () => {
            this.collectResource();
        });
    }
}
