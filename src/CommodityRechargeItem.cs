/*
 * Holds the Inspector-set id, purchase id, labels, icons and panel reference for one recharge
 * entry in IapStorePanel.
 */
using UnityEngine;

public class CommodityRechargeItem : MonoBehaviour {

	public int			commodityId;
	public string 		purchaseID;

	public UISprite 	titleIcon;
	public UISprite 	commodityIcon;
	public UILabel 		costMoney;
	public UILabel 		diamondCount;
	public UILabel 		commodityName;
	public GameObject	discountNode;
	public UILabel 		limitCount;

	public IapStorePanel panel;
}
