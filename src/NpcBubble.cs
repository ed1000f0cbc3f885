/*
 * Bubble for one npc: shows its avatar sprite and quest indicator, and on press pans the camera to
 * the npc and highlights it; on release it removes the highlight and sends OnClick to the npc.
 */
using UnityEngine;

public class NpcBubble : MonoBehaviour
{
	public UISprite npcAvatar;
	public UISprite questStatusIndicator;

	public Npc npc;

	public GameObject highlight;


	private void Start()
	{
		if(null != npc){
			// Avatar name comes from model id and skin color, e.g. modelId 3, color 2 gives
			// "ModelAvatar_3_Color_2".
			npcAvatar.spriteName = string.Format("ModelAvatar_{0}_Color_{1}", 
			                                     npc.model.modelId, npc.model.skinColor);
		}
	}

	private void Update()
	{
	}

	private void OnPress(bool pressed)
	{
		if(null == npc)
		{
			return;
		}

		if(pressed)
		{
			npc.sceneController.gameCamera.moveCameraToObj(npc.gameObject, true);

			showHighlight();
		}
		else
		{
			cancelHighlight();

			npc.SendMessage("OnClick");
		}
	}

	private void showHighlight()
	{
		// At most one highlight exists; it is parented to the npc, not the bubble.
		if(null == highlight)
		{
			GameObject asset = CommonUI.loadPrefabFromAssetBundle("Effects", "NpcHighlight");
			highlight = (GameObject)Instantiate(asset);
			CommonUI.addChild(npc.gameObject, highlight);
		}
	}

	private void cancelHighlight()
	{
		if(highlight != null)
		{
			Destroy(highlight);
			highlight = null;
		}
	}


	// 检查任务状态
	public void checkQuestStatus()
	{
		// 有任务
		if(null == npc.quest){
			return;
		}

		// 任务状态
		switch (npc.quest.status) {
		case Quest.kStatus.canAccept:
			questStatusIndicator.spriteName = "questIndicatorCanAccept";
			break;
			
		case Quest.kStatus.canComplete:
			questStatusIndicator.spriteName = "questIndicatorCanComplete";
			break;
			
		case Quest.kStatus.accepted:
			questStatusIndicator.spriteName = "questIndicatorAccepted";
			break;
			
		// Any other status leaves the previous sprite in place.
		default:
			break;
		}
	}
}
