/*
 * Map pin holding a quest. It marks itself as a quest pin on Awake and opens a quest detail panel
 * bound to itself when pressed.
 */
using UnityEngine;

public class MapPin_Quest : MapPin {
	[Header("quest")]
	public Quest quest;

	// Use this for initialization
	override protected void Awake () {
        base.Awake();

        this.pinType = kPinType.quest;
	}
	
    override protected void Start()
    {
        base.Start();
    }

    public override void didPressPin()
    {
        MapPinDetail_Quest pinDetail = CommonUI.createUI<MapPinDetail_Quest>();
        pinDetail.pin = this;
    }
}
