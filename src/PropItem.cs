/*
 * Displays one prop on whatever subset of widgets is assigned: icon, name, counts, description,
 * luxury, production time, demand progress, approaches, price and quality. The owner sets prop and
 * options such as priceType, priceFactor, showNameColor and hideInvalidLuxury, then calls refresh,
 * which runs each refresh step in turn; the refresh steps null-check their widgets, so one prefab
 * can leave out any of them. reset clears the widgets and zeroes the prop's id and number.
 * Pressing the item shows the tips board while it is held.
 */
using System;
using UnityEngine;
using System.Collections.Generic;

public class PropItem : MonoBehaviour {
	[Header("PropItem")]
	public UISprite propSp;
	public UISprite tipsPropSp;
	public UILabel cntLabel;
	public UILabel myCntLabel;
	public UILabel nameLabel;
	public UILabel descriptionLabel;
	public UILabel luxuryLabel;
	public UILabel produceTimeLabel;
	public List<UILabel> approachLabels;
	public UILabel progressLabel;
	public GameObject tipsBoard;
	public UILabel priceLabel;

	public UISprite priceTypeIcon;
	public UISprite luxuryIcon;
	public UISprite qualitySp;
	
	[Header("Dynamic Load")]
	public PropInfo prop;
	public kMoneyType priceType;
	/// <summary>
	/// Written by refreshPrice in the currency chosen by priceType and left on the field after the
	/// label is set.
	/// </summary>
	public long finalPrice;
	public bool showNameColor;
	public bool hideInvalidLuxury;

	public float priceFactor = 1.0f;

	protected virtual void Awake() {
	}

	protected virtual void Start () {
	}
	
	protected virtual void Update () {
	}
	/// <summary>
	/// reset changes the PropInfo object itself, setting id and number to 0, so every holder of the
	/// same prop sees it; an id of 0 also keeps OnPress from showing the tips board.
	/// </summary>
	public void reset() {
		if (prop != null)
		{
			prop.propId = 0;
			prop.number = 0;
		}

		if (propSp != null)
		{
			propSp.spriteName = "none";
		}
		if (cntLabel != null)
		{
			cntLabel.enabled = false;
		}
		if (myCntLabel != null)
		{
			myCntLabel.enabled = false;
		}
		if (nameLabel != null)
		{
			nameLabel.text = string.Empty;
		}
		if (priceLabel != null)
		{
			priceLabel.text = string.Empty;
		}
		if (luxuryLabel != null)
		{
			luxuryLabel.text = string.Empty;
		}
		if (produceTimeLabel != null)
		{
			produceTimeLabel.text = string.Empty;
		}
		if (priceTypeIcon != null)
		{
			priceTypeIcon.enabled = false;
		}
		if (qualitySp != null)
		{
			qualitySp.enabled = false;
		}
		if (approachLabels != null)
		{
			for (int i = 0;i < approachLabels.Count;i++)
			{
				var label = approachLabels[i];
				label.text = string.Empty;
			}
		}

	}

