/*
 * Drives one building placed on the map. It picks the model from the building's state, decorates
 * buildings the local user owns with a highlight, an upgrade bubble and a name plate, and routes
 * clicks either into the owner's inspect mode and upgrade panel or into a detail panel chosen by
 * estate type. Server calls for fetching, finishing and starting construction share one pattern:
 * show LoadingPanel, remove it in both callbacks, then reload, which re-fetches buildingInfo and
 * rebuilds model, plate and bubble in that order. buildingInfo and buildingPos are shared state
 * that every step reads, and the local BlockCache entry is cleared whenever the server may have
 * changed the building.
 */
using System;
using System.Collections;
using UnityEngine;

public class MapBuilding : MonoBehaviour
{
    public BuildingInfo buildingInfo;
    public UniquePos buildingPos;
    /// <summary>
    /// When true, Start skips the highlight, upgrade bubble and name plate, and reload skips the
    /// bubble; the model is built in every case.
    /// </summary>
    public bool enableCustomize = false;

    public BuildingModel model;
    public BuildingPlate plate;
    public GameObject hudPlaceholder;
    /// <summary>
    /// Hold the bubble and panel this building currently owns; the methods that create them destroy
    /// the previous instance first, so a new one replaces the old instead of stacking on it.
    /// </summary>
    public BuildingUpgradeBubble upgradeBubble;
    public BuildingUpgradePanel upgradePanel;

    void Start()
    {
        // initModel runs first because initPlate reads model.getModelHeight() to place the plate
        // above the model.
        initModel();

        // These decorations are for the user's own buildings only; other players' buildings get
        // just the model and the plate.
        if (buildingInfo.owner == UserData.getId() && !enableCustomize)
        {
            showHighlightEffect();
            showUpgradeBubble();
        }

        if (!enableCustomize)
        {
            initPlate();
        }
    }

    void Update()
    {
    }

    private void initModel()
    {
        // Under construction, the model depends only on size: 30004 for 3x3 and 30003 otherwise,
        // whatever the estate type.
        if (buildingInfo.constructing)
        {
            if (buildingInfo.size == BuildingInfo.kSize.size3x3)
            {
                model.modelId = 30004;          // constructing big building
            }
            else
            {
                model.modelId = 30003;          // constructing small building
            }
            model.madeOfBox = false;
        }
        else
        {
            // Finished buildings use estateType plus level as the model id; for example,
            // estateType 30100 at level 2 gives 30102.
            model.modelId = buildingInfo.estateType + buildingInfo.level;
            if (buildingInfo.estateType == 30100)       // villa
            {
                model.madeOfBox = true;
            }
            else                                        // common building
            {
                model.madeOfBox = false;
            }
        }
        // Applies modelId and madeOfBox, so both must be set before this call.
        model.refreshModel();
    }

    public void OnClick()
    {
        Debug.Log("MapBuilding=> on click");

        // Buildings of estate type 39000 ignore clicks entirely, even before the character is
        // stopped.
        if (buildingInfo.estateType == 39000)
        {
            return;
        }

        // Every other click halts the player's character before the building reacts.
        MainSceneController.sharedController().myCharacter.stopMove(false);

        if (buildingInfo.owner == UserData.getId())
        {
            // An owned building whose construction time has passed is finished by the click
            // itself, through buildComplete without quick build; otherwise the owner zooms in to
            // inspect it.
            if (buildingInfo.constructing && Utils.isTimeArrived(buildingInfo.buildDueTime))
            {
                buildComplete(false);
            }
            else
            {
                enterInspectMode();
            }
        }
        else
        {
            // Buildings of other players open a detail panel after a fresh server fetch.
            showDetail();
        }
    }

