using UnityEngine;

/// <summary>
/// Holds references only; it has no behaviour of its own.
/// </summary>
public class MyScrollView : MonoBehaviour 
{
	public UIScrollView scroller;
	public GameObject container;
	
	// Use this for initialization
	void Start () 
	{
		
	}
	
	// Update is called once per frame
	void Update () 
	{
	
	}
}
