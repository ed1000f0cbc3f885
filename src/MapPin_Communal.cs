/*
 * Map pin for a communal site. Each property asks CommunalManager for its value using communalId
 * together with the region of the pin's mapPanel, so mapPanel must be set before any of them is
 * read. Start names the sprite after the estate type, and a press opens the communal detail panel.
 */
using UnityEngine;

public class MapPin_Communal : MapPin {

	[Header("communal")]
	public int communalId;

    public string communalName
    {
        get
        {
            return CommunalManager.sharedManager().getName(communalId, mapPanel.regionId);
        }
    }

    public CommunalManager.kCommunalType communalType
    {
        get
        {
            return CommunalManager.sharedManager().getCommunalType(communalId, mapPanel.regionId);
        }
    }

    public int estateType
    {
        get
        {
            return CommunalManager.sharedManager().getEstateType(communalId, mapPanel.regionId);
        }
    }

	// Use this for initialization
	override protected void Awake () {
        base.Awake();

        this.pinType = kPinType.communal;
	}

    override protected void Start () {
        base.Start();

        // For example, an estate type of 2 gives the sprite MapPin_2.
        this.pinSp.spriteName = string.Format("MapPin_{0}", estateType);
    }

    public override void didPressPin () {
        MapPinDetail_Communal pinDetailUI = CommonUI.createUI<MapPinDetail_Communal>();
        pinDetailUI.pin = this;
    }
}
