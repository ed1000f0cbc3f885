/*
 * After the base setup, fetches the building's selling list and copies each slot's props, in
 * order, into the PropItem children under sellingListNode, refreshing each one. A missing list
 * leaves the items untouched.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using LitJson;
using System.Linq;

public class BuildingDetail_Shop : BuildingDetail {
	[Header("Shop")]
	public GameObject sellingListNode;

	protected override void Start () {
		base.Start ();
		
		initShopInfo();
	}

	private void initShopInfo() {
		BuildingInfo info = building.buildingInfo;
		SocketManager.sharedManager().fetchBuildingSellingList(info, delegate(Hashtable hashtable) {
			List<ShopSlotInfo> sellingList = hashtable.valueForKey<List<ShopSlotInfo>>("sellList", null);
			if (sellingList == null) {
				return;
			}
			PropItem[] items = sellingListNode.GetComponentsInChildren<PropItem>();
			if (items == null) {
				return;
			}
			// Only as many pairs as both sides have are filled. For example, five slots and three
			// items fill three, and PropItems beyond the list keep their previous content.
			int itemLength = Mathf.Min(sellingList.Count, items.Length);
			for (int i = 0; i < itemLength; i++) {
				PropItem item = items[i];
				PropInfo prop = sellingList[i].props;
				item.prop = prop;
				item.refresh();
			}
		}, null);
	}
}
