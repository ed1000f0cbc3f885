using UnityEngine;

/// <summary>
/// Shows or hides every communal pin of this estate type, including unique ones that start visible.
/// It must be wired to the UIToggle change event, because it reads UIToggle.current.
/// </summary>
public class MiniMapToggle_Communal : MonoBehaviour
{
	public EstateManager.kEstateType estateType;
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
		for (int i = 0; i < mapPanel.communalPinList.Count; i++)
		{
			var pin = mapPanel.communalPinList[i];
			if ((int)estateType == pin.estateType)
			{
				pin.gameObject.SetActive(UIToggle.current.value);
			}
		}
	}
}
