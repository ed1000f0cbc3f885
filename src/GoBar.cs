/*
 * Drives a progress bar toward a distance goal and the reward it unlocks. reload asks the server
 * for the current distance, the goal, the number of rewards already claimed and the cube amount of
 * each reward, then fills the bar. The cube bubble is shown only when the goal is reached and
 * fewer than three rewards have been claimed. Pressing the bubble or the bar in that state claims
 * the reward; otherwise it opens a GoPanel with the award progress and stops the player's
 * character.
 */
using UnityEngine;
using System.Collections.Generic;
    
public class GoBar : MonoBehaviour {
    /// <summary>
    /// Number of rewards that can be claimed, also passed to GoPanel for its n/max label.
    /// </summary>
    private const int awardCntMax = 3;

    public UIProgressBar progressBar;
    public UILabel regionLabel;
    public UISprite cubeBubble;

    /// <summary>
    /// These fields are filled from reload's server response and updated locally after a claim.
    /// </summary>
    private List<int> awardCubeList;

    private int distance;
    private int distanceMax;
    private int awardCnt;

    protected void Awake()
    {
        // The bubble gets its own listener, while clicks on the bar's own collider arrive through
        // OnClick; both lead to didPressBar.
        UIEventListener.Get(cubeBubble.gameObject).onClick = go => {
            didPressBar();
        };
    }

	void Start () {}
	
	void Update () {}

    public void reload() {
        SocketManager.sharedManager().fetchGoDistance(successInfo => {
                                                          distance = successInfo.valueForKey<int>("distance");
                                                          distanceMax = successInfo.valueForKey<int>("distanceMax");
                                                          awardCnt = successInfo.valueForKey<int>("awardCnt");
                                                          awardCubeList = successInfo.valueForKey<List<int>>("awardCubeList");
                                                          
                                                          // A zero goal is replaced by the current distance,
                                                          // e.g. distance 500 with goal 0 becomes 500/500, a
                                                          // full bar.
                                                          if(distanceMax == 0) { //protect the corner case
                                                              distanceMax = distance;
                                                          }
                                                          // The float cast keeps the ratio fractional: 300 of
                                                          // 1000 gives 0.3.
                                                          progressBar.value = (float)distance / distanceMax;

                                                          if(distance >= distanceMax && awardCnt < awardCntMax) {
                                                              cubeBubble.enabled = true;
                                                          } else {
                                                              cubeBubble.enabled = false;
                                                          }
                                                      }, null);

        // This runs at once, without waiting for the distance response.
        regionLabel.text = CommonInfo.getRegionName(LocationManager.current.regionId);
    }

    void OnClick() {
        didPressBar();
    }

    void didPressBar() {
        // Same condition that enables the bubble in reload.
        if(distance >= distanceMax && awardCnt < awardCntMax) {
            LoadingPanel.show(30.0f, 1.0f);
            SocketManager.sharedManager().finishGo(successInfo => {
                                                       LoadingPanel.remove();

                                                       int awardCubeCnt = successInfo.valueForKey<int>("awardCube");
                                                       // The local count and distance are updated here so
                                                       // the bar empties and the bubble stays hidden
                                                       // without another reload; distanceMax keeps its old
                                                       // value.
                                                       awardCnt++;
                                                       UserData.sharedData().updateMyInfo(successInfo, ulong.MaxValue);

                                                       cubeBubble.enabled = false;

                                                       distance = 0;
                                                       progressBar.value = 0;

                                                       //show fx
                                                       CollectTip tip = CommonUI.createUI<CollectTip>(null, null);
                                                       // The tip is parented under the bar and placed 100
                                                       // units below it at half scale.
                                                       CommonUI.addChild(gameObject, tip.gameObject);
                                                       tip.transform.localPosition = new Vector3(0.0f, -100.0f, 0.0f);
                                                       tip.transform.localScale = new Vector3(0.5f, 0.5f, 0.5f);

                                                       tip.prop = new PropInfo((int)PropInfo.kPropId.cube, awardCubeCnt);

                                                       showCollectCubeEffect();
                                                   }, 
                                                   failureInfo => {
                                                       LoadingPanel.remove();
                                                       SocketManager.showFailureOsd(failureInfo);
                                                   });
        } else {
            GoPanel panel = CommonUI.createUI<GoPanel>(null, null);
            panel.awardCnt = awardCnt;
            panel.awardCntMax = awardCntMax;
            panel.awardCubeList = awardCubeList;

            MainSceneController.sharedController().myCharacter.stopMove(false);
        }
    }

    private void showCollectCubeEffect() {
        GameObject prefab = Resources.Load("Prefab/Component/MoneyFlyEffect") as GameObject;
        // If the prefab cannot be loaded, no effect is shown.
        if(null == prefab) {
            return;
        }

        GameObject fxObj = NGUITools.AddChild(UICamera.mainCamera.gameObject, prefab);
        fxObj.transform.position = cubeBubble.transform.position;
        MoneyFlyEffect fx = fxObj.GetComponent<MoneyFlyEffect>();
        if(fx != null) {
            fx.emitterType = MoneyFlyEffect.kEmitterType.cube;
            // The cubes fly from the bubble toward the cube icon of the money display.
            fx.attractor.transform.position = MainSceneController.sharedController().moneyNode.cubeIcon.transform.position;
        }
    }
}