    private void showDetail()
    {
        // Assigned inside the success callback. It stays null when no branch below matches the
        // estate type, and then no panel opens and no sound plays.
        BuildingDetail detail = null;
        LoadingPanel.show(30.0f, 1.0f);

        SocketManager.sharedManager().fetchBuildingInfo(buildingPos, delegate(Hashtable successInfo)
        {
            BuildingInfo newInfo = successInfo.valueForKey<BuildingInfo>("buildingInfo", null);
            // The fetched info replaces buildingInfo only when the estate type changed on the
            // server. In that case the model is rebuilt, the completion effect plays and the
            // cached block is dropped. Otherwise the fetched info is discarded.
            if (buildingInfo.estateType != newInfo.estateType)
            {
                this.buildingInfo = newInfo;

                this.initModel();
                this.showBuildCompleteEffect();

                BlockCache.cleanCache(buildingPos.regionId, buildingPos.blockId);
            }

            // The panel type is chosen in this order: villa, shop, communal (occupiable or not,
            // per EstateManager), then guild; the first match wins.
            if (buildingInfo.estateType == 30100)               // Villa
            {
                detail = CommonUI.createUI<BuildingDetail_Villa>(null, null);
            }
            else if (EstateManager.isShopBuilding(buildingInfo.estateType))
            {
                detail = CommonUI.createUI<BuildingDetail_Shop>(null, null);
            }
            else if (EstateManager.isCommunalBuilding(buildingInfo.estateType))
            {
                if (EstateManager.sharedManager().canOccupy(buildingInfo.estateType))
                {
                    detail = CommonUI.createUI<BuildingDetail_CommunalOccupy>(null, null);
                }
                else
                {
                    detail = CommonUI.createUI<BuildingDetail_Communal>(null, null);
                }
            }
            else if (EstateManager.isGuildBuilding(buildingInfo.estateType))
            {
                detail = CommonUI.createUI<BuildingDetail_Guild>(null, null);
            }

            if (detail != null)
            {
                detail.building = this;
                AudioPlayer.current.playSound("openPanel");
            }

            LoadingPanel.remove();
        }, delegate(Hashtable failureInfo)
        {
            LoadingPanel.remove();
            int errCode = failureInfo.valueForKey<int>("errCode", 0);
            // On error code 3 the building object is destroyed, its cached block is cleared and
            // the localized buildingNotFound warning is shown; any other error gets the generic
            // failure message.
            if (errCode == 3)
            {
                Destroy(this.gameObject);
                BlockCache.cleanCache(buildingPos.regionId, buildingPos.blockId);
                OSD.showWarningOsd(Localization.Get("buildingNotFound"));
            }
            else
            {
                SocketManager.showFailureOsd(failureInfo);
            }
        });
    }

    /// <summary>
    /// Clears the cached block first, then re-fetches and replaces buildingInfo unconditionally,
    /// rebuilding the model and then the plate. For the owner it also syncs the user's estate list
    /// and refreshes the bubble. No loading panel is shown.
    /// </summary>
    public void reload()
    {
        BlockCache.cleanCache(buildingPos.regionId, buildingPos.blockId);

        SocketManager.sharedManager().fetchBuildingInfo(buildingPos, delegate(Hashtable successInfo)
        {
            buildingInfo = successInfo.valueForKey<BuildingInfo>("buildingInfo", null);
            initModel();
            initPlate();

            if (buildingInfo.owner == UserData.getId())
            {
                UserData.sharedData().estate.updateBuildingList(buildingInfo);

                if (!enableCustomize)
                {
                    showUpgradeBubble();
                }
            }
        }, delegate(Hashtable failureInfo)
        {
            int errCode = failureInfo.valueForKey<int>("errCode", 0);
            if (errCode == 3)
            {
                Destroy(this.gameObject);
                // On error code 3 the object is destroyed. For the owner, the old buildingInfo
                // still supplies the position to remove from the estate list.
                if (buildingInfo.owner == UserData.getId())
                {
                    UserData.sharedData().estate.removeBuilding(buildingInfo.uniquePos);
                }
            }
            else
            {
                SocketManager.showFailureOsd(failureInfo);
            }
        });
    }

    /// <summary>
    /// Reloads by position. If the building is on the main map, the instance reload does
    /// everything; otherwise only the cache and, for an owned building, the user's estate list are
    /// updated.
    /// </summary>
    public static void reload(UniquePos buildingPos)
    {
        MapBuilding building = MapBuilding.findBuildingOnMainMap(buildingPos);
        if (building != null)
        {
            building.reload();
            return;
        }

        BlockCache.cleanCache(buildingPos.regionId, buildingPos.blockId);
        SocketManager.sharedManager().fetchBuildingInfo(buildingPos, delegate(Hashtable successInfo)
        {
            BuildingInfo info = successInfo.valueForKey<BuildingInfo>("buildingInfo", null);
            if (info.owner == UserData.getId())
            {
                UserData.sharedData().estate.updateBuildingList(info);
            }
        }, delegate(Hashtable failureInfo)
        {
            int errCode = failureInfo.valueForKey<int>("errCode", 0);
            if (errCode == 3)
            {
                UserData.sharedData().estate.removeBuilding(buildingPos);
            }
            else
            {
                SocketManager.showFailureOsd(failureInfo);
            }
        });
    }

    /// <summary>
    /// Returns null when the brick or its building object is missing; the final GetComponent can
    /// also return null if that object has no MapBuilding.
    /// </summary>
    public static MapBuilding findBuildingOnMainMap(UniquePos pos)
    {
        MapBrick brick = MainSceneController.sharedController().mapBuilder.findBrick(pos);
        if (null == brick)
        {
            Debug.Log("MapBuilding=> cannot find brick");
            return null;
        }

        if (null == brick.building)
        {
            Debug.Log("MapBuilding=> cannot find building on brick");
            return null;
        }

        return brick.building.GetComponent<MapBuilding>();
    }

