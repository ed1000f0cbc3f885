/*
 * Shows the user's coin, cube, diamond and heart totals, with coin and cube fill bars against
 * their maxima. It redraws instantly on enable and animates the counts whenever a didChangeMyInfo
 * notification arrives. Clicking the coin, cube or diamond node opens the IAP store on a preset
 * price type.
 */
using UnityEngine;

public class MoneyNode : MonoBehaviour {
	public UILabel coinLabel;
	public UILabel cubeLabel;
	public UILabel diamondLabel;
	public UILabel heartLabel;
	public UISprite coinBar;
	public UISprite cubeBar;
	public UISprite coinIcon;
	public UISprite cubeIcon;
	public UISprite diamondIcon;
	public UISprite heartIcon;
	public GameObject coinNode;
	public GameObject cubeNode;
	public GameObject diamondNode;
	public GameObject heartNode;

	protected void Awake() {
		UIEventListener.Get(coinNode).onClick = this.didPressCoinNode;
		UIEventListener.Get(cubeNode).onClick = this.didPressCubeNode;
		// heartNode gets no click handler.
		UIEventListener.Get(diamondNode).onClick = this.didPressDiamondNode;
	}

	// Use this for initialization
	void Start () {
		// Registered in Start and removed in OnDestroy, so the observer stays registered while the
		// node is disabled.
		NotificationCenter.DefaultCenter().addObserver(this, "didChangeMyInfo", didChangeMyInfo);
	}

	protected void OnEnable() {
		refreshDisplay(false);
	}

	void OnDestroy () {
		NotificationCenter.DefaultCenter().removeObserver(this, "didChangeMyInfo");
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	void refreshDisplay (bool animated) {
		long coin = UserData.getCoin();
		int cube = UserData.getCube();
		int diamond = UserData.getDiamond();
		int heart = UserData.sharedData().basic.heart;
		long coinMax = UserData.sharedData().basic.coinMax;
		int cubeMax = UserData.sharedData().basic.cubeMax;
		// Animated mode hands each new value to CommonUI.changeNumberTo; the other mode sets the
		// text at once.
		if (animated) {
			if (null != coinLabel) {
				CommonUI.changeNumberTo(coinLabel, coin, 1f, 0f);
			}
			if (null != cubeLabel) {
				CommonUI.changeNumberTo(cubeLabel, cube, 1f, 0f);
			}
			if (null != diamondLabel) {
				CommonUI.changeNumberTo(diamondLabel, diamond, 1f, 0f);
			}
			if (null != heartLabel) {
				CommonUI.changeNumberTo(heartLabel, heart, 1f, 0f);
			}
		} else {
			if (null != coinLabel) {
				coinLabel.text = coin.ToString();
			}
			if (null != cubeLabel) {
				cubeLabel.text = cube.ToString();
			}
			if (null != diamondLabel) {
				diamondLabel.text = diamond.ToString();
			}
			if (null != heartLabel) {
				heartLabel.text = heart.ToString();
			}
		}

		if (null != coinBar) {
			// Fill is value over maximum: 250 of 1000 coins gives 0.25. Both bars are set the same
			// way in either mode.
			coinBar.fillAmount = (float)coin / (float)coinMax;
		}
		if (null != cubeBar) {
			cubeBar.fillAmount = (float)cube / (float)cubeMax;
		}
	}

	void didChangeMyInfo(Notification noti) {
		refreshDisplay(true);
	}

	void didPressCoinNode(GameObject obj) {
		// Coin and cube both open the store on the diamond price type, while diamond opens it on
		// iap.
		IapStorePanel store = CommonUI.createUI<IapStorePanel>(null);
		store.currentPriceType = kMoneyType.diamond;
	}

	void didPressCubeNode(GameObject obj) {
		IapStorePanel store = CommonUI.createUI<IapStorePanel>(null);
		store.currentPriceType = kMoneyType.diamond;
	}

	void didPressDiamondNode(GameObject obj) {
		IapStorePanel store = CommonUI.createUI<IapStorePanel>(null);
		store.currentPriceType = kMoneyType.iap;
	}
}
