using UnityEngine;

/// <summary>
/// Shows or hides every boss pin whose rank matches this toggle. It must be wired to the UIToggle
/// change event, because it reads UIToggle.current.
/// </summary>
public class MiniMapToggle_Boss : MonoBehaviour
{
	public int bossRank;
	public MiniMapPanel mapPanel;
	
	// Use this for initialization
	void Start ()
	{
	}
	
	// Update is called once per frame
	void Update ()
	{
	}

	public void onToggleValueChange()
	{
		for (int i = 0; i < mapPanel.bossPinList.Count; i++)
		{
			var pin = mapPanel.bossPinList[i];
			if (pin.bossRank == bossRank)
			{
				pin.gameObject.SetActive(UIToggle.current.value);
			}
		}
	}
}
