using UnityEngine;

/// <summary>
/// Holds the icon, count label and click listener for one prop, by propid.
/// </summary>
public class ProducePanelItem : MonoBehaviour {
    //prop icon
    public UISprite sp;

    //prop cnt
    public UILabel label;
    
    //button listener
    public UIEventListener uie_listener;

    //propid
    public int propid;
    
    // Use this for initialization
    void Start ()
    {
    
    }

    // Update is called once per frame
    void Update ()
    {
    
    }
}
