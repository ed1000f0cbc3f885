/*
 * Holds a name label reference and has no behaviour of its own.
 */
using UnityEngine;



public class FurnitureNameBoard : MonoBehaviour {

    public UILabel nameLabel;

    protected void Awake()
    {
        
    }

	void Start()
	{
		
	}

	void Update () {
	
	}
}
