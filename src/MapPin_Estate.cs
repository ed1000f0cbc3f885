/*
 * Map pin for an estate building described by buildingInfo. Its estateType chooses the sprite in
 * Start and, on press, whether the shop detail panel or the general estate panel opens.
 */
using UnityEngine;

public class MapPin_Estate : MapPin {
	[Header("estate")]
	public BuildingInfo buildingInfo;

	// Use this for initialization
	override protected void Awake () {
        base.Awake();

        this.pinType = kPinType.estate;
	}

    override protected void Start () {
        base.Start();

        this.pinSp.spriteName = string.Format("ui_estate_{0}", buildingInfo.estateType);
    }

    public override void didPressPin () {
        // Shop buildings get their own detail panel type, and both branches bind this pin.
        if (EstateManager.isShopBuilding(buildingInfo.estateType)) {
            MapPinDetail_Estate_Shop pinDetailUI = CommonUI.createUI<MapPinDetail_Estate_Shop>();
            pinDetailUI.pin = this;
        } else {
            MapPinDetail_Estate pinDetailUI = CommonUI.createUI<MapPinDetail_Estate>();
            pinDetailUI.pin = this;
        }
    }
}
