/*
 * Base class for clickable mini map pins. A click calls the overridable didPressPin, which does
 * nothing by default. transmit asks the server to move the player to the pin's coordinate; on
 * success it closes the map panel and starts the main-scene transmit.
 */
using System.Collections;
using UnityEngine;

public class MapPin : MonoBehaviour
{
    public enum kPinType
    {
        none,
        communal,
        boss,
        quest,
        estate
    }

    public UISprite pinSp;
    public MiniMapPanel mapPanel;
    public LBSCoordinate lola;
    public string cbdName;
    public kPinType pinType;

    protected virtual void Awake()
    {
    }

    protected virtual void Start()
    {
    }

    protected virtual void Update()
    {
        
    }

    private void OnClick()
    {
        didPressPin();
    }

    public virtual void didPressPin()
    {
    }

    /// <summary>
    /// freeWing goes straight to the server call. On failure the map panel stays open and the
    /// generic failure message is shown.
    /// </summary>
    public virtual void transmit(bool freeWing = false)
    {
        LoadingPanel.show(30.0f, 1.0f);
        SocketManager.sharedManager().commitTransmitToLola(lola, freeWing, delegate(Hashtable infos)
        {
            LoadingPanel.remove();

            if (mapPanel != null)
            {
                Destroy(mapPanel.gameObject);
            }

            MainSceneController mainCtl = MainSceneController.sharedController();
            mainCtl.startTransmit(true);
        }, delegate(Hashtable failureInfo)
        {
            LoadingPanel.remove();
            SocketManager.showFailureOsd(failureInfo);
        });
    }
}
