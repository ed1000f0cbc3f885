/*
 * Widens a camera's field of view once in Awake when the UI root is narrower than 16:9. A 4:3 root
 * gives k = 1.333, so the fov scales by 1.778 / 1.333 = 1.333, for example from 60 to 80.
 */
using UnityEngine;

/// <summary>
/// ugui专用
/// 当摄像机宽高比小于ugui 16/9的宽高比时，将摄像机的fov调到（视野范围变大）
/// </summary>
public class CameraOverUI : MonoBehaviour {

	protected void Awake()
    {
        Vector2 size = CommonUI.getUIRootSize();
        float k = size.x / size.y;

        float d = 16 / 9.0f;
        if(k < d)
        {
            Camera camera = this.GetComponent<Camera>();
            if(null != camera)
            {
                camera.fieldOfView *= d / k;
            }
        }
    }
}
