/*
 * Shares state between scenes through one instance that Awake registers and sharedBridge returns.
 * Start caches UserData and SocketManager, and each per-scene bridge has a clearBridge that nulls
 * its references and callbacks. A menuNest above zero means a menu is open, which inMenu reports.
 */
using UnityEngine;
using System;

public class VariableBridge : MonoBehaviour
{
    private static VariableBridge _singleton;

    /// <summary>
    /// Returns null until an instance has run Awake, and the newest such instance after that.
    /// </summary>
    public static VariableBridge sharedBridge() { return _singleton; }

    [Serializable]
    public class MainSceneBridge
    {
        public MainSceneController sceneController;

        public void clearBridge() { sceneController = null; }
    }

    [Serializable]
    public class RoomSceneBridge
    {
        public RoomSceneController sceneController;
        public Action onEnter;
        public Action onExit;

        public BuildingInfo buildingInfo;

        public void clearBridge() { sceneController = null;  buildingInfo = null; onEnter = null; onExit = null; }
    }

    [Serializable]
    public class BuildingCustomizeSceneBridge
    {
        public BuildingCustomizeController sceneController;
        public MapBuilding buildingInMainScene;
        public Action onEnter;
        public Action onExit;

        public void clearBridge() { sceneController = null; buildingInMainScene = null; onEnter = null; onExit = null; }
    }

    //0 = not in menu, >0 = in menu
    public int menuNest;

    public UserData userData;
    public SocketManager socket;

    public MainSceneBridge mainSceneBridge;
    public RoomSceneBridge roomSceneBridge;
    public BuildingCustomizeSceneBridge buildingCustomizeSceneBridge;

    protected void Awake()
    {
        _singleton = this;
    }

    /// <summary>
    /// These are filled in Start rather than Awake, so code that reads them during Awake sees null.
    /// </summary>
    void Start()
    {
        userData = UserData.sharedData();
        socket = SocketManager.sharedManager();
    }

    void Update()
    {
        
    }

    public bool inMenu()
    {
        return menuNest > 0;
    }
}
