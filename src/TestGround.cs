/*
 * Stores the world point of the latest UI camera hit each time this object is clicked.
 */
using UnityEngine;
using DG.Tweening;

public class TestGround: MonoBehaviour {
    
    public Vector3 lastHit;
    void Start () {
        
    }
    
    void Update () {
    }
    
    void OnClick() {
        lastHit = UICamera.lastHit.point;
    }
}
