using UnityEngine;

public class ChangeQueue : MonoBehaviour {
	public int layer;	

	// Use this for initialization
	void Start () {
        Material material = new Material(gameObject.GetComponent<Renderer>().material);
        material.renderQueue = layer;
        // Reading .material gives this renderer its own material instance, so the shared material
        // keeps its queue.
        gameObject.GetComponent<Renderer>().material.renderQueue = material.renderQueue;
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
