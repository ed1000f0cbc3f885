/*
 * Estate pin popup for shops. After the base setup it fetches the shop's selling list and fills a
 * grid with the first entries; the request has no failure handler.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class MapPinDetail_Estate_Shop : MapPinDetail_Estate
{
    [Header("Shop")]
    public UIGrid container;
    public GameObject itemPrefab;
    public UILabel emptyLabel;

    protected override void Start()
    {
        base.Start();
        initShopInfo();
    }

    void initShopInfo()
    {
        BuildingInfo buildInfo = pin.buildingInfo;

        SocketManager.sharedManager().fetchBuildingSellingList(buildInfo,
            delegate(Hashtable successInfo)
            {
                // The reply can arrive after the popup has been destroyed, and Unity's null check
                // on this stops the callback in that case.
                if (null == this || null == this.gameObject) return;

                List<ShopSlotInfo> sellingList = successInfo.valueForKey<List<ShopSlotInfo>>("sellList", null);
                if (sellingList == null || sellingList.Count == 0)
                {
                    emptyLabel.enabled = true;
                    return;
                }
                else
                {
                    emptyLabel.enabled = false;
                }

                // At most 5 items are shown; for example, a list of 8 shows the first 5.
                int cnt = Mathf.Min(sellingList.Count, 5);
                for (int i = 0; i < cnt; ++i)
                {
                    // itemPrefab is a live template: each clone is activated, and the template
                    // itself is hidden after the loop.
                    GameObject go = NGUITools.AddChild(container.gameObject, itemPrefab);
                    go.SetActive(true);
                    PropItem sellingItem = go.GetComponent<PropItem>();
                    sellingItem.prop = sellingList[i].props;
                    sellingItem.refresh();
                }
                itemPrefab.SetActive(false);

                // Lays out the newly added children in the grid.
                container.Reposition();
            },
            null
        );
    }
}
