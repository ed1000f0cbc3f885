/*
 * Map pin for a world boss: after base setup, Awake marks it as a boss pin. Start picks its sprite
 * from the boss rank that bossType maps to, and a press opens a boss detail panel bound to this
 * pin.
 */
using UnityEngine;

public class MapPin_Boss : MapPin {
	[Header("boss")]
	public int bossType;

    public int bossRank {
        get {
            return WorldBossManager.sharedManager().getBossRank(bossType);
        }
    }

    public string bossName{ 
        get { 
            return WorldBossManager.sharedManager().getBossName(bossType);
        }
    }

	// Use this for initialization
	override protected void Awake () {
        base.Awake();

        this.pinType = kPinType.boss;
	}

    override protected void Start () {
        base.Start();

        // The rank is appended to the sprite name, so a rank of 3 selects MapPin_Boss3.
        this.pinSp.spriteName = string.Format("MapPin_Boss{0}", bossRank);
    }

    public override void didPressPin () {
        MapPinDetail_Boss pinDetailUI = CommonUI.createUI<MapPinDetail_Boss>();
        pinDetailUI.pin = this;
    }

}
