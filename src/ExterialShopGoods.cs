/*
 * Shop item cell that fills its labels from public fields in Start and marks a door matching the
 * building's current door as in use. On click it passes control to BuildingCustomizeController to
 * look for places to add the item.
 */
using UnityEngine;

public class ExterialShopGoods : MonoBehaviour {

    public UILabel nameLabel;
    public UILabel priceLabel;
    public UILabel inUseLabel;
    public UISprite priceTypeIcon;
    public UISprite itemSp;

    public int goodsId;
    public string goodsName;
    public int classify;
    public int modelId;
    public int price;
    public bool inUse;

	// Use this for initialization
	void Start () {
        gameObject.name = goodsName;
        nameLabel.text = goodsName;
        itemSp.spriteName = string.Format ("ui_exterior_{0}", modelId);
        showPrice ();
	}
    
	// Update is called once per frame
	void Update () {
	    
	}

    void showPrice() {
        priceLabel.text = price.ToString ();

        //如果是门
        if (classify == 1) {
            //判断是不是正在使用的
            BuildingCustomizeController bcc = BuildingCustomizeController.sharedController ();
            // On a match the price is hidden, the in-use label is shown and the collider is turned
            // off, so this cell can no longer be clicked.
            int doorId = bcc.building.model.findDoor ().modelId;
            if (doorId == this.modelId) {
                priceLabel.enabled = false;
                priceTypeIcon.enabled = false;
                inUseLabel.enabled = true;
                inUse = true;
                GetComponent<BoxCollider> ().enabled = false;
                return;
            }
        }

        priceLabel.enabled = true;
        priceTypeIcon.enabled = true;
        inUseLabel.enabled = false;
        inUse = false;
    }

    void OnClick() {
        BuildingCustomizeController bcc = BuildingCustomizeController.sharedController ();
        // Without a controller the click does nothing.
        if (null == bcc) {
            return;
        }

        // Sends OnClick to the controller's goods button first, then asks for valid add places for
        // this goodsId.
        bcc.goodsBtn.SendMessage ("OnClick");
        bcc.findValidAddBoxPlaces (goodsId);
    }
}
