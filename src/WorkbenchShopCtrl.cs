/*
 * Picker for restocking a shopkeeper slot. It lists the prop ids the room's workbench can produce,
 * selects the first, and lets the player choose a count from 0 up to addLimite, capped by how many
 * they hold. rqItemAdd sends that count to ShopKeeperPanel.replenish and destroys the picker on
 * success. The shopkeeper panel is hidden while the picker exists, and OnDestroy shows it again.
 */
using UnityEngine;
using System.Collections.Generic;
using System;
using LitJson;

public class WorkBenchShopCtrl : MonoBehaviour 
{
	#region 属性
	public UISprite sp_iocn;
	public UISprite sp_add;
	public UISprite sp_reduce;
	
	public UILabel lb_price;
	public UILabel lb_count;
	public UILabel lb_name;
	public UISprite qualitySp;

	public GameObject obj_item;

	public ShopKeeperPanel shopKeeperPanel;

	public UIGrid uiGrid;
	public UIEventListener uie_listener;

	public const int addLimite = 5;
	
	private int cur_count;
	private int cur_id;

	public int slot;
	#endregion

	#region Action
	public System.Action<List<PropInfo>> m_OnAddItems;
	#endregion

	#region 初始化
	// Use this for initialization
	void Start () 
	{
		initItemList();
		// shopKeeperPanel must be set by the creator before Start, because both this line and
		// OnDestroy use it.
		shopKeeperPanel.gameObject.SetActive(false);
	}
	// Update is called once per frame
	void Update () 
	{
		
	}

	protected void OnDestroy()
	{
		shopKeeperPanel.gameObject.SetActive(true);
	}

	void initItemList()
	{
		List<int> idList = ShopController.sharedController().getSaleableList();
		for(int i = 0; i < idList.Count; ++i)
		{
			GameObject obj = NGUITools.AddChild(uiGrid.gameObject, obj_item);
			obj.SetActive(true);
			obj.name = PropManager.sharedManager().getPropName(idList[i]);
			
			PropProduceItem item = obj.GetComponent<PropProduceItem>();

			if(item != null)
			{
				item.InitPropItem(idList[i], i, onClickItem);
			}

			// The first item is selected automatically so cur_id is set before any click; an empty
			// list leaves cur_id at 0.
			if(i == 0)
			{
				onClickItem(idList[i]);
			}
		}
		uiGrid.Reposition();
		uiGrid.transform.parent.GetComponent<UIScrollView>().SetDragAmount(0.0f, 0.0f, false);
	}

	void onClickItem(int id)
	{
		// Switching item resets the count and the shown price to 0.
		cur_count = 0;
		cur_id = id;
		
		sp_iocn.spriteName = PropManager.sharedManager().getPropIconName(id);
		lb_name.text = PropManager.sharedManager().getPropName(id);
		
		PropInfo tmpInfo = new PropInfo(id, 1);
		lb_name.color = tmpInfo.getNameColor();
		qualitySp.spriteName = string.Format("PropQuality_{0}", tmpInfo.quality.ToString());
		lb_price.text = 0.ToString();
		lb_count.text = cur_count.ToString();
	}
	#endregion

	#region 事件处理
	public void add()
	{
		// The count stops at addLimite and at the number held; for example, holding 3 stops at 3,
		// and holding none leaves the count at 0.
		if(cur_count >= addLimite)
		{
			OSD.showHintOsd(Localization.Get("replenishFull"));
			return;
		}

		PropInfo info = UserData.sharedData().inventory.getPropInfo(cur_id);
		if(info != null)
		{
			if(info.number > cur_count)
			{
				cur_count++;
				// The price is the count times the unit price, so 3 at 20 each shows 60.
				lb_price.text = (cur_count * PropManager.sharedManager().getPropPrice(cur_id)).ToString();
				lb_count.text = cur_count.ToString();
			}
			else
			{
				return;
			}
		}
	}

	public void reduce()
	{
		if(cur_count > 0)
		{
			cur_count -= 1;
			lb_price.text = (cur_count * PropManager.sharedManager().getPropPrice(cur_id)).ToString();
			lb_count.text = cur_count.ToString();
		}
	}
	#endregion

	#region 请求数据
	public void rqItemAdd()
	{
		PropInfo info = UserData.sharedData().inventory.getPropInfo(cur_id);
		// Nothing is sent when the prop isn't held or the count is 0.
		if(info == null || info.number <= 0 || cur_count <= 0)
			return;

		PropInfo prop = new PropInfo(cur_id, cur_count);

		shopKeeperPanel.replenish(slot, prop, () => 
		{
			// The picker is destroyed only on success, which runs OnDestroy and shows the
			// shopkeeper panel again.
			Destroy(gameObject);
		});
	}
	#endregion

}