    public void enterInspectMode()
    {
        MainSceneCamera mainCamera = MainSceneController.sharedController().gameCamera;
        // The game camera zooms onto this building before the upgrade panel is created under the
        // close-up UI camera.
        mainCamera.enterCloseMode(gameObject);

        // A panel left from an earlier call is destroyed, so a second inspect does not stack
        // panels.
        if (upgradePanel != null)
        {
            Destroy(upgradePanel.gameObject);
        }

        GameObject parentUi = MainSceneController.sharedController().closeUiCamera;
        upgradePanel = CommonUI.createUI<BuildingUpgradePanel>("BuildingUpgradePanel", parentUi);
        upgradePanel.building = this;
    }

    public void exitInspectMode(System.Action completion = null)
    {
        MainSceneCamera mainCamera = MainSceneController.sharedController().gameCamera;
        // completion is passed on to the camera's exitCloseMode, which decides when it runs.
        mainCamera.exitCloseMode(completion);

        if (upgradePanel != null)
        {
            Destroy(upgradePanel.gameObject);
            upgradePanel = null;
        }
    }

    public void showBuildCompleteEffect()
    {
        GameObject prefab = null;
        if (buildingInfo.size == BuildingInfo.kSize.size3x3)
        {
            prefab = CommonUI.loadPrefabFromAssetBundle("Effects", "building level up");
        }
        else
        {
            prefab = CommonUI.loadPrefabFromAssetBundle("Effects", "building level up");
        }
        // A missing prefab skips the effect silently.
        if (null == prefab) return;
       
        GameObject effect = GameObject.Instantiate(prefab) as GameObject;
        effect.name = "BuildCompleteEffect";
        CommonUI.addChild(gameObject, effect);
        // The offset is 1 on x and z for 3x3 buildings and 0.5 otherwise, the same offsets the
        // highlight and the plate use.
        if (buildingInfo.size == BuildingInfo.kSize.size3x3)
        {
            effect.transform.localPosition = new Vector3(1.0f, 0.0f, 1.0f);
        }
        else
        {
            effect.transform.localPosition = new Vector3(0.5f, 0.0f, 0.5f);
        }
        // The completion effect removes itself after 3 seconds; the highlight has no such timeout
        // and stays as a child.
        Destroy(effect, 3.0f);
    }

    private void showHighlightEffect()
    {
        GameObject prefab = null;
        if (buildingInfo.size == BuildingInfo.kSize.size3x3)
        {
            prefab = CommonUI.loadPrefabFromAssetBundle("Effects", "biaoshijianzhu33");
        }
        else
        {
            prefab = CommonUI.loadPrefabFromAssetBundle("Effects", "biaoshijianzhu22");
        }
        if (null == prefab) return;

        GameObject effect = GameObject.Instantiate(prefab) as GameObject;
        effect.name = "HighlightEffect";
        // Moves the effect onto the building's layer, with true passed, before parenting it.
        CommonUI.changeLayer(effect, gameObject.layer, true);
        CommonUI.addChild(gameObject, effect);
        if (buildingInfo.size == BuildingInfo.kSize.size3x3)
        {
            effect.transform.localPosition = new Vector3(1.0f, 0.0f, 1.0f);
        }
        else
        {
            effect.transform.localPosition = new Vector3(0.5f, 0.0f, 0.5f);
        }
    }

    private void showCollectReputationEffect()
    {
        // Loaded from Resources, unlike the other effects, which come from the Effects asset
        // bundle.
        GameObject prefab = Resources.Load("Prefab/Component/MoneyFlyEffect") as GameObject;
        if (null == prefab) return;

        GameObject parent = UICamera.mainCamera.gameObject;
        GameObject node = NGUITools.AddChild(parent, prefab);
        // The UI node is laid over this building, and its attractor is set to the position of the
        // avatar node's reputation sprite.
        CommonUI.uiLayOnObj(node, gameObject);
        MoneyFlyEffect effect = node.GetComponent<MoneyFlyEffect>();
        if (effect != null)
        {
            effect.emitterType = MoneyFlyEffect.kEmitterType.outdoorReputation;
            effect.attractor.transform.position = AvatarNode.current.reputationSp.transform.position;
        }
    }

