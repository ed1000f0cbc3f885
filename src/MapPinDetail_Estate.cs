/*
 * Detail popup for an estate pin. It shows the pin's building in a BuildingItem and offers either
 * a select button, when the mini map was opened for moving house, or a transmit button.
 * Transmitting asks the server to move the player to the building, then closes the map and related
 * screens. Selecting hands the building to an open move-house or demolish panel. Subclasses extend
 * Start.
 */
using UnityEngine;
using System.Collections;

public class MapPinDetail_Estate : MonoBehaviour
{
    public GameObject transmitBtn;
    public GameObject freeTransmitBtn;
    public GameObject selectBtn;
    public MapPin_Estate pin;
    public BuildingItem buildingItem;

    protected virtual void Awake()
    {
    }

	// Use this for initialization
    protected virtual void Start()
    {
        buildingItem.buildingInfo = pin.buildingInfo;
        buildingItem.refresh();
        if (pin.mapPanel.entrance == MiniMapPanel.kEntrance.moveHouse)
        {
            selectBtn.SetActive(true);
            transmitBtn.SetActive(false);
            freeTransmitBtn.SetActive(false);
            UIEventListener.Get(selectBtn).onClick = didPressSelectBtn;
        }
        else
        {
            selectBtn.SetActive(false);
            // Owners see the free transmit button and others see the normal one; both call the
            // same handler and the same server request.
            if (pin.buildingInfo.owner == UserData.getId())
            {
                transmitBtn.SetActive(false);
                freeTransmitBtn.SetActive(true);
                UIEventListener.Get(freeTransmitBtn).onClick = didPressTransmitBtn;
            }
            else
            {
                transmitBtn.SetActive(true);
                freeTransmitBtn.SetActive(false);
                UIEventListener.Get(transmitBtn).onClick = didPressTransmitBtn;
            }
        }
    }

    // Update is called once per frame
    protected virtual void Update()
    {
	
	}

    private void didPressTransmitBtn(GameObject btn)
    {
        // The popup is destroyed first; Unity defers this to the end of the frame, and the
        // callbacks read only pin, not this popup's UI.
        Destroy(gameObject);
        LoadingPanel.show(30.0f, 1.0f);
        SocketManager.sharedManager().commitTransmitToBuilding(pin.buildingInfo, delegate(Hashtable infos)
        {
            LoadingPanel.remove();

            if (pin.mapPanel != null)
            {
                Destroy(pin.mapPanel.gameObject);
            }

            MainSceneController mainCtl = MainSceneController.sharedController();
            mainCtl.startTransmit(true);

            // Transmitting to another player's building also closes the FriendPanel under the UI
            // camera, if one is present.
            if (pin.buildingInfo.owner != UserData.getId())
            {
                Transform friendPanel = mainCtl.uiCamera.transform.Find("FriendPanel");
                if (friendPanel != null)
                {
                    Destroy(friendPanel.gameObject);
                }
            }

            // If a room scene controller exists, RoomScene is popped as well.
            if (RoomSceneController.sharedController() != null)
            {
                Director.popScene("RoomScene");
            }
        }, delegate(Hashtable failureInfo)
        {
            LoadingPanel.remove();
            SocketManager.showFailureOsd(failureInfo);
        });
    }

    private void didPressSelectBtn(GameObject obj)
    {
        // The move-house panel takes precedence; the demolish panel is tried only when no
        // move-house panel is found under the main UI camera.
        MoveHousePanel panel = UICamera.mainCamera.GetComponentInChildren<MoveHousePanel>();
        if (panel != null)
        {
            panel.selectBuilding(pin.buildingInfo);
        }
        else
        {
            DemolishPanel panel2 = UICamera.mainCamera.GetComponentInChildren<DemolishPanel>();
            if (panel2 != null)
            {
                panel2.selectBuilding(pin.buildingInfo);
            }
        }

        Destroy(gameObject);
        if (pin.mapPanel != null)
        {
            Destroy(pin.mapPanel.gameObject);
        }
    }
}
