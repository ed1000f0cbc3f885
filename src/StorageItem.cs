/*
 * A storage entry that places its prop in the room when clicked, chosen by the prop's
 * classification. Classification 1 applies it as the wall, 2 as the floor, and anything else
 * spawns furniture in edit mode unless the room is full. Every path closes the storage panel.
 * Start names the object after the prop and shows the quest icon when an accepted put-furniture
 * quest targets this prop.
 */
using UnityEngine;
using System.Collections;

public class StorageItem : PropItem 
{
	#region class member
	[Header("StorageItem")]
	public StoragePanel panel;
	public UISprite questIcon;
	RoomSceneController _sceneController;
	#endregion
		
	#region interface
	/// <summary>
	/// This overrides Awake without calling base and caches the scene controller from the variable
	/// bridge for the click handlers.
	/// </summary>
	protected override void Awake() 
	{
		_sceneController = VariableBridge.sharedBridge().roomSceneBridge.sceneController;
	}
	
	protected override void Start() 
	{
		base.Start();		
		// prop must be set before Start.
		gameObject.name = prop.propName;
		
		refresh();

		questIcon.enabled = isPropQuestDemand();
	}

	protected override void Update() 
	{
		base.Update();
	}
	#endregion

	#region private
	void createFurniture()
	{
		GameObject fabFurniture = Resources.Load("Prefab/Furniture") as GameObject;
		if (null == fabFurniture)
			return;
		
		GameObject gameObj = GameObject.Instantiate(fabFurniture) as GameObject;		
		RoomSceneController controller = VariableBridge.sharedBridge().roomSceneBridge.sceneController;
		CommonUI.addChild(controller.furnitureNode, gameObj);	
		
		Furniture furniture = controller.initFurniture(gameObj, prop.propId);
		furniture.purchased = false;

		// The new furniture is placed at local (1,1,1) with zero rotation and marked as not
		// purchased, then enters edit mode so the player can place it.
		Vector3 pos = new Vector3(1f, 1f, 1f);
		gameObj.transform.localPosition = pos;
		gameObj.transform.localEulerAngles = new Vector3(0f, 0f, 0f);
		furniture.enterEditMode();		
	}

	void tryOnWall()
	{
		_sceneController.createWall(prop.propId);

		WallFloorEditBoard panel = CommonUI.createUI<WallFloorEditBoard>();
		panel.wallFloor = _sceneController.wallNode.GetComponent<RoomWallFloor>();
	}
	
	void tryOnFloor()
	{
		_sceneController.createFloor(prop.propId);
		
		WallFloorEditBoard panel = CommonUI.createUI<WallFloorEditBoard>();
		panel.wallFloor = _sceneController.floorNode.GetComponent<RoomWallFloor>();
	}


	void OnClick()
	{
		int classification = Furniture.getClassify(prop.propId);
		if (classification == 1)
		{
			tryOnWall();
		}
		else if (classification == 2)
		{
			tryOnFloor();
		}
		else
		{		
			// In a full room the panel is closed, a hint is shown and the edit toggle is switched
			// off. The early return keeps the Destroy below from running a second time.
			if (_sceneController != null && _sceneController.isRoomFull())
			{
				Destroy(panel.gameObject);
				OSD.showHintOsd(Localization.Get("hallkeeperTip"));			
				UIToggle toggle = _sceneController.editBtn.GetComponent<UIToggle>();
				if (toggle != null)
					toggle.value = false;
				return;
			}
			else
				createFurniture();	
		}
		Destroy(panel.gameObject);
	}

	/// <summary>
	/// Returns true at the first accepted put-furniture quest whose target is this prop, and false
	/// when there is none.
	/// </summary>
	bool isPropQuestDemand()
	{
		ArrayList arrQuestPutFurniture = UserData.sharedData().getQuests(Quest.kType.putFurniture);

		for (int i = 0; i < arrQuestPutFurniture.Count; ++i)
		{
			Quest_PutFurniture quest = (Quest_PutFurniture)(arrQuestPutFurniture[i]);
			if (quest.status == Quest.kStatus.accepted
				&& prop.propId == quest.targetFurnitureId)
			{
				return true;
			}
		}

		return false;
	}
	#endregion
}