    private void showUpgradeBubble()
    {
        // A bubble is wanted while constructing or when canUpgrade() holds; in every other case an
        // existing bubble is destroyed and cleared.
        if (!buildingInfo.constructing && !buildingInfo.canUpgrade())
        {
            if (upgradeBubble != null)
            {
                Destroy(upgradeBubble.gameObject);
                upgradeBubble = null;
            }
            return;
        }

        // Any current bubble is replaced with a fresh one created under the main UI camera.
        if (upgradeBubble != null)
        {
            Destroy(upgradeBubble.gameObject);
        }

        GameObject parent = MainSceneController.sharedController().uiCamera;
        upgradeBubble = CommonUI.createUI<BuildingUpgradeBubble>("BuildingUpgradeBubble", parent);
        upgradeBubble.building = this;
    }

    /// <summary>
    /// Commits the end of construction, with quickBuild forwarded to the server. On success it
    /// merges the returned user data, credits build quests, reloads, plays the effect and sound,
    /// then leaves inspect mode. The reputation effect and the villa guide step wait for the camera
    /// to finish leaving.
    /// </summary>
    public void buildComplete(bool quickBuild)
    {
        LoadingPanel.show(30.0f, 1.0f);
        SocketManager.sharedManager().commitFinishBuilding(buildingInfo, quickBuild, delegate(Hashtable successInfo)
        {
            LoadingPanel.remove();
            UserData.sharedData().updateMyInfo(successInfo, 0xffffffffffffffff);

            // buildingInfo still holds the values from before completion here, because reload
            // below replaces it only when its own fetch returns. So each build quest is credited
            // with the estate type at level + 1.
            ArrayList quests = UserData.sharedData().getQuests(Quest.kType.build);
            for (int i = 0; i < quests.Count; ++i)
            {
                Quest_Build quest = (quests[i] as Quest_Build);
                quest.updateBuildCnt(buildingInfo.estateType, buildingInfo.level + 1);
            }

            reload();
            showBuildCompleteEffect();
            AudioPlayer.current.playSound("completeBuild");

            exitInspectMode(delegate()
            {
                showCollectReputationEffect();
                GuideController.current.triggerBuildVillaGuide(Guide_BuildVilla.kStep.finishBuild, null);
            });

            // For estate type 3900100 the guild data is fetched again and copied into the user's
            // guild only if it is the user's own. A null guild changes nothing, and no failure
            // handler is given.
            if (buildingInfo.estateType == 3900100)
            {
                SocketManager.sharedManager().fetchGuildInfo(buildingPos, delegate(Hashtable guildInfo)
                {
                    GuildInfo g = guildInfo.valueForKey <GuildInfo>("guild", null);
                    if (g == null)
                    {
                        return;
                    }
                    if (g.isMyGuild())
                    {
                        Utils.propertyCopy(g, UserData.sharedData().guild);
                    }
                }, null);
            }
        }, delegate(Hashtable failureInfo)
        {
            LoadingPanel.remove();
            SocketManager.showFailureOsd(failureInfo);
        });
    }

    /// <summary>
    /// Commits the start of construction with no auction id. On success it merges user data,
    /// reloads the building from the server and closes inspect mode.
    /// </summary>
    public void startUpgrade()
    {
        LoadingPanel.show(30.0f, 1.0f);
        SocketManager.sharedManager().commitStartBuilding(buildingInfo, AuctionInfo.kAuctionIdNone, delegate(Hashtable successInfo)
        {
            LoadingPanel.remove();
            UserData.sharedData().updateMyInfo(successInfo, 0xffffffffffffffff);

            reload();
            exitInspectMode();
            AudioPlayer.current.playSound("startBuild");
        }, delegate(Hashtable failureInfo)
        {
            LoadingPanel.remove();
            SocketManager.showFailureOsd(failureInfo);
        });
    }

    private void initPlate()
    {
        // A building without a name gets no plate, and any existing plate is destroyed and
        // cleared.
        if (string.IsNullOrEmpty(buildingInfo.name))
        {
            if (plate != null)
            {
                Destroy(plate.gameObject);
                plate = null;
            }
            return;
        }

        // The first call creates the plate from Resources and links it back to this building;
        // later calls let the existing plate reload itself.
        if (null == plate)
        {
            GameObject prefab = Resources.Load("Prefab/BuildingPlate") as GameObject;
            if (null == prefab) return;

            GameObject node = GameObject.Instantiate(prefab) as GameObject;
            CommonUI.addChild(gameObject, node);
            plate = node.GetComponent<BuildingPlate>();
            // If the prefab or its BuildingPlate component is missing, the method returns before
            // positioning.
            if (null == plate) return;

            plate.building = this;
        }
        else
        {
           plate.reload();
        }

        // The height comes from the model, so the plate sits on top of whatever initModel last
        // built.
        if (buildingInfo.size == BuildingInfo.kSize.size3x3)
        {
            plate.transform.localPosition = new Vector3(1.0f, model.getModelHeight(), 1.0f);
        }
        else
        {
            plate.transform.localPosition = new Vector3(0.5f, model.getModelHeight(), 0.5f);
        }
    }
}
