/*
 * Shows one hand-in goal as a grid cell. initItem fills the count, the price and either a blue
 * triple-price style or a grey 1.5x style from a HandInInfo. A click sends one unit of the prop to
 * the server. On success the local count rises, and when it reaches handInMax the cell switches to
 * its complete node and the owning HandInPanel updates its completed count and reward button.
 */
using UnityEngine;
using System.Collections;

public class HandInItem : PropItem
{
	[Header("HandInItem")]
	public UISprite propGoldLine;
	public UILabel costPrice;
	public UILabel handInCountLabel;
	public UISprite mainBg;
	public UISprite handInCountBg;
	public UISprite coinCostBg;
	public GameObject star;
	public UILabel multipleLabel;
	public GameObject completeNode;
	public GameObject unCompleteNode;

	/// <summary>
	/// Set by initItem; OnClick and onSuccessHandIn read and update it, so initItem must run before
	/// the cell can be clicked.
	/// </summary>
	public HandInInfo handInInfo;

	public HandInPanel panel;

	protected override void Start ()
	{
		// Without a panel the base Start is skipped. HandInPanel assigns panel right after
		// instantiating the cell, before Unity calls Start.
		if (null == panel) {
			return;
		}
		base.Start ();
	}

	public void initItem (HandInInfo info)
	{
		if (info == null) {
			return;
		}
		handInInfo = info;

		// A goal that is already finished only toggles the two nodes; prop, labels and price are
		// left unfilled.
		if (handInInfo.prop.number == handInInfo.handInMax) {
			completeNode.SetActive (true);
			unCompleteNode.SetActive (false);
		} else {
			completeNode.SetActive (false);
			unCompleteNode.SetActive (true);

			prop = handInInfo.prop;

			handInCountLabel.text = string.Format ("{0}/{1}", handInInfo.prop.number, handInInfo.handInMax);

			// 优惠
			if (handInInfo.handInID <= 3) {
				star.SetActive (true);
				multipleLabel.text = string.Format ("X{0}", 3);
				multipleLabel.color = Color.white;
				multipleLabel.effectColor = new Color (0.764705882352941f, 0.572549019607843f, 0.156862745098039f, 1);

				mainBg.spriteName = "UISell_BgBlue";

				handInCountBg.spriteName = "UISell_DetailBlue";
				coinCostBg.spriteName = "UISell_DetailBlue";

				costPrice.text = Mathf.CeilToInt (PropManager.sharedManager ().getPropPrice (handInInfo.prop.propId) * 3).ToString ();

				propGoldLine.gameObject.SetActive (true);
			} else {
				star.SetActive (false);
				multipleLabel.text = string.Format ("X{0}", 1.5f);
				multipleLabel.color = Color.grey;
				multipleLabel.effectColor = Color.black;

				mainBg.spriteName = "UISell_BgGrey";

				handInCountBg.spriteName = "UISell_DetailGrey";
				coinCostBg.spriteName = "UISell_DetailGrey";

				costPrice.text = Mathf.CeilToInt (PropManager.sharedManager ().getPropPrice (handInInfo.prop.propId) * 1.5f).ToString ();

				propGoldLine.gameObject.SetActive (false);
			}

			refresh ();
		}
	}

	void OnClick ()
	{
		// Clicks on a finished goal are ignored, so the count never passes handInMax through this
		// path.
		if (handInInfo.prop.number == handInInfo.handInMax) {
			return;
		}

		// The player must hold at least one of this prop to hand it in.
		if (UserData.sharedData ().inventory.getPropInfo (handInInfo.prop.propId).number <= 0) {
			return;
		}

		// Both callbacks remove the loading panel before doing anything else.
		LoadingPanel.show (30, 1);
		SocketManager.sharedManager ().handInGoods (handInInfo.handInID, handInInfo.prop.propId, delegate(Hashtable successInfo) {
			LoadingPanel.remove ();

			UserData.sharedData ().updateMyInfo (successInfo);
			
			onSuccessHandIn ();
		}, delegate(Hashtable failureInfo) {
			LoadingPanel.remove ();
			
			SocketManager.showFailureOsd (failureInfo);
		}
		);
	}

	void onSuccessHandIn ()
	{
		showMoneyEffect ();
		AudioPlayer.current.playSound ("sellItem");

		// Only the local copy is bumped; the server's reply was already applied by updateMyInfo in
		// the success callback.
		handInInfo.prop.number++;
		handInCountLabel.text = string.Format ("{0}/{1}", handInInfo.prop.number, handInInfo.handInMax);

		refreshMyCnt ();

		if (handInInfo.prop.number == handInInfo.handInMax) {
			completeNode.SetActive (true);
			unCompleteNode.SetActive (false);

			// Each cell adds to the panel counter once, on the hand-in that reaches the maximum;
			// refreshRewardStatus then compares it with the list size.
			panel.completeCnt++;

			panel.refreshRewardStatus ();
		}
	}

	void showMoneyEffect ()
	{
		GameObject moneyEffectPrefab = CommonUI.loadPrefabFromAssetBundle ("Effects", "jinbi_bubble");
		GameObject effect = NGUITools.AddChild (UICamera.mainCamera.gameObject, moneyEffectPrefab);
		effect.transform.position = transform.position;
		Destroy (effect, 5);
	}
}
