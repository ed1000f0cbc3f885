using UnityEngine;

/// <summary>
/// Holds only references; GuildEnergyCollector fills them in right after creating the panel.
/// </summary>
public class GuildEnergyCollectorPanel : MonoBehaviour {
    public PropItem propItem;
    public UILabel progressLabel;
    public UIProgressBar progressBar;
    // Use this for initialization
    void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
