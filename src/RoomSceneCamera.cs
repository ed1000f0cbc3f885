/*
 * The camera refuses touches whenever its base class does or any room furniture is being dragged.
 */
using UnityEngine;

public class RoomSceneCamera : MoveableCamera {

    protected override bool canRecvTouch()
    {
        if (!base.canRecvTouch()) {
            return false;
        }
        if (null != RoomSceneController.sharedController().draggingFurniture) {
            return false;
        }
        return true;
    }
}
