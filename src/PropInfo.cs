/*
 * Describes a prop as an id and a count. Every other property is read from PropManager by id on
 * each access rather than stored. The id also decides the category, through inclusive ranges for
 * backpack items, pet pieces, storage items and followers. Quality maps to a hex colour string,
 * which getNameColor parses with NGUIText.
 */
using UnityEngine;


[System.Serializable]
public class PropInfo  {

	public enum kPropId
	{
		none,
		coin,
		cube,
		diamond,
		exp,
        /// <summary>
        /// The values before this count up from 0, so coin is 1 and exp is 4. heart and
        /// butterflyWing are set explicitly.
        /// </summary>
        heart = 5,                 // **信心**
        butterflyWing = 21,        // ***蝴蝶羽翼***
	};

	public enum kQuality
	{
		white,
		gray,
		green,
		blue,
		purple,
		orange,
	};

    /// <summary>
    /// The ranges are inclusive and adjacent, so an id falls in at most one of them. 0, negative
    /// ids and ids above 4100000 fall in none.
    /// </summary>
    const int kBackPackStart = 1;
    const int kBackPackEnd = 10000;

    const int kPetStart = 10001;
    const int kPetEnd = 100000;

    const int kStorageStart = 100001;
    const int kStorageEnd = 4000000;

    const int kFollowerStart = 4000001;
    const int kFollowerEnd = 4100000;

	public int propId;
	public int number;

	public PropInfo(int id, int number)
	{
        this.propId = id;
        this.number = number;
	}

    public string propName
	{  
		get {
            // Because each getter asks PropManager, changing propId changes every derived property
            // at once.
            return PropManager.sharedManager().getPropName(propId);
		} 
	}


	public string iconName
	{
		get {
            return PropManager.sharedManager().getPropIconName(propId);
		} 
	}


	public string description
	{
		get {
            return PropManager.sharedManager().getPropDescription(propId);
		} 
	}

    public PropInfo.kQuality quality
	{
        get {
            return PropManager.sharedManager().getQuality(propId);
        }
	}

    public int luxury
    {
        get {
            return PropManager.sharedManager().getLuxury(propId);
        }
    }

    public int produceTime
    {
        get {
            return PropManager.sharedManager().getProduceTime(propId);
        }
    }

    public int produceNum
    {
        get {
            return PropManager.sharedManager().getProduceNumber(propId);
        }
    }

    public int displayOrder
    {
        get {
            return PropManager.sharedManager().getDisplayOrder(propId);
        }
    }

    /// <summary>
    /// Copies the id and number into a new instance, so changing number on the copy leaves this one
    /// alone.
    /// </summary>
    public PropInfo clone()
    {
        PropInfo info = new PropInfo(this.propId, this.number);
        return info;
    }

    public string getQualityColorStr()
    {
        // Any quality not handled in the switch keeps this default.
        string colorStr = "FFFFFF";
        switch (this.quality)
        {
			case PropInfo.kQuality.white:
                colorStr = "dee7eb";
                break;

            case PropInfo.kQuality.gray:
                colorStr = "b5c5ca";
                break;

            case PropInfo.kQuality.green:
                colorStr = "3cea56";
                break;

            case PropInfo.kQuality.blue:
                colorStr = "34bef2";
                break;

            case PropInfo.kQuality.purple:
                colorStr = "d972ff";
                break;

            case PropInfo.kQuality.orange:
                colorStr = "ff7c36";
                break;
        }

        return colorStr;
    }

    public Color getNameColor()
    {
        string colorStr = getQualityColorStr();
        Color color = NGUIText.ParseColor(colorStr);
        return color;
    }

    public bool isBackpackItem()
    {
        return (propId >= kBackPackStart) && (propId <= kBackPackEnd);
    }

    public bool isStorageItem()
    {
        return (this.propId >= kStorageStart) && (this.propId <= kStorageEnd);
    }

    public bool isFollower()
    {
        return (this.propId >= kFollowerStart) && (this.propId <= kFollowerEnd);
    }

    public bool isPetPiece()
    {
        return (this.propId >= kPetStart) && (this.propId <= kPetEnd);
    }
}
