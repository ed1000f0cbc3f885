using UnityEngine;

/// <summary>
/// UI, 资源不足提醒（金币／道具／能量）
/// </summary>
public class NotEnoughMoneyWarning : MonoBehaviour 
{
	/// <summary>
	/// All fields must be assigned in the prefab; Awake and Start dereference them without checks.
	/// </summary>
	public GameObject cancelBtn;
	public GameObject shopBtn;
	public UILabel contentLabel;
	public UISprite moneyTypeIcon;
	public kMoneyType moneyType;
	public UISprite bg;

	/// <summary>
	/// Generally displaying nothing when the moneytype is heart, coz it is not possible to buy it directly. 
	/// But if you really want to display it, just make it be true.
	/// </summary>
	public bool showIap = true;

	// Use this for initialization
	protected void Awake()
	{	
		UIEventListener.Get(cancelBtn).onClick = didPressCancelBtn;
		UIEventListener.Get(shopBtn).onClick = didPressShopBtn;
	}
	
	// Use this for initialization
	void Start ()
	{
		string content = null;
		moneyTypeIcon.spriteName = IconName.getMoneyIconName(moneyType);
		switch (moneyType)
		{
		case kMoneyType.coin:
			content = Localization.Get("notEnoughCoin");
			break;
		case kMoneyType.cube:
			content = Localization.Get("notEnoughCube");
			break;
		case kMoneyType.diamond:
			content = Localization.Get("notEnoughDiamond");
			break;
		// Hearts always hide the shop button, whatever showIap says.
		case kMoneyType.heart:
			content = Localization.Get("notEnoughHeart");
			hideIapBtn();
			break;
		}
		// A money type not listed above leaves the label empty.
		contentLabel.text = content;
		if (!showIap)
		{
			hideIapBtn();
		}
	}
	
	// Update is called once per frame
	void Update () 
	{
	}

	void hideIapBtn()
	{
		shopBtn.SetActive(false);

		Vector3 shopPos = shopBtn.transform.localPosition;
		// With only one button left, cancel moves to the horizontal centre of the background and
		// keeps the shop button's height.
		cancelBtn.transform.localPosition = new Vector3(bg.localCenter.x, shopPos.y, shopPos.z);
	}
	
	void didPressCancelBtn(GameObject btn)
	{
		Destroy(gameObject);
	}
	
	void didPressShopBtn(GameObject btn)
	{
		IapStorePanel panel = CommonUI.createUI<IapStorePanel>();
		// Diamonds are bought with real money; every other currency opens the store on the diamond
		// price tab.
		if (moneyType == kMoneyType.diamond)
		{
			panel.currentPriceType = kMoneyType.iap;
		}
		else
		{
			panel.currentPriceType = kMoneyType.diamond;
		}
		Destroy(gameObject);
	}
}
