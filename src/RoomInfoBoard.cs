/*
 * Base class for room info boards. Each time it is enabled, it refreshes its display through the
 * overridable refreshDisplay and starts its fade tween four seconds later. Disabling it cancels a
 * pending fade.
 */
using UnityEngine;

public class RoomInfoBoard : MonoBehaviour {
    [Header("Common")]
    public RoomSceneController sceneController;

    [SerializeField]
    TweenAlpha tweenAlpha;

    protected virtual void Start () {
        
    }

    protected virtual void Update () {
        
    }

    protected virtual void OnEnable()
    {
        refreshDisplay();
        Invoke("hideSelf", 4.0f);
    }

    protected virtual void OnDisable()
    {
        CancelInvoke("hideSelf");
    }

    void hideSelf()
    {
        tweenAlpha.enabled = true;
    }

    protected virtual void refreshDisplay()
    {
        
    }
}
