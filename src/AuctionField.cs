/*
 * Turns an auction lot on the map into a clickable marker and lets its winner start a building on
 * it. Start loads a model and sizes the collider for the lot's size. It then runs a time bar
 * through the auction's start and due times, which shows and hides the sale effect. If this lot is
 * the auction recorded in the user's estate, it is highlighted; after a successful bid a bubble is
 * added and a guide step is triggered. A click refetches the auction and either opens an
 * AuctionFieldCard or, for the winner of an ended auction, enters inspect mode. That mode offers a
 * BuildingCreatePanel linked back to this field, where startBuild commits the building and retires
 * the lot.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class AuctionField :
    MonoBehaviour
{
    /// <summary>
    /// Read by every method here for size, times and id; OnClick replaces it with the server's copy
    /// on each successful fetch.
    /// </summary>
    public AuctionInfo auctionInfo;
    public TimeBar timebar;
    /// <summary>
    /// Assigned in initModel from the model's "sale_effect" child; the time bar callbacks toggle it
    /// later.
    /// </summary>
    public GameObject saleBubble;
    /// <summary>
    /// Preview instance made by showBuildingModel; it is replaced on each call and destroyed on
    /// exiting inspect mode.
    /// </summary>
    public GameObject buildingModel;

    public MapBlock block;

    /// <summary>
    /// Exists only after a successful bid on the estate's own auction; it is destroyed in OnDestroy
    /// and after startBuild.
    /// </summary>
    public UIBubble bubble;
    public BuildingCreatePanel buildPanel;

    void Start()
    {
        // initModel must run first because initTimeBar's callbacks act on saleBubble, which
        // initModel assigns.
        initModel();
        initTimeBar();

        // estate.auctionId is set by AuctionFieldCard after a successful bid and cleared by
        // startBuild, so only that one lot gets the highlight.
        if (auctionInfo.auctionId == UserData.sharedData().estate.auctionId)
        {
            showHighlightEffect();
            
            if (auctionInfo.getBidStatus() == AuctionInfo.kBidStatus.success)
            {
                bubble = CommonUI.createUI<UIBubble>("BuildingCreateBubble", null);
                bubble.overlord = gameObject;

                // The guide step waits in a coroutine until the world has finished being created.
                StartCoroutine(triggerGuideTask());
            }
        }       
    }

	void Update () 
    {

	}

    protected void OnDestroy()
    {
        if (bubble != null)
        {
            Destroy(bubble.gameObject);
        }
    }

#region Base

    private void initModel()
    {
        GameObject prefab = null;
        // Only 3x3 lots get the larger model; every other size falls back to the smaller one.
        if (auctionInfo.size == BuildingInfo.kSize.size3x3)
        {
            prefab = CommonUI.loadPrefabFromAssetBundle("Buildings", "30002");
        }
        else
        {
            prefab = CommonUI.loadPrefabFromAssetBundle("Buildings", "30001");
        }
        if (null == prefab)
        {
            return;
        }

        GameObject model = (GameObject)Instantiate(prefab);
        model.name = "Model";
        
        CommonUI.addChild(gameObject, model);

        // The loaded prefab must contain a child named "sale_effect", or this line fails.
        saleBubble = model.transform.FindChild("sale_effect").gameObject;
        // The sale effect is visible only while the auction is running: started but not yet ended.
        if (auctionInfo.isAuctionStart() && !auctionInfo.isAuctionEnd())
        {
            saleBubble.SetActive(true);
        }
        else
        {
            saleBubble.SetActive(false);
        }

        BoxCollider collider = GetComponent<BoxCollider>();
        // The collider covers the lot footprint. For 3x3, centre 1 and size 3 span local x and z
        // from -0.5 to 2.5; for the other size, centre 0.5 and size 2 span -0.5 to 1.5.
        if (auctionInfo.size == BuildingInfo.kSize.size3x3)
        {
            collider.center = new Vector3(1, 0, 1);
            collider.size = new Vector3(3, 1, 3);
        }
        else
        {
            collider.center = new Vector3(0.5f, 0, 0.5f);
            collider.size = new Vector3(2, 1, 2);
        }
    }

    private void initTimeBar()
    {
        // Handles three cases. Before the start, it counts to startTime, then shows the sale
        // effect and counts to dueTime. While running, it counts only to dueTime. After the end,
        // the bar is not started.
        if (!auctionInfo.isAuctionStart())
        {
            timebar.onComplete.action = () =>
            {
                saleBubble.SetActive(true);

                // The callback replaces itself, so the second completion hides the effect rather
                // than restarting the countdown.
                timebar.onComplete.action = () =>
                {
                    saleBubble.SetActive(false);
                };

                timebar.startProgress(auctionInfo.dueTime);
            };

            timebar.startProgress(auctionInfo.startTime);
        }
        else if (!auctionInfo.isAuctionEnd())
        {
            timebar.onComplete.action = () =>
            {
                saleBubble.SetActive(false);
            };

            timebar.startProgress(auctionInfo.dueTime);
        }
    }

    public void OnClick()
    {
        MainSceneController.sharedController().myCharacter.stopMove(false);

        LoadingPanel.show();
        SocketManager.sharedManager().fetchAuctionInfo(auctionInfo.auctionId,
            (Hashtable successInfo) =>
            {            
                auctionInfo = successInfo.valueForKey<AuctionInfo>("auctionInfo");
                // The winner is the user whose id matches curUserId once the auction has ended;
                // everyone else sees the card.
                if (auctionInfo.isAuctionEnd() && auctionInfo.curUserId == UserData.getId())
                {
                    enterInspectMode();
                }
                else
                {
                    AuctionFieldCard card = CommonUI.createUI<AuctionFieldCard>(null);
                    card.auctionInfo = auctionInfo;
                }
                // The loading panel is removed on both paths, after the UI for the outcome has
                // been created.
                LoadingPanel.remove();
            },
            (Hashtable failureInfo) =>
            {
                LoadingPanel.remove();
                SocketManager.showFailureOsd(failureInfo);
            });
    }

    public void enterInspectMode()
    {        
        MainSceneCamera gameCamera = MainSceneController.sharedController().gameCamera;
        // Focuses the close-mode camera on this field before the build panel is shown.
        gameCamera.enterCloseMode(gameObject);

        showInspector();
    }

    public void exitInspectMode()
    {
        MainSceneCamera gameCamera = MainSceneController.sharedController().gameCamera;
        gameCamera.exitCloseMode(null);

        // Cleans up what inspect mode created: the preview model and the build panel.
        if (buildingModel != null)
        {
            Destroy(buildingModel);
        }
        if (buildPanel != null)
        {
            Destroy(buildPanel.gameObject);
            buildPanel = null;
        }
    }
#endregion

#region Inspecting

    private void showInspector()
    {
        // Any earlier panel is destroyed first, so at most one build panel exists per field.
        if (buildPanel != null)
        {
            Destroy(buildPanel.gameObject);
        }

        GameObject closeUi = MainSceneController.sharedController().closeUiCamera;
        buildPanel = CommonUI.createUI<BuildingCreatePanel>("BuildingCreatePanel", closeUi);
        // Gives the panel a reference back to this field.
        buildPanel.auctionField = this;
    }

    private void showHighlightEffect()
    {
        GameObject prefab = null;
        if (auctionInfo.size == BuildingInfo.kSize.size3x3)
        {
            prefab = CommonUI.loadPrefabFromAssetBundle("Effects", "biaoshijianzhu33");
        }
        else
        {
            prefab = CommonUI.loadPrefabFromAssetBundle("Effects", "biaoshijianzhu22");
        }
        if (null == prefab)
        {
            return;
        }

        GameObject effect = (GameObject)Instantiate(prefab);
        effect.name = "HighlightEffect";
        // Puts the effect on this object's layer so it renders with the field.
        CommonUI.changeLayer(effect, gameObject.layer);
        CommonUI.addChild(gameObject, effect);

        // The offset matches the collider centres in initModel, so the effect sits over the lot's
        // middle.
        if (auctionInfo.size == BuildingInfo.kSize.size3x3)
        {
            effect.transform.localPosition = new Vector3(1, 0, 1);
        }
        else
        {
            effect.transform.localPosition = new Vector3(0.5f, 0, 0.5f);
        }
    }

    public void showBuildingModel(int buildingType)
    {
        if (buildingModel != null)
        {
            Destroy(buildingModel);
        }

        // Prefab names are the building type plus one; for example, buildingType 0 loads "1" and
        // buildingType 2 loads "3".
        int index = buildingType + 1;
        string name = index.ToString();
        GameObject prefab = CommonUI.loadPrefabFromAssetBundle("Buildings", name);
        if (null == prefab)
        {
            return;
        }

        buildingModel = (GameObject)Instantiate(prefab);
        // The preview uses the CloseMode layer, which is the layer it is given while inspect mode
        // is active.
        CommonUI.changeLayer(buildingModel, LayerMask.NameToLayer("CloseMode"));
        CommonUI.addChild(gameObject, buildingModel);

        // The effect plays each time the preview changes.
        showBuildingSwitchEffect();
    }

    private void showBuildingSwitchEffect()
    {
        GameObject prefab = CommonUI.loadPrefabFromAssetBundle("Effects", "BuyFurniture");
        if (null == prefab)
        {
            return;
        }

        GameObject effect = (GameObject)Instantiate(prefab);
        CommonUI.changeLayer(effect, LayerMask.NameToLayer("CloseMode"));
        CommonUI.addChild(gameObject, effect);

        if (auctionInfo.size == BuildingInfo.kSize.size3x3)
        {
            effect.transform.localPosition = new Vector3(1, 0, 1);
            // The scale matches the footprint width: 3 for 3x3 lots, 2 otherwise.
            effect.transform.localScale = new Vector3(3, 3, 3);
        }
        else
        {
            effect.transform.localPosition = new Vector3(0.5f, 0, 0.5f);
            effect.transform.localScale = new Vector3(2, 2, 2);
        }

        // The effect removes itself after two seconds.
        Destroy(effect, 2.0f);
    }

    public void startBuild(int buildingType)
    {
        // The request is built from the lot's position, the chosen type and level 0; the server's
        // reply replaces it on success.
        BuildingInfo buildingInfo = new BuildingInfo();
        buildingInfo.uniquePos = auctionInfo.uniquePos;
        buildingInfo.estateType = buildingType;
        buildingInfo.level = 0;

        LoadingPanel.show();
        SocketManager.sharedManager().commitStartBuilding(buildingInfo, auctionInfo.auctionId,
            (Hashtable successInfo) =>
            {
                LoadingPanel.remove();
                UserData.sharedData().updateMyInfo(successInfo, ulong.MaxValue);
                buildingInfo = successInfo.valueForKey<BuildingInfo>("buildingInfo");
                // The new building is created in the field's block from the server's BuildingInfo.
                MapBuilding building = block.createOneBuilding(buildingInfo);
                if (building != null)
                {
                    CommonUI.changeLayer(building.gameObject, LayerMask.NameToLayer("CloseMode"));
                }

                UserData.Estate estate = UserData.sharedData().estate;
                // Clearing the estate's auction id stops later Start calls from highlighting this
                // lot or adding a bubble.
                estate.auctionId = AuctionInfo.kAuctionIdNone;
                exitInspectMode();

                // Deactivation does not run OnDestroy, so the bubble is destroyed explicitly here.
                gameObject.SetActive(false);
                if (bubble != null)
                {
                    Destroy(bubble.gameObject);
                }

                // Clears the block's cached data after the new building has been added.
                BlockCache.cleanCache(block.regionId, block.blockId);

                estate.updateBuildingList(buildingInfo);

                AudioPlayer.current.playSound("startBuild");
            },
            (Hashtable failureInfo) =>
            {
                LoadingPanel.remove();
                SocketManager.showFailureOsd(failureInfo);
            });
    }
#endregion

#region Guide

    IEnumerator triggerGuideTask()
    {        
        // WaitUntil re-checks each frame. The guide then targets the bubble's sprite, so the
        // bubble must still exist at that point.
        yield return new WaitUntil( () => { return MainSceneController.sharedController().isCreatingWorld == false; } );
        GuideController.current.triggerBuildVillaGuide(Guide_BuildVilla.kStep.pressAuctionField, bubble.bubbleSp.gameObject);
    }

#endregion
}
