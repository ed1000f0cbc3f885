/*
 * On Start, takes the shared room scene controller, replacing any assigned one, and shows the
 * building's name as the owner name.
 */
using UnityEngine;

public class CommunalController : MonoBehaviour
{
    public RoomSceneController sceneController;

    void Start()
    {
        sceneController = RoomSceneController.sharedController();
        initRoomName();
    }

    void Update()
    {
    }

    private void initRoomName()
    {
        sceneController.ownerNameLabel.text = sceneController.buildingInfo.name;
    }
}
