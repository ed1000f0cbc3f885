/*
 * Quest button on the mini map: it shows the quest NPC's avatar and status, and clicking it
 * centres the map on its quest pin.
 */
using DG.Tweening;
using UnityEngine;

public class MiniMapQuestBtn : MonoBehaviour
{
	public MapPin_Quest pin;
	public UISprite npcAvatar;
	public UISprite questStatusIndicator;

	// Use this for initialization
	void Start ()
	{
		// With no pin or quest set, the avatar and indicator keep their prefab sprites.
		if (null == pin || pin.quest == null)
		{
			return;
		}

		var npcId = pin.quest.npcId;
		var modelId = NpcManager.sharedManager().getModelId(npcId);
		var modelColor = NpcManager.sharedManager().getModelColor(npcId);
		// For example, model 12 with colour 3 gives "ModelAvatar_12_Color_3".
		npcAvatar.spriteName = string.Format("ModelAvatar_{0}_Color_{1}", modelId, modelColor);

		// Any status other than these two leaves the indicator sprite unchanged.
		switch (pin.quest.status)
		{
			case Quest.kStatus.canComplete:
			{
				questStatusIndicator.spriteName = "questIndicatorCanComplete";
				break;
			}
				
			case Quest.kStatus.accepted:
			{
				questStatusIndicator.spriteName = "questIndicatorAccepted";
				break;
			}
		}
	}
	
	// Update is called once per frame
	void Update ()
	{
	}

	private void OnClick()
	{
		if (null == pin)
		{
			return;
		}

		DisableTouch.begin();
		// Tweens the panel's scroller to centre the pin over 0.3 s with touch disabled, then runs
		// the pin's press action.
		pin.mapPanel.scroller.transform.DOLocalMove(-pin.transform.localPosition, 0.3f).OnComplete(delegate() {
			DisableTouch.end();
			pin.didPressPin();
		});
	}
}