	/// <summary>
	/// Every refresh step dereferences prop, so with no prop this returns before touching any
	/// widget.
	/// </summary>
	public void refresh() {
		if (prop == null)
		{
			return;
		}

		refreshPropSp();
		refreshName();
		refreshCnt();
		refreshMyCnt();
		refreshDescription();
		refreshLuxury();
		refreshProduceTime();
		refreshDemandProgress();
		refreshApproach();
		refreshPrice();
		refreshQuality();
	}
	public void checkPropNumEnough() {
		if (UserData.sharedData().isPropNumEnough(prop))
		{
			cntLabel.color = Color.white;
		}
		else
		{
			cntLabel.color = Color.red;
		}
	}
	/// <summary>
	/// NGUI sends OnPress(true) on press and OnPress(false) on release, so the board is visible
	/// only while held; props with id 0 or less show nothing.
	/// </summary>
	private void OnPress(bool press) {
		if (tipsBoard != null && prop != null && prop.propId > 0)
		{
			tipsBoard.SetActive(press);
		}
	}
	public void refreshPropSp() {
		if (propSp != null)
		{
			propSp.enabled = true;
			propSp.spriteName = prop.iconName;
		}

		if (tipsPropSp != null)
		{
			tipsPropSp.spriteName = prop.iconName;
		}
	}
	public void refreshName() {
		if (nameLabel != null)
		{
			nameLabel.enabled = true;
			if (showNameColor)
			{
				string colorStr = prop.getQualityColorStr();
				nameLabel.text = string.Format("[{0}]{1}[-]",colorStr,prop.propName);
			}
			else
			{
				nameLabel.text = prop.propName;
			}
		}

	}
	public void refreshCnt() {
		if (cntLabel != null)
		{
			cntLabel.enabled = true;
			cntLabel.text = prop.number.ToString();	
		}

	}
	public void refreshMyCnt() {
		if (myCntLabel != null)
		{
			myCntLabel.enabled = true;
			myCntLabel.text = UserData.sharedData().inventory.getPropInfo(prop.propId).number.ToString();
		}

	}
	public void refreshDescription() {
		if (descriptionLabel != null)
		{
			descriptionLabel.enabled = true;
			descriptionLabel.text = prop.description;
		}
	}
	public void refreshLuxury() {
		if (luxuryLabel != null)
		{
			// Luxury is hidden only when hideInvalidLuxury is set and the prop is not a storage
			// item; in every other case the value is shown.
			if (!prop.isStorageItem() && hideInvalidLuxury)
			{
				luxuryLabel.enabled = false;
			}
			else
			{
				luxuryLabel.enabled = true;
				luxuryLabel.text = prop.luxury.ToString();
			}
		}

		if (luxuryIcon != null)
		{
			if (!prop.isStorageItem() && hideInvalidLuxury)
			{
				luxuryIcon.enabled = false;
			}
			else
			{
				luxuryIcon.enabled = true;
			}
		}
	}
	public void refreshProduceTime() {
		if (produceTimeLabel != null)
		{
			// Total seconds are produceTime per unit times number, e.g. 90 × 50 = 4500 s gives
			// "01:15:00"; casting TotalHours keeps hours past a day, so 90000 s gives "25:00:00".
			TimeSpan timeSpan = new TimeSpan(0,0,prop.produceTime*prop.number);
			produceTimeLabel.text = string.Format("{0:d2}:{1:d2}:{2:d2}",(int)timeSpan.TotalHours,timeSpan.Minutes,timeSpan.Seconds);
		}
	}
	public void refreshDemandProgress() {
		if (progressLabel != null)
		{
			// Ids 1, 2 and 3 read the coin, cube and diamond balances from UserData; any other id
			// reads the inventory count.
			long myNumber = prop.propId == 1 ? UserData.getCoin() : prop.propId == 2 ? UserData.getCube() : prop.propId == 3 ? UserData.getDiamond() : UserData.sharedData().inventory.getPropInfo(prop.propId).number;
			string numberColor = "FFFFFFFF";
			// The owned count turns red when below demand, e.g. owning 3 of 5 gives
			// "[FF0000FF]3[-]/5" in NGUI colour markup.
			if (myNumber < prop.number)
			{
				numberColor = "FF0000FF";
			}
			progressLabel.text = string.Format("[{0}]{1}[-]/{2}",numberColor,myNumber,prop.number);
		}
	}
	public void refreshApproach() {
		if (approachLabels != null)
		{
			List<string> approaches = PropManager.sharedManager().getPropApproach(prop.propId);
			for (int i = 0;i < approachLabels.Count;i++)
			{
				var label = approachLabels[i];
				// Labels beyond the number of approaches are hidden, so with 2 approaches and 4
				// labels the last two disappear.
				if (approaches.Count > i)
				{
					label.enabled = true;
					label.text = approaches[i];
				}
				else
				{
					label.enabled = false;
				}
			}
		}
	}
	public void refreshPrice() {
		if (priceLabel != null)
		{
			// Unit price is the catalogue price times priceFactor rounded up, e.g. 7 × 1.5 = 10.5
			// → 11, times number 3 → 33 coins; other cases convert that coin total. A priceType
			// matching no case leaves finalPrice unchanged.
			int unitPrice = Mathf.CeilToInt((float)PropManager.sharedManager().getPropPrice(prop.propId) * priceFactor);
			int totalPrice = unitPrice * prop.number;
			switch (priceType)
			{
			case kMoneyType.coin:
				finalPrice = totalPrice;
				break;
			case kMoneyType.diamond:
				finalPrice = Utils.coinToDiamond(totalPrice);
				break;
			case kMoneyType.cube:
				finalPrice = Utils.coinToCube(totalPrice);
				break;
			}
			priceLabel.enabled = true;
			priceLabel.text = finalPrice.ToString();
		}
		if (priceTypeIcon != null)
		{
			priceTypeIcon.enabled = true;
			priceTypeIcon.spriteName = IconName.getMoneyIconName(priceType);
		}
	}

	public void refreshQuality() {
		if (qualitySp != null)
		{
			qualitySp.enabled = true;
			// The quality value selects a sprite named "PropQuality_" plus that value, e.g.
			// quality 2 → "PropQuality_2".
			qualitySp.spriteName = string.Format("PropQuality_{0}",prop.quality);
		}
	}
}
