/*
 * Sets up a shop room. Awake registers the component as the shared instance. Start then takes the
 * room scene controller, labels the room with its owner and estate category, spawns a wandering
 * shopkeeper, collects the workbenches among the room's furniture and attaches a UI stack manager.
 * getSaleableList gives other panels the prop ids that the room's workbench can produce. Both it
 * and createShopKeeper read sceneController, which is set at the start of Start.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using LitJson;

/// <summary>
/// One shop slot: its id, its unlock cost and the prop in it. Any unlockCondition above zero is
/// treated as locked by the panel, which also shows that value as the unlock price.
/// </summary>
[Serializable]
public class ShopSlotInfo
{
	public int slotId;
	public int unlockCondition;
	public PropInfo props;

	public ShopSlotInfo(int id, int condition, PropInfo prop)
	{
		slotId = id;
		unlockCondition = condition;
		props = prop;
	}
}

public class ShopController : MonoBehaviour
{
	#region class member

	public RoomSceneController sceneController;
	public UIStackManager uiManger;
	public ShopKeeper shopKeeper;

	public List<Workbench> m_list_benchfurniture = new List<Workbench>();

	#endregion

	#region interface

	/// <summary>
	/// Assigned in Awake, so the most recently awakened controller wins, and callers get null
	/// before any Awake has run.
	/// </summary>
	private static ShopController _instance;
	public static ShopController sharedController()
	{
		return _instance;
	}

	void Awake() 
	{
		_instance = this;
	}

	// Use this for initialization
	void Start ()
	{
		sceneController = RoomSceneController.sharedController();

		initRoomName();
		createShopKeeper();

		foreach(Furniture furniture in sceneController.furnitures)
		{
			Workbench workbench = furniture.GetComponent<Workbench>();
			if(workbench != null)
			{
				m_list_benchfurniture.Add(workbench);
			}
		}

		// AddComponent already returns the new component; the next line looks it up again with
		// GetComponent.
		this.gameObject.AddComponent<UIStackManager>();
		uiManger = this.gameObject.GetComponent<UIStackManager>();
	}

	// Update is called once per frame
	void Update ()
	{

	}

	#endregion

	#region private

	//房间名
	void initRoomName()
	{
		string estateTypeName = EstateManager.sharedManager().getCategoryName(sceneController.buildingInfo.estateType);
		// For the owner's own room the label is set at once. For other rooms it is filled only
		// when the player cache callback returns the owner's nickname.
		if (sceneController.isMyRoom())
		{
			sceneController.ownerNameLabel.text = string.Format("我的{0}", estateTypeName);
		}
		else
		{
			PlayerCache.sharedCache().fetchPlayerInfo(sceneController.buildingInfo.owner, (PlayerInfo successInfo) => 
			{
				string otherName = successInfo.nickName;
				sceneController.ownerNameLabel.text = string.Format("{0}的{1}", otherName, estateTypeName);
			});
		}
	}


	public List<int> getSaleableList()
	{
		List<int> propIds = new List<int>();

		// GetComponentInChildren returns only the first Workbench it finds, so only that bench's
		// produce list is offered; with no bench the returned list is empty.
		Workbench workbench = sceneController.furnitureNode.GetComponentInChildren<Workbench>();

		if (null != workbench)
		{
			List<WorkbenchProduceInfo> produceList = WorkbenchManager.sharedManager().getProduceList(workbench.classify);

			for (int i = 0; i < produceList.Count; ++i)
				propIds.Add(produceList[i].prop.propId);
		}
		return propIds;
	}

	void createShopKeeper()
	{
		if (null != sceneController)
		{
			GameObject gameObj = GameObject.Instantiate(sceneController.shopkeeperPrefab) as GameObject;
			CommonUI.addChild(sceneController.playerNode, gameObj);

			shopKeeper = gameObj.GetComponent<ShopKeeper>();
			if (null != shopKeeper)
			{
				shopKeeper.inRoom = true;
				shopKeeper.roomSceneController = sceneController;
				shopKeeper.userId = sceneController.buildingInfo.owner;
				sceneController.players.Add(shopKeeper);

				// The shopkeeper starts at local (1,1,1) and gets an AI that acts every 8 seconds
				// inside the rectangle from (1,1,1) to (xWidth-1, 1, zWidth-1), one unit in from
				// each edge; for example, a 10 by 8 room gives the corners (1,1,1) and (9,1,7).
				shopKeeper.transform.localPosition = new Vector3(1f, 1f, 1f);

				AIController aiController = shopKeeper.gameObject.AddComponent<AIController>();
				aiController.interval = 8f;

				Vector3 p1 = new Vector3(1f, 1f, 1f);
				Vector3 p2 = new Vector3(sceneController.xWidth - 1f, 1f, sceneController.zWidth - 1f);
				aiController.addMoveInRect(0.5f, p1, p2);
			}
		}
	}
	#endregion
}
