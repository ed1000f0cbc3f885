/*
 * Spawns the HUD prefab under UI Root and makes it track this transform, mapping from the main
 * camera to Camera2D.
 */
using UnityEngine;

public class TestHudText: MonoBehaviour {
    
    public GameObject hudPrefab;

    void Start () {
        GameObject obj = NGUITools.AddChild(GameObject.Find("UI Root"), hudPrefab);
        UIFollowTarget follow = obj.GetComponent<UIFollowTarget>();
        follow.target = transform;
        follow.gameCamera = Camera.main;
        follow.uiCamera = GameObject.Find("Camera2D").GetComponent<Camera>();
    }
    
    void Update () {
    }
}
