/*
 * Lets the floor or wall node buy a new style and rebuild itself through the room controller found
 * in Awake. isFloor decides whether resetDefault and buy act on the floor or the wall.
 */
using UnityEngine;
using System;
using System.Collections;

/// <summary>
/// 地板和墙壁导航组件
/// </summary>
public class RoomWallFloor : MonoBehaviour {

    /// <summary>
    /// 是否是地板
    /// </summary>
    public bool isFloor = false;
    /// <summary>
    /// Set by the controller's createFloor and createWall; buy stores it as the controller's
    /// current style after the server accepts it.
    /// </summary>
    public int style = 0;

    public RoomSceneController sceneController;

    public WallFloorEditBoard editBoard;

    protected void Awake()
    {
        this.sceneController = RoomSceneController.sharedController();
    }

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

    /// <summary>
    /// Rebuilds from the controller's stored floorStyle or wallStyle, which only a successful buy
    /// changes, so after a failed buy this restores the last accepted style.
    /// </summary>
    public void resetDefault()
    {
        if (this.isFloor)
        {
            Debug.Log("RoomWallFloor=> create default floor");
            this.sceneController.createDefaultFloor();
        }
        else
        {
            Debug.Log("RoomWallFloor=> create default wall");
            this.sceneController.createDefaultWall();
        }
    }

    /// <summary>
    /// Success merges the reply into user data, refreshes luxury with a fly effect starting at this
    /// object, stores the style, plays a sound and calls completion. Failure shows the error and
    /// never calls completion. Both paths remove the loading panel.
    /// </summary>
    public void buy(System.Action completion = null)
    {
        if (this.isFloor)
        {
            LoadingPanel.show();
            SocketManager.sharedManager().changeFloor(this,
                delegate(Hashtable successInfo)
                {
                    LoadingPanel.remove();
                    UserData.sharedData().updateMyInfo(successInfo, ulong.MaxValue);
                    int luxury = successInfo.valueForKey<int>("roomLuxury", 0);
                    this.sceneController.refreshLuxury(luxury, gameObject);
                    this.sceneController.floorStyle = this.style;
                    AudioPlayer.current.playSound("putFurniture");
                    if (null != completion)
                    {
                        completion();
                    }
                },
                delegate(Hashtable failureInfo)
                {
                    LoadingPanel.remove();
                    SocketManager.showFailureOsd(failureInfo);
                }
            );
        }
        else
        {
            LoadingPanel.show();
            SocketManager.sharedManager().changeWall(this,
                delegate(Hashtable successInfo)
                {
                    LoadingPanel.remove();
                    UserData.sharedData().updateMyInfo(successInfo, ulong.MaxValue);
                    int luxury = successInfo.valueForKey<int>("roomLuxury", 0);
                    this.sceneController.refreshLuxury(luxury, gameObject);
                    this.sceneController.wallStyle = this.style;
                    AudioPlayer.current.playSound("putFurniture");
                    if (null != completion)
                    {
                        completion();
                    }
                },
                delegate(Hashtable failureInfo)
                {
                    LoadingPanel.remove();
                    SocketManager.showFailureOsd(failureInfo);
                }
            );
        }
    }

    private void setAllFurnitureColliderEnable(bool val)
    {
        // Toggles the BoxCollider on each piece in the controller's furnitures list; with no
        // controller it does nothing.
        if (null != this.sceneController)
        {
            foreach (Furniture furniture in this.sceneController.furnitures)
            {
                furniture.GetComponent<BoxCollider>().enabled = val;
            }
        }
    }
}
